// Stand-in for the Spine runtime (Spine, Spine.Unity): no skeleton art; SetAnimation plays a track that completes after a fixed time,
// firing at its end the custom events the host gives its skeleton data (SkeletonDataAsset.events).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Spine
{
    /// <summary>
    /// Keeps a static list of the animation states that have had an animation set; the host
    /// advances them together through StepAll until OnDestroy forgets them. Bones, slots and skins
    /// only hold values here and draw nothing.
    /// </summary>
    public class EventData
    {
        public EventData(string name) { Name = name; }
        public string Name { get; }
    }

    public class Event
    {
        public Event(float time, EventData data) { Time = time; Data = data; }
        public EventData Data { get; }
        public float Time { get; }
        public int Int { get; set; }
        public float Float { get; set; }
        public string String { get; set; }
    }

    public class Animation
    {
        public Animation(string name, float duration) { Name = name; Duration = duration; }
        public string Name { get; }
        public float Duration { get; }
    }

    public class TrackEntry
    {
        public Animation Animation { get; internal set; }
        public int TrackIndex { get; internal set; }
        public bool Loop { get; set; }
        public float TrackTime { get; set; }
        public float TimeScale { get; set; } = 1f;
        public float Delay { get; set; }
        internal bool ended;
        public event AnimationState.TrackEntryDelegate Start, End, Complete, Interrupt, Dispose;
        public event AnimationState.EventDelegate Event;
        internal void OnStart() => Start?.Invoke(this);
        internal void OnEnd() => End?.Invoke(this);
        internal void OnComplete() => Complete?.Invoke(this);
        internal void OnEvent(Event e) => Event?.Invoke(this, e);
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void EventDelegate(TrackEntry trackEntry, Event e);

        // Every animation lasts this long: the art that would say otherwise is not here.
        public const float AnimationDuration = 1f;
        static readonly List<AnimationState> active = new List<AnimationState>();
        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();
        public float TimeScale { get; set; } = 1f;
        internal Func<float> ownerTimeScale = () => 1f;
        internal Dictionary<string, List<string>> artEvents;

        public event TrackEntryDelegate Start, End, Complete, Interrupt, Dispose;
        public event EventDelegate Event;

        /// <summary>
        /// Any name is accepted here, whereas Spine throws when the skeleton data has no animation
        /// of that name. Only Start and End are raised on tracks, never Interrupt or Dispose as in
        /// Spine.
        /// </summary>
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            ClearTrack(trackIndex);
            TrackEntry e = new TrackEntry { Animation = new Animation(animationName, AnimationDuration), TrackIndex = trackIndex, Loop = loop };
            tracks[trackIndex] = e;
            if (!active.Contains(this))
            {
                active.Add(this);
            }
            e.OnStart();
            Start?.Invoke(e);
            return e;
        }

        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop) => SetAnimation(trackIndex, animation.Name, loop);

        /// <summary>
        /// When the track is busy, this ignores the animation, loop and delay and returns the
        /// playing entry, whereas Spine queues the new animation to play after the current one.
        /// </summary>
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay) =>
            tracks.ContainsKey(trackIndex) ? tracks[trackIndex] : SetAnimation(trackIndex, animationName, loop);

        public TrackEntry GetCurrent(int trackIndex) => tracks.TryGetValue(trackIndex, out TrackEntry e) ? e : null;

        public void ClearTrack(int trackIndex)
        {
            if (tracks.TryGetValue(trackIndex, out TrackEntry old))
            {
                tracks.Remove(trackIndex);
                old.OnEnd();
                End?.Invoke(old);
            }
        }

        public void ClearTracks()
        {
            foreach (int i in new List<int>(tracks.Keys))
            {
                ClearTrack(i);
            }
        }

        void Update(float dt)
        {
            foreach (TrackEntry e in new List<TrackEntry>(tracks.Values))
            {
                float before = e.TrackTime;
                e.TrackTime += dt * e.TimeScale * TimeScale * ownerTimeScale();
                float d = e.Animation.Duration;
                if (Math.Floor(e.TrackTime / d) > Math.Floor(before / d) && (e.Loop || !e.ended))
                {
                    e.ended = !e.Loop;
                    if (artEvents != null && artEvents.TryGetValue(e.Animation.Name, out List<string> names))
                    {
                        foreach (string n in names)
                        {
                            Event ev = new Event(d, new EventData(n));
                            e.OnEvent(ev);
                            Event?.Invoke(e, ev);
                        }
                    }
                    e.OnComplete();
                    Complete?.Invoke(e);
                }
            }
        }

        internal static void StepAll(float dt)
        {
            foreach (AnimationState s in active.ToArray())
            {
                try
                {
                    s.Update(dt);
                }
                catch (Exception ex)
                {
                    UnityEngine.Debug.LogException(ex);
                }
            }
        }

        internal static void Forget(AnimationState s) => active.Remove(s);
        internal static void ResetAll() => active.Clear();
    }

    // SkeletonAnimation.state: its event names the state and the track.
    public class SkeletonState
    {
        public delegate void EventDelegate(SkeletonState state, int trackIndex, Event e);
        public delegate void TrackDelegate(SkeletonState state, int trackIndex);
        internal readonly AnimationState inner;
        internal SkeletonState(AnimationState inner) { this.inner = inner; }
        public event EventDelegate Event;
        public event TrackDelegate Complete;
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop) => inner.SetAnimation(trackIndex, animationName, loop);
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay) => inner.AddAnimation(trackIndex, animationName, loop, delay);
        public TrackEntry GetCurrent(int trackIndex) => inner.GetCurrent(trackIndex);
        public void ClearTracks() => inner.ClearTracks();
        public float TimeScale { get => inner.TimeScale; set => inner.TimeScale = value; }
    }

    public class SlotData
    {
        public SlotData(string name) { Name = name; }
        public string Name { get; }
    }

    public class Bone
    {
        internal Bone(string name, Skeleton skeleton) { Name = name; Skeleton = skeleton; }
        public string Name { get; }
        public Skeleton Skeleton { get; }
        public float X { get; set; }
        public float Y { get; set; }
        /// <summary>
        /// World coordinates here equal the local X and Y, unlike Spine, which computes them
        /// through the parent bones and the skeleton's position.
        /// </summary>
        public float WorldX => X;
        public float WorldY => Y;
        public float Rotation { get; set; }
        public Vector3 GetWorldPosition(Transform parent) => parent.TransformPoint(new Vector3(X, Y, 0));
    }

    public class Slot
    {
        public Slot(SlotData data, Bone bone) { Data = data; this.bone = bone; }
        public SlotData Data { get; }
        public Bone bone;
        public Bone Bone => bone;
        public float r = 1, g = 1, b = 1, a = 1;
        public void SetColor(Color c) { r = c.r; g = c.g; b = c.b; a = c.a; }
        public Color GetColor() => new Color(r, g, b, a);
    }

    // A skeleton without art: it has no slots; any bone asked for exists.
    public class Skeleton
    {
        readonly Dictionary<string, Bone> bones = new Dictionary<string, Bone>();
        public List<Slot> Slots { get; } = new List<Slot>();
        public bool FlipX { get; set; }
        public bool FlipY { get; set; }
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public Bone RootBone => FindBone("root");

        public Slot FindSlot(string name) => Slots.Find(s => s.Data.Name == name);

        public Bone FindBone(string name)
        {
            if (!bones.TryGetValue(name, out Bone b))
            {
                b = bones[name] = new Bone(name, this);
            }
            return b;
        }

        /// <summary>
        /// Does nothing, whereas Spine switches the skin and throws for a skin name it does not
        /// know.
        /// </summary>
        public void SetSkin(string name) { }
        public void SetSlotsToSetupPose() { }
        public void SetToSetupPose() { }
    }
}

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
        // The art's custom events by animation name.
        public Dictionary<string, List<string>> events = new Dictionary<string, List<string>>();
    }

    public class SkeletonAnimation : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName;
        public bool loop = true;
        public float timeScale = 1f;
        [SerializeField] string _animationName;
        [NonSerialized] Skeleton skeletonValue;
        [NonSerialized] Spine.AnimationState stateValue;
        [NonSerialized] SkeletonState legacyState;

        public SkeletonDataAsset SkeletonDataAsset => skeletonDataAsset;
        public Skeleton skeleton => skeletonValue ?? (skeletonValue = new Skeleton());
        public Skeleton Skeleton => skeleton;
        /// <summary>
        /// This state gets no artEvents, unlike SkeletonGraphic's, so the skeleton data's custom
        /// events never fire here.
        /// </summary>
        public Spine.AnimationState AnimationState => stateValue ?? (stateValue = new Spine.AnimationState { ownerTimeScale = () => enabled ? timeScale : 0f });
        public SkeletonState state => legacyState ?? (legacyState = new SkeletonState(AnimationState));
        public bool valid => true;

        public string AnimationName
        {
            get => _animationName;
            set
            {
                _animationName = value;
                if (string.IsNullOrEmpty(value))
                {
                    AnimationState.ClearTrack(0);
                }
                else
                {
                    AnimationState.SetAnimation(0, value, loop);
                }
            }
        }

        /// <summary>
        /// Only replaces the skeleton and keeps the animation state with its tracks, whereas
        /// Spine-Unity's Initialize(true) also builds a new state.
        /// </summary>
        public void Initialize(bool overwrite)
        {
            if (overwrite)
            {
                skeletonValue = new Skeleton();
            }
        }

        void OnDestroy()
        {
            if (stateValue != null)
            {
                Spine.AnimationState.Forget(stateValue);
            }
        }
    }

    public class SkeletonGraphic : MaskableGraphic
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName;
        public string startingAnimation;
        public bool startingLoop;
        public float timeScale = 1f;
        [NonSerialized] Skeleton skeletonValue;
        [NonSerialized] Spine.AnimationState stateValue;

        public Skeleton Skeleton => skeletonValue ?? (skeletonValue = new Skeleton());
        public Spine.AnimationState AnimationState => stateValue ?? (stateValue = new Spine.AnimationState { ownerTimeScale = () => enabled ? timeScale : 0f, artEvents = skeletonDataAsset?.events });
        public SkeletonDataAsset SkeletonDataAsset => skeletonDataAsset;

        public void Initialize(bool overwrite)
        {
            if (overwrite)
            {
                skeletonValue = new Skeleton();
            }
        }

        void OnDestroy()
        {
            if (stateValue != null)
            {
                Spine.AnimationState.Forget(stateValue);
            }
        }
    }
}

// Stand-in for the DOTween plug-in (DG.Tweening): a tween reaches its end value and runs OnComplete once its duration has passed in game time.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Keeps every running tween in one static list, which the host steps through DOTween.Step.
    /// Each Advance moves a tween's time and applies its progress through the getter and setter
    /// captured when it starts. A Sequence takes its parts out of that list and drives them itself.
    /// </summary>
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T value);

    public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce, Flash, InFlash, OutFlash, InOutFlash }
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum UpdateType { Normal, Late, Fixed, Manual }

    public abstract class Tween
    {
        internal float duration, elapsed, delay;
        internal int loops = 1, loopsDone;
        internal LoopType loopType;
        internal bool killed, playing = true, started, from;
        public TweenCallback onComplete, onUpdate, onStart, onKill, onStepComplete;
        internal object target;
        public float timeScale = 1f;
        public object id;

        internal abstract void Apply(float t);
        internal virtual void Begin() { }

        public bool IsActive() => !killed;
        public bool IsPlaying() => !killed && playing;
        /// <summary>
        /// Ignores includeLoops and gives one loop's length, whereas DOTween includes all loops
        /// when it is true.
        /// </summary>
        public float Duration(bool includeLoops = true) => duration;

        public void Kill(bool complete = false)
        {
            if (killed)
            {
                return;
            }
            if (complete)
            {
                Complete();
                return;
            }
            killed = true;
            onKill?.Invoke();
        }

        public void Complete()
        {
            if (killed)
            {
                return;
            }
            if (!started)
            {
                Start();
            }
            Apply(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0f : 1f);
            Finish();
        }

        public void Play() => playing = true;
        public void Pause() => playing = false;
        public void Restart() { elapsed = 0; loopsDone = 0; playing = true; }

        void Start()
        {
            started = true;
            Begin();
            onStart?.Invoke();
        }

        void Finish()
        {
            killed = true;
            onComplete?.Invoke();
            onKill?.Invoke();
        }

        // Advances by dt seconds; true when the tween is over.
        internal bool Advance(float dt)
        {
            if (killed)
            {
                return true;
            }
            if (!playing)
            {
                return false;
            }
            dt *= timeScale;
            if (delay > 0)
            {
                delay -= dt;
                if (delay > 0)
                {
                    return false;
                }
                dt = -delay;
                delay = 0;
            }
            if (!started)
            {
                Start();
            }
            elapsed += dt;
            while (duration <= 0 || elapsed >= duration)
            {
                loopsDone++;
                bool back = loopType == LoopType.Yoyo && loopsDone % 2 == 0;
                if (loops >= 0 && loopsDone >= loops)
                {
                    Apply(back ? 0f : 1f);
                    onUpdate?.Invoke();
                    Finish();
                    return true;
                }
                Apply(back ? 0f : 1f);
                onStepComplete?.Invoke();
                if (duration <= 0)
                {
                    return false;
                }
                elapsed -= duration;
            }
            float p = elapsed / duration;
            Apply(loopType == LoopType.Yoyo && loopsDone % 2 == 1 ? 1f - p : p);
            onUpdate?.Invoke();
            return false;
        }
    }

    public class Tweener : Tween
    {
        readonly Action<float> apply;
        readonly Action begin;

        internal Tweener(float duration, Action begin, Action<float> apply)
        {
            this.duration = duration;
            this.begin = begin;
            this.apply = apply;
        }

        internal override void Begin() => begin?.Invoke();
        internal override void Apply(float t) => apply(from ? 1f - t : t);
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween, TweenCallback call)> items = new List<(float, Tween, TweenCallback)>();
        float lastStart;

        internal Sequence() { }

        public Sequence Append(Tween t) { DOTween.Detach(t); lastStart = duration; items.Add((duration, t, null)); duration += t.duration + t.delay; return this; }
        public Sequence Join(Tween t) { DOTween.Detach(t); items.Add((lastStart, t, null)); duration = Math.Max(duration, lastStart + t.duration + t.delay); return this; }
        public Sequence Insert(float at, Tween t) { DOTween.Detach(t); items.Add((at, t, null)); duration = Math.Max(duration, at + t.duration + t.delay); return this; }
        public Sequence Prepend(Tween t) { DOTween.Detach(t); Shift(t.duration + t.delay); items.Add((0, t, null)); return this; }
        public Sequence AppendInterval(float interval) { duration += interval; return this; }
        public Sequence PrependInterval(float interval) { Shift(interval); return this; }
        public Sequence AppendCallback(TweenCallback call) { items.Add((duration, null, call)); return this; }
        public Sequence InsertCallback(float at, TweenCallback call) { items.Add((at, null, call)); duration = Math.Max(duration, at); return this; }

        void Shift(float d)
        {
            for (int i = 0; i < items.Count; i++)
            {
                items[i] = (items[i].at + d, items[i].tween, items[i].call);
            }
            duration += d;
            lastStart += d;
        }

        float done = -1f;

        // Runs each part for the stretch of time that has passed since the last call.
        internal override void Apply(float t)
        {
            float now = t * duration;
            if (now < done)
            {
                done = -1f;
                foreach (var item in items)
                {
                    if (item.tween != null)
                    {
                        item.tween.killed = false;
                        item.tween.elapsed = 0;
                        item.tween.loopsDone = 0;
                    }
                }
            }
            foreach (var item in items)
            {
                if (item.tween == null)
                {
                    if (done < item.at && item.at <= now)
                    {
                        item.call?.Invoke();
                    }
                    continue;
                }
                float from = Math.Max(done, item.at);
                if (!item.tween.killed && (now > from || (now >= item.at && t >= 1f)))
                {
                    item.tween.Advance(t >= 1f ? float.MaxValue / 4 : now - from);
                }
            }
            done = now;
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        internal static T Add<T>(T t) where T : Tween
        {
            tweens.Add(t);
            return t;
        }

        internal static void Detach(Tween t) => tweens.Remove(t);

        internal static void Step(float dt)
        {
            foreach (Tween t in tweens.ToArray())
            {
                bool over;
                try
                {
                    over = t.Advance(dt);
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    over = true;
                    t.killed = true;
                }
                if (over)
                {
                    tweens.Remove(t);
                }
            }
        }

        internal static void Reset() => tweens.Clear();

        // Runs an action after some game time (used by the SDK stand-ins).
        internal static void Later(float seconds, Action a) => Add(new Tweener(seconds, null, p => { })).onComplete = () => a();

        internal static Tweener Make<T>(DOGetter<T> getter, DOSetter<T> setter, T end, float duration, Func<T, T, float, T> lerp)
        {
            T start = default(T);
            Tweener t = null;
            t = new Tweener(duration, () => start = getter(), p => setter(lerp(start, end, p)));
            return Add(t);
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) =>
            Make(getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration) =>
            Make(getter, setter, endValue, duration, (a, b, p) => (int)Math.Round(a + (b - a) * p));
        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) =>
            Make(getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration) =>
            Make(getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration) =>
            Make(getter, setter, endValue, duration, (a, b, p) => Color.Lerp(a, b, p));

        public static Sequence Sequence() => Add(new Sequence());

        public static int Kill(object targetOrId, bool complete = false)
        {
            int n = 0;
            foreach (Tween t in tweens.ToArray())
            {
                if (Equals(t.target, targetOrId) || Equals(t.id, targetOrId))
                {
                    t.Kill(complete);
                    tweens.Remove(t);
                    n++;
                }
            }
            return n;
        }

        public static int KillAll(bool complete = false)
        {
            Tween[] all = tweens.ToArray();
            tweens.Clear();
            foreach (Tween t in all)
            {
                t.Kill(complete);
            }
            return all.Length;
        }

        public static void Init() { }
        public static void SetTweensCapacity(int tweeners, int sequences) { }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// Ignored, so every tween moves linearly, whereas DOTween applies the chosen ease, OutQuad
        /// by default.
        /// </summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween => t;
        public static T SetEase<T>(this T t, AnimationCurve curve) where T : Tween => t;
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        /// <summary>
        /// Ignored, so a finished tween is always removed and killed, whereas DOTween keeps a tween
        /// with auto-kill off so it can be replayed.
        /// </summary>
        public static T SetAutoKill<T>(this T t, bool autoKill = true) where T : Tween => t;
        /// <summary>
        /// Ignored, so tweens always run on the host's game time, whereas DOTween runs an
        /// independent tween on unscaled time.
        /// </summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween => t;
        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate = false) where T : Tween => t;
        /// <summary>
        /// Ignored, so end values stay absolute, whereas DOTween adds a relative end value to the
        /// start value.
        /// </summary>
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween => t;
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { t.onStepComplete = action; return t; }
        public static Tweener From(this Tweener t) { t.from = true; return t; }
        /// <summary>
        /// isRelative is ignored here, whereas DOTween treats the from value as an offset from the
        /// current one.
        /// </summary>
        public static Tweener From(this Tweener t, bool isRelative) { t.from = true; return t; }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween { t.playing = true; return t; }
        public static T Pause<T>(this T t) where T : Tween { t.playing = false; return t; }
    }

    // The DO... shortcuts of transforms and UI parts.
    public static class ShortcutExtensions
    {
        static Tweener On(Tweener t, object target) { t.target = target; return t; }

        /// <summary>
        /// Snapping is ignored here and in the shortcuts below, whereas DOTween rounds values to
        /// whole numbers when it is set.
        /// </summary>
        public static Tweener DOMove(this Transform tr, Vector3 end, float duration, bool snapping = false) =>
            On(DOTween.To(() => tr.position, v => tr.position = v, end, duration), tr);
        public static Tweener DOMoveX(this Transform tr, float end, float duration, bool snapping = false) =>
            On(DOTween.To(() => tr.position.x, v => tr.position = new Vector3(v, tr.position.y, tr.position.z), end, duration), tr);
        public static Tweener DOMoveY(this Transform tr, float end, float duration, bool snapping = false) =>
            On(DOTween.To(() => tr.position.y, v => tr.position = new Vector3(tr.position.x, v, tr.position.z), end, duration), tr);
        public static Tweener DOLocalMove(this Transform tr, Vector3 end, float duration, bool snapping = false) =>
            On(DOTween.To(() => tr.localPosition, v => tr.localPosition = v, end, duration), tr);
        public static Tweener DOLocalMoveY(this Transform tr, float end, float duration, bool snapping = false) =>
            On(DOTween.To(() => tr.localPosition.y, v => tr.localPosition = new Vector3(tr.localPosition.x, v, tr.localPosition.z), end, duration), tr);
        public static Tweener DOScale(this Transform tr, Vector3 end, float duration) =>
            On(DOTween.To(() => tr.localScale, v => tr.localScale = v, end, duration), tr);
        public static Tweener DOScale(this Transform tr, float end, float duration) => DOScale(tr, new Vector3(end, end, end), duration);
        /// <summary>
        /// The mode is ignored and the Euler angles are interpolated directly, whereas DOTween's
        /// Fast mode turns the shortest way.
        /// </summary>
        public static Tweener DORotate(this Transform tr, Vector3 end, float duration, RotateMode mode = RotateMode.Fast) =>
            On(DOTween.To(() => tr.eulerAngles, v => tr.eulerAngles = v, end, duration), tr);
        public static Tweener DOLocalRotate(this Transform tr, Vector3 end, float duration, RotateMode mode = RotateMode.Fast) =>
            On(DOTween.To(() => tr.localEulerAngles, v => tr.localEulerAngles = v, end, duration), tr);

        // A punch shakes about the start value and ends where it began.
        static Tweener Punch(Transform tr, DOGetter<Vector3> get, DOSetter<Vector3> set, Vector3 punch, float duration, int vibrato)
        {
            Vector3 start = Vector3.zero;
            Tweener t = new Tweener(duration, () => start = get(),
                p => set(p >= 1f ? start : start + punch * (float)(Math.Sin(p * Math.PI * Math.Max(1, vibrato)) * (1 - p))));
            return On(DOTween.Add(t), tr);
        }

        /// <summary>
        /// Elasticity is ignored here, whereas DOTween uses it to set how far the punch swings back
        /// past the start.
        /// </summary>
        public static Tweener DOPunchPosition(this Transform tr, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1, bool snapping = false) =>
            Punch(tr, () => tr.localPosition, v => tr.localPosition = v, punch, duration, vibrato);
        public static Tweener DOPunchScale(this Transform tr, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1) =>
            Punch(tr, () => tr.localScale, v => tr.localScale = v, punch, duration, vibrato);
        public static Tweener DOPunchRotation(this Transform tr, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1) =>
            Punch(tr, () => tr.localEulerAngles, v => tr.localEulerAngles = v, punch, duration, vibrato);
        /// <summary>
        /// Unlike DOTween's random shake, this moves along a fixed diagonal set by strength,
        /// ignoring randomness and fadeOut.
        /// </summary>
        public static Tweener DOShakePosition(this Transform tr, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true) =>
            Punch(tr, () => tr.localPosition, v => tr.localPosition = v, new Vector3(strength, strength, 0), duration, vibrato);

        public static Tweener DOAnchorPos(this RectTransform tr, Vector2 end, float duration, bool snapping = false) =>
            On(DOTween.To(() => tr.anchoredPosition, v => tr.anchoredPosition = v, end, duration), tr);
        public static Tweener DOAnchorPosY(this RectTransform tr, float end, float duration, bool snapping = false) =>
            On(DOTween.To(() => tr.anchoredPosition.y, v => tr.anchoredPosition = new Vector2(tr.anchoredPosition.x, v), end, duration), tr);
        public static Tweener DOAnchorPosX(this RectTransform tr, float end, float duration, bool snapping = false) =>
            On(DOTween.To(() => tr.anchoredPosition.x, v => tr.anchoredPosition = new Vector2(v, tr.anchoredPosition.y), end, duration), tr);
        public static Tweener DOSizeDelta(this RectTransform tr, Vector2 end, float duration, bool snapping = false) =>
            On(DOTween.To(() => tr.sizeDelta, v => tr.sizeDelta = v, end, duration), tr);

        public static Tweener DOColor(this Graphic g, Color end, float duration) => On(DOTween.To(() => g.color, v => g.color = v, end, duration), g);
        public static Tweener DOColor(this SpriteRenderer g, Color end, float duration) => On(DOTween.To(() => g.color, v => g.color = v, end, duration), g);
        public static Tweener DOColor(this Material m, Color end, float duration) => On(DOTween.To(() => m.color, v => m.color = v, end, duration), m);
        public static Tweener DOFade(this Graphic g, float end, float duration) =>
            On(DOTween.To(() => g.color.a, v => g.color = new Color(g.color.r, g.color.g, g.color.b, v), end, duration), g);
        public static Tweener DOFade(this SpriteRenderer g, float end, float duration) =>
            On(DOTween.To(() => g.color.a, v => g.color = new Color(g.color.r, g.color.g, g.color.b, v), end, duration), g);
        public static Tweener DOFade(this CanvasGroup g, float end, float duration) => On(DOTween.To(() => g.alpha, v => g.alpha = v, end, duration), g);
        public static Tweener DOFillAmount(this Image g, float end, float duration) => On(DOTween.To(() => g.fillAmount, v => g.fillAmount = v, end, duration), g);
        /// <summary>
        /// Scramble mode and rich-text handling are ignored, and the shown text is always a prefix
        /// of the end string.
        /// </summary>
        public static Tweener DOText(this Text g, string end, float duration, bool richTextEnabled = true, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null) =>
            On(DOTween.To(() => 0f, v => g.text = end.Substring(0, (int)Math.Round(end.Length * v)), 1f, duration), g);
        public static Tweener DOValue(this Slider s, float end, float duration, bool snapping = false) => On(DOTween.To(() => s.value, v => s.value = v, end, duration), s);

        public static int DOKill(this Component c, bool complete = false) => DOTween.Kill(c, complete);
        public static int DOKill(this Material m, bool complete = false) => DOTween.Kill(m, complete);
        public static int DOComplete(this Component c) => DOTween.Kill(c, true);
    }

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }
    public enum ScrambleMode { None, All, Uppercase, Lowercase, Numerals, Custom }
}

namespace UnityEngine
{
    [System.Serializable]
    public class AnimationCurve
    {
        /// <summary>
        /// Returns the time itself, whereas Unity's AnimationCurve evaluates its keys.
        /// </summary>
        public float Evaluate(float time) => time;
    }
}

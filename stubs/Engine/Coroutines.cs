// Stand-in for Unity's coroutines, yield instructions, Invoke timers and async operations.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour Owner;
        internal IEnumerator Root;
        internal string MethodName;
        internal readonly Stack<IEnumerator> Stack = new Stack<IEnumerator>();
        internal object Wait;
        internal double WaitUntil;
        internal int SteppedFrame = -1;
        internal bool Done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;
        public WaitForSeconds(float seconds) { Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly DateTime until;
        public WaitForSecondsRealtime(float time) { until = DateTime.UtcNow.AddSeconds(time); }
        public override bool keepWaiting => DateTime.UtcNow < until;
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => predicate();
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public bool isDone => done;
        /// <summary>
        /// Progress jumps from 0 to 1, while Unity reports values in between.
        /// </summary>
        public float progress => done ? 1f : 0f;
        /// <summary>
        /// The scene loader here does not read it, while in Unity false holds a scene load at 0.9
        /// progress.
        /// </summary>
        public bool allowSceneActivation = true;
        public int priority;
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object result;
        public Object asset => result;
    }
}

namespace EngineHost
{
    internal static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null)
            {
                return null;
            }
            if (owner.destroyed || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogWarning("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { Owner = owner, Root = routine, MethodName = name };
            c.Stack.Push(routine);
            owner.coroutines.Add(c);
            running.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in owner.coroutines.ToArray())
            {
                if (which(c))
                {
                    Finish(c);
                }
            }
        }

        static void Finish(Coroutine c)
        {
            c.Done = true;
            c.Stack.Clear();
            c.Owner.coroutines.Remove(c);
            running.Remove(c);
        }

        // Runs a coroutine until its next wait (a nested IEnumerator runs at once, to its end, before its caller goes on).
        static void Step(Coroutine c)
        {
            c.SteppedFrame = Time.frameCount;
            c.Wait = null;
            while (!c.Done && c.Stack.Count > 0)
            {
                IEnumerator top = c.Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    Finish(c);
                    return;
                }
                if (c.Done)
                {
                    return;
                }
                if (!more)
                {
                    c.Stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction))
                {
                    c.Stack.Push(nested);
                    continue;
                }
                c.Wait = y;
                if (y is WaitForSeconds w)
                {
                    c.WaitUntil = Time.timeAsDouble + w.Seconds;
                }
                return;
            }
            if (!c.Done)
            {
                Finish(c);
            }
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            object w = c.Wait;
            if (w is WaitForEndOfFrame)
            {
                return endOfFrame;
            }
            if (endOfFrame || c.SteppedFrame == Time.frameCount)
            {
                return false;
            }
            switch (w)
            {
                case WaitForSeconds _:
                    return Time.timeAsDouble + 1e-6 >= c.WaitUntil;
                case Coroutine other:
                    return other.Done;
                case AsyncOperation op:
                    return op.isDone;
                case CustomYieldInstruction cy:
                    return !cy.keepWaiting;
                default:
                    // Any other value, WaitForFixedUpdate included, resumes on the next frame,
                    // while Unity resumes a WaitForFixedUpdate after the next physics step.
                    return true;
            }
        }

        internal static void Run(bool endOfFrame)
        {
            foreach (Coroutine c in running.ToArray())
            {
                if (!c.Done && !c.Owner.destroyed && Ready(c, endOfFrame))
                {
                    Step(c);
                }
            }
        }

        internal static void Reset()
        {
            foreach (Coroutine c in running.ToArray())
            {
                Finish(c);
            }
        }
    }

    // MonoBehaviour.Invoke and InvokeRepeating.
    internal static class Timers
    {
        sealed class Timer
        {
            public MonoBehaviour Owner;
            public string Method;
            public double Due;
            public float Repeat;
        }

        static readonly List<Timer> timers = new List<Timer>();

        internal static void Add(MonoBehaviour owner, string method, float time, float repeat) =>
            timers.Add(new Timer { Owner = owner, Method = method, Due = Time.timeAsDouble + time, Repeat = repeat });

        internal static void Cancel(MonoBehaviour owner, string method) =>
            timers.RemoveAll(t => t.Owner == (object)owner && (method == null || t.Method == method));

        internal static bool IsInvoking(MonoBehaviour owner, string method) =>
            timers.Exists(t => t.Owner == (object)owner && t.Method == method);

        internal static void Run()
        {
            foreach (Timer t in timers.ToArray())
            {
                if (t.Due > Time.timeAsDouble + 1e-6 || !timers.Contains(t))
                {
                    continue;
                }
                if (t.Owner.destroyed)
                {
                    timers.Remove(t);
                    continue;
                }
                if (t.Repeat > 0)
                {
                    t.Due += t.Repeat;
                }
                else
                {
                    timers.Remove(t);
                }
                if (t.Owner.isActiveAndEnabled || t.Repeat <= 0)
                {
                    World.Call(t.Owner, t.Method);
                }
            }
        }

        internal static void Reset() => timers.Clear();
    }
}

// Stand-in for Unity's player internals: the object registry, lifecycle messages, destruction, Instantiate's copy and placeholders for unset scene fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace EngineHost
{
    internal static class World
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static int Building;
        internal static int Suspended;
        internal static bool InFrame;
        static readonly List<GameObject> deferred = new List<GameObject>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<(Object obj, double due)> delayedDestroy = new List<(Object, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static void Register(GameObject g) => objects.Add(g);

        internal static IEnumerable<GameObject> AllObjects()
        {
            foreach (GameObject g in objects.ToArray())
            {
                if (!g.destroyed && !g.asset)
                {
                    yield return g;
                }
            }
        }

        internal static List<Object> FindAll(Type t)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject g in AllObjects())
            {
                if (!g.activeInHierarchy)
                {
                    continue;
                }
                if (t.IsInstanceOfType(g))
                {
                    found.Add(g);
                }
                foreach (Component c in g.components)
                {
                    if (t.IsInstanceOfType(c) && !c.destroyed)
                    {
                        found.Add(c);
                    }
                }
            }
            return found;
        }

        internal static string PathOf(GameObject g)
        {
            string p = Named(g);
            for (Transform t = g.transform.parentValue; t != null; t = t.parentValue)
            {
                p = Named(t.gameObject) + "/" + p;
            }
            return p;
        }

        // A name shared with an earlier sibling carries its sibling index (name#2).
        static string Named(GameObject g)
        {
            Transform t = g.transform;
            int i = t.GetSiblingIndex();
            return t.parentValue != null && t.parentValue.children.FindIndex(s => s.gameObject.name == g.name) < i ? g.name + "#" + i : g.name;
        }

        internal static bool Matches(GameObject g, string name)
        {
            // A placeholder is named Class.field: the field's name alone finds it too.
            if (g.name == name || g.name.EndsWith("." + name, StringComparison.Ordinal))
            {
                return true;
            }
            string p = PathOf(g);
            return p == name || p.EndsWith("/" + name, StringComparison.Ordinal);
        }

        internal static MethodInfo FindMethod(Type t, string name)
        {
            lock (methods)
            {
                if (methods.TryGetValue((t, name), out MethodInfo found))
                {
                    return found;
                }
                for (Type s = t; s != null && s != typeof(MonoBehaviour); s = s.BaseType)
                {
                    foreach (MethodInfo m in s.GetMethods(Declared))
                    {
                        if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
                        {
                            found = m;
                            break;
                        }
                    }
                    if (found != null)
                    {
                        break;
                    }
                }
                methods[(t, name)] = found;
                return found;
            }
        }

        // Calls a Unity message by reflection, as Unity does; an exception is logged and play goes on.
        internal static void Call(MonoBehaviour mb, string name, object arg = null)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null)
            {
                return;
            }
            try
            {
                object r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (r is IEnumerator e && !mb.destroyed)
                {
                    Coroutines.Start(mb, e, name);
                }
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException ?? ex);
            }
        }

        internal static void SendMessage(GameObject g, string method, object value)
        {
            foreach (Component c in g.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    Call(mb, method, value);
                }
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour mb))
            {
                return;
            }
            behaviours.Add(mb);
            if (Building > 0 || Suspended > 0)
            {
                deferred.Add(c.gameObject);
                return;
            }
            if (c.gameObject.activeInHierarchy)
            {
                Awake(mb);
                if (mb.enabledValue && !mb.destroyed && c.gameObject.activeInHierarchy)
                {
                    Enable(mb);
                }
            }
            else if (c.gameObject.art)
            {
                // As in Unity, a hidden object's fields are set before it wakes.
                Placeholders.Fill(mb);
            }
        }

        static void Awake(MonoBehaviour mb)
        {
            mb.awoken = true;
            if (mb.gameObject.art)
            {
                Placeholders.Fill(mb);
            }
            Call(mb, "Awake");
        }

        static void Enable(MonoBehaviour mb)
        {
            if (!mb.onEnabled)
            {
                mb.onEnabled = true;
                Call(mb, "OnEnable");
            }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (mb.onEnabled)
            {
                mb.onEnabled = false;
                Call(mb, "OnDisable");
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b is MonoBehaviour mb && !mb.destroyed && mb.gameObject.activeInHierarchy && Building == 0 && Suspended == 0)
            {
                if (!mb.enabledValue)
                {
                    Disable(mb);
                    return;
                }
                if (!mb.awoken)
                {
                    Awake(mb);
                }
                if (mb.enabledValue && !mb.destroyed)
                {
                    Enable(mb);
                }
            }
        }

        static List<GameObject> Subtree(GameObject g)
        {
            List<GameObject> list = new List<GameObject>();
            void Walk(Transform t)
            {
                list.Add(t.gameObject);
                foreach (Transform c in t.children)
                {
                    Walk(c);
                }
            }
            Walk(g.transform);
            return list;
        }

        internal static void ActiveChanged(GameObject g, bool was)
        {
            if (Building > 0)
            {
                deferred.Add(g);
                return;
            }
            if (Suspended > 0 || g.destroyed)
            {
                return;
            }
            bool now = g.activeInHierarchy;
            if (now && !was)
            {
                Activate(g);
            }
            else if (was && !now)
            {
                foreach (GameObject o in Subtree(g))
                {
                    foreach (Component c in o.components.ToArray())
                    {
                        if (c is MonoBehaviour mb)
                        {
                            Disable(mb);
                            Coroutines.Stop(mb, x => true);
                        }
                    }
                }
            }
        }

        internal static void ActivateOrDefer(GameObject g)
        {
            if (Building > 0)
            {
                deferred.Add(g);
            }
            else
            {
                Activate(g);
            }
        }

        // Awake and OnEnable for every behaviour of an active subtree that has not had them.
        internal static void Activate(GameObject g)
        {
            if (!g.activeInHierarchy)
            {
                return;
            }
            foreach (GameObject o in Subtree(g))
            {
                foreach (Component c in o.components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || mb.destroyed || !o.activeInHierarchy)
                    {
                        continue;
                    }
                    if (!mb.awoken)
                    {
                        Awake(mb);
                    }
                    if (mb.enabledValue && !mb.destroyed && o.activeInHierarchy)
                    {
                        Enable(mb);
                    }
                }
            }
        }

        internal static void BuildDone()
        {
            if (Building > 0)
            {
                return;
            }
            GameObject[] list = deferred.ToArray();
            deferred.Clear();
            // As in Unity, every field of the build is filled before any of its Awakes.
            foreach (GameObject g in list)
            {
                foreach (Component c in g.components.ToArray())
                {
                    if (c is MonoBehaviour mb && g.art && !mb.awoken)
                    {
                        Placeholders.Fill(mb);
                    }
                }
            }
            foreach (GameObject g in list)
            {
                if (!g.destroyed)
                {
                    Activate(g);
                }
            }
        }

        /// <summary>
        /// With no delay and no frame running, the object is destroyed at once. Unity's
        /// Object.Destroy always waits until the end of the current frame, so in this stub code
        /// after the call can find the object already gone.
        /// </summary>
        internal static void Destroy(Object obj, float t)
        {
            if ((object)obj == null)
            {
                return;
            }
            if (t > 0)
            {
                delayedDestroy.Add((obj, Time.timeAsDouble + t));
            }
            else if (InFrame)
            {
                pendingDestroy.Add(obj);
            }
            else
            {
                DestroyNow(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed)
            {
                return;
            }
            if (obj is GameObject g)
            {
                if (g.activeInHierarchy)
                {
                    bool keep = g.activeSelfValue;
                    g.activeSelfValue = false;
                    ActiveChanged(g, true);
                    g.activeSelfValue = keep;
                }
                List<GameObject> all = Subtree(g);
                foreach (GameObject o in all)
                {
                    foreach (Component c in o.components.ToArray())
                    {
                        Ended(c);
                    }
                }
                g.transform.parentValue?.children.Remove(g.transform);
                g.transform.parentValue = null;
                foreach (GameObject o in all)
                {
                    o.destroyed = true;
                    foreach (Component c in o.components)
                    {
                        c.destroyed = true;
                    }
                }
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted.");
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    Disable(mb);
                }
                Ended(c);
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else
            {
                obj.destroyed = true;
            }
        }

        static void Ended(Component c)
        {
            if (c is MonoBehaviour mb && !mb.destroyed)
            {
                Coroutines.Stop(mb, x => true);
                Timers.Cancel(mb, null);
                if (mb.awoken)
                {
                    Call(mb, "OnDestroy");
                }
            }
        }

        // One frame of the player loop.
        internal static void Frame(float dt)
        {
            // This frame sends no FixedUpdate and runs no physics or rendering step, unlike
            // Unity's player loop. Start, Update and LateUpdate are the only per-frame messages it
            // sends to behaviours.
            Time.Advance(dt);
            InFrame = true;
            try
            {
                Host.RunPosted();
                for (int i = delayedDestroy.Count - 1; i >= 0; i--)
                {
                    if (delayedDestroy[i].due <= Time.timeAsDouble + 1e-6)
                    {
                        pendingDestroy.Add(delayedDestroy[i].obj);
                        delayedDestroy.RemoveAt(i);
                    }
                }
                MonoBehaviour[] snapshot = behaviours.ToArray();
                foreach (MonoBehaviour mb in snapshot)
                {
                    if (mb.onEnabled && !mb.started && !mb.destroyed)
                    {
                        mb.started = true;
                        Call(mb, "Start");
                    }
                }
                foreach (MonoBehaviour mb in snapshot)
                {
                    if (mb.onEnabled && mb.started && !mb.destroyed)
                    {
                        Call(mb, "Update");
                    }
                }
                Timers.Run();
                Coroutines.Run(false);
                DG.Tweening.DOTween.Step(Time.deltaTime);
                Spine.AnimationState.StepAll(Time.deltaTime);
                foreach (MonoBehaviour mb in snapshot)
                {
                    if (mb.onEnabled && mb.started && !mb.destroyed)
                    {
                        Call(mb, "LateUpdate");
                    }
                }
                Coroutines.Run(true);
            }
            finally
            {
                InFrame = false;
            }
            while (pendingDestroy.Count > 0)
            {
                Object[] list = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object o in list)
                {
                    DestroyNow(o);
                }
            }
            UnityEngine.SceneManagement.SceneManager.LoadPending();
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
        }

        internal static void PauseAll(bool pause)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.destroyed && mb.awoken)
                {
                    Call(mb, "OnApplicationPause", pause);
                }
            }
        }

        internal static void Reset()
        {
            // Singletons the game's static constructors made (kept by DontDestroyOnLoad) cannot be made again: they stay, stopped.
            foreach (GameObject g in objects.ToArray())
            {
                // Loaded assets are no scene's: the game's own caches (GlobalResources) keep them across resets.
                if (g.destroyed || g.transform.parentValue != null || g.asset)
                {
                    continue;
                }
                if (g.dontDestroy && !g.art)
                {
                    foreach (MonoBehaviour mb in g.GetComponentsInChildren<MonoBehaviour>(true))
                    {
                        Coroutines.Stop(mb, x => true);
                        Timers.Cancel(mb, null);
                    }
                    continue;
                }
                DestroyNow(g);
            }
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            deferred.Clear();
            pendingDestroy.Clear();
            delayedDestroy.Clear();
            Building = 0;
            Suspended = 0;
            InFrame = false;
        }
    }

    // Instantiate: copies an object with its children and its components' serialized fields; references inside the copy point at the copy.
    internal static class Cloner
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Assembly engine = typeof(Cloner).Assembly;

        internal static Object Clone(Object original, Transform parent, bool worldStays, (Vector3 pos, Quaternion rot)? at)
        {
            if ((object)original == null || original.destroyed)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject root = original as GameObject ?? (original as Component)?.gameObject;
            if (root == null)
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            World.Suspended++;
            GameObject newRoot;
            try
            {
                newRoot = CopyTree(root, map);
                newRoot.name = root.name + "(Clone)";
                foreach (KeyValuePair<object, object> pair in map)
                {
                    if (pair.Key is Component c)
                    {
                        CopyFields(c, (Component)pair.Value, map, 0);
                    }
                }
                if (parent == null || worldStays)
                {
                    newRoot.transform.position = root.transform.position;
                    newRoot.transform.rotation = root.transform.rotation;
                }
                if (parent != null)
                {
                    newRoot.transform.SetParent(parent, worldStays);
                }
                if (at.HasValue)
                {
                    newRoot.transform.position = at.Value.pos;
                    newRoot.transform.rotation = at.Value.rot;
                }
            }
            finally
            {
                World.Suspended--;
            }
            World.ActivateOrDefer(newRoot);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            GameObject dst = new GameObject(src.name, true);
            dst.art = src.art;
            dst.placeholderDepth = src.placeholderDepth;
            dst.activeSelfValue = src.activeSelfValue;
            dst.tag = src.tag;
            dst.layer = src.layer;
            map[src] = dst;
            map[src.transform] = dst.transform;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed)
                {
                    continue;
                }
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.Attach(dst);
                dst.components.Add(n);
                if (n is MonoBehaviour mb)
                {
                    World.behaviours.Add(mb);
                }
                map[c] = n;
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject cc = CopyTree(child.gameObject, map);
                cc.transform.parentValue = dst.transform;
                dst.transform.children.Add(cc.transform);
            }
            return dst;
        }

        static bool Serialized(FieldInfo f)
        {
            if (f.IsNotSerialized || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType))
            {
                return false;
            }
            return f.DeclaringType.Assembly == engine || f.IsPublic || f.IsDefined(typeof(SerializeField), false);
        }

        static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            for (Type t = src.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Declared))
                {
                    // Fields of UnityEvent types are skipped, so a clone keeps the event its own
                    // constructor made and has none of the original's persistent listeners.
                    // Unity's Instantiate copies those listeners.
                    if (Serialized(f) && !typeof(UnityEngine.Events.UnityEventBase).IsAssignableFrom(f.FieldType))
                    {
                        if (CopyValue(f.GetValue(src), map, depth, out object v))
                        {
                            f.SetValue(dst, v);
                        }
                    }
                }
            }
        }

        // False when Unity would not serialize the value (the copy keeps its own).
        static bool CopyValue(object v, Dictionary<object, object> map, int depth, out object result)
        {
            result = v;
            if (v == null || v is string || v.GetType().IsValueType)
            {
                return true;
            }
            if (v is Object o)
            {
                result = map.TryGetValue(o, out object m) ? m : o;
                return true;
            }
            if (v is Array arr)
            {
                Array copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++)
                {
                    CopyValue(arr.GetValue(i), map, depth + 1, out object e);
                    copy.SetValue(e, i);
                }
                result = copy;
                return true;
            }
            Type type = v.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)v)
                {
                    CopyValue(item, map, depth + 1, out object e);
                    list.Add(e);
                }
                result = list;
                return true;
            }
            // A nested serializable object is copied only while depth, which each list or array
            // level also raises, is below 6. Past that, a field keeps the clone's own value and a
            // list or array element shares the original object. Unity's serializer goes down to
            // its limit of 10 levels.
            if (type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly != typeof(object).Assembly && depth < 6 && !(v is Delegate))
            {
                object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
                CopyFields(v, copy, map, depth + 1);
                result = copy;
                return true;
            }
            return false;
        }
    }

    // Blank stand-ins for what a scene, prefab or art would have held.
    internal static class Placeholders
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        const int MaxDepth = 4;

        // Parts of the engine are always filled; the game's own behaviours only down to MaxDepth (a field may name its own class).
        internal static void Fill(MonoBehaviour mb)
        {
            bool deep = mb.gameObject.placeholderDepth >= MaxDepth;
            for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Declared))
                {
                    if (f.IsNotSerialized || f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
                    {
                        continue;
                    }
                    Type ft = f.FieldType;
                    if (!typeof(Object).IsAssignableFrom(ft))
                    {
                        // Unity's serializer leaves no null string, array or list behind.
                        if (f.GetValue(mb) == null && (ft == typeof(string) || ft.IsArray || (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))))
                        {
                            f.SetValue(mb, ft == typeof(string) ? "" : ft.IsArray ? Array.CreateInstance(ft.GetElementType(), 0) : Activator.CreateInstance(ft));
                        }
                        continue;
                    }
                    if ((Object)f.GetValue(mb) != null)
                    {
                        continue;
                    }
                    if (deep && typeof(MonoBehaviour).IsAssignableFrom(f.FieldType) && f.FieldType.Assembly != typeof(Placeholders).Assembly)
                    {
                        continue;
                    }
                    // Where Unity leaves an unassigned reference field null, this stub makes a
                    // hidden art object, component or asset. It is named Class.field, parented
                    // under the behaviour, one placeholder depth deeper, and assigned to the
                    // field. An abstract type that Concrete cannot map stays null.
                    Object made = Make(f.FieldType, t.Name + "." + f.Name, mb.transform, mb.gameObject.placeholderDepth + 1);
                    if (made != null)
                    {
                        f.SetValue(mb, made);
                    }
                }
            }
        }

        internal static Type Concrete(Type t)
        {
            if (!t.IsAbstract)
            {
                return t;
            }
            if (typeof(UnityEngine.UI.Graphic).IsAssignableFrom(t))
            {
                return typeof(UnityEngine.UI.Image);
            }
            if (typeof(UnityEngine.UI.Selectable).IsAssignableFrom(t))
            {
                return typeof(UnityEngine.UI.Button);
            }
            if (typeof(Renderer).IsAssignableFrom(t))
            {
                return typeof(SpriteRenderer);
            }
            return null;
        }

        internal static Object Make(Type type, string name, Transform parent, int depth)
        {
            if (type == typeof(Object))
            {
                type = typeof(GameObject);
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                Type ct = type == typeof(GameObject) ? null : Concrete(type);
                if (type != typeof(GameObject) && ct == null)
                {
                    return null;
                }
                GameObject g = NewObject(name, depth);
                g.transform.SetParent(parent, false);
                if (ct == null)
                {
                    return g;
                }
                return typeof(Transform).IsAssignableFrom(ct) ? g.transform : g.AddComponent(ct);
            }
            if (type.IsAbstract)
            {
                return null;
            }
            Object asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }

        internal static GameObject NewObject(string name, int depth)
        {
            GameObject g = new GameObject(name, true);
            g.art = true;
            g.placeholderDepth = depth;
            return g;
        }
    }
}

// Stand-in for the Unity player itself: the frame loop (fast and wall-clock), scene and prefab registration, and the device lines on standard input.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

namespace EngineHost
{
    public static class Host
    {
        public const float FrameTime = 1f / 30f;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<GameObject>> prefabMakers = new Dictionary<string, Func<GameObject>>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly object printLock = new object();
        static bool quit;
        internal static int PendingIo;

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        public static void RegisterPrefab(string resourcesPath, Func<GameObject> make)
        {
            prefabMakers[resourcesPath] = make;
            prefabs.Remove(resourcesPath);
        }

        public static void LoadScene(string name) => UnityEngine.SceneManagement.SceneManager.LoadScene(name);

        internal static void BuildScene(string name)
        {
            if (!scenes.TryGetValue(name, out Action build))
            {
                Debug.LogWarning("Scene '" + name + "' is not registered by the host.");
                return;
            }
            World.Building++;
            try
            {
                build();
            }
            finally
            {
                World.Building--;
                World.BuildDone();
            }
        }

        // The template of a registered prefab: made once, kept out of any scene.
        internal static GameObject Prefab(string path)
        {
            if (prefabs.TryGetValue(path, out GameObject g) && g != null)
            {
                return g;
            }
            if (!prefabMakers.TryGetValue(path, out Func<GameObject> make))
            {
                return null;
            }
            World.Building++;
            try
            {
                g = make();
                g.transform.root.gameObject.asset = true;
            }
            finally
            {
                World.Building--;
                World.BuildDone();
            }
            prefabs[path] = g;
            return g;
        }

        public static void Post(Action a) => posted.Enqueue(a);

        internal static void RunPosted()
        {
            int n = posted.Count;
            while (n-- > 0 && posted.TryDequeue(out Action a))
            {
                try
                {
                    a();
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                }
            }
        }

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                World.Frame(FrameTime);
            }
        }

        // Steps fast until done or gameSeconds of game time pass; gives other threads (HTTP, sockets) time now and then.
        public static bool RunUntil(Func<bool> done, float gameSeconds)
        {
            double end = Time.timeAsDouble + gameSeconds;
            int frame = 0;
            while (!done())
            {
                if (Time.timeAsDouble >= end - 1e-6)
                {
                    return false;
                }
                Step();
                // While an HTTP request is out, game time runs at most about 4 times faster than real time, so replies beat game-time time-outs.
                if (PendingIo > 0)
                {
                    Thread.Sleep(8);
                }
                else if (!posted.IsEmpty || ++frame % 4 == 0)
                {
                    Thread.Sleep(1);
                }
            }
            return true;
        }

        public static void RunWallClock(TextReader input, TextWriter output)
        {
            ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
            bool eof = false;
            Thread reader = new Thread(() =>
            {
                string l;
                while ((l = input.ReadLine()) != null)
                {
                    lines.Enqueue(l);
                }
                eof = true;
            }) { IsBackground = true };
            reader.Start();
            quit = false;
            Stopwatch sw = Stopwatch.StartNew();
            double last = 0, resumeAt = 0;
            while (!quit)
            {
                double now = sw.Elapsed.TotalSeconds;
                World.Frame((float)Math.Min(Math.Max(now - last, 0), 0.1));
                last = now;
                while (!quit && sw.Elapsed.TotalSeconds >= resumeAt && lines.TryDequeue(out string line))
                {
                    string[] p = line.Trim().Split(new[] { ' ' }, 2);
                    if (p[0] == "wait" && p.Length > 1 && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float s))
                    {
                        resumeAt = sw.Elapsed.TotalSeconds + s;
                        continue;
                    }
                    string result = Execute(line, false);
                    lock (printLock)
                    {
                        output.Write(result);
                        output.Flush();
                    }
                }
                if (eof && lines.IsEmpty && sw.Elapsed.TotalSeconds >= resumeAt)
                {
                    break;
                }
                double sleep = FrameTime - (sw.Elapsed.TotalSeconds - now);
                if (sleep > 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(sleep));
                }
            }
        }

        public static string Device(string line) => Execute(line, true);

        public static void Reset()
        {
            World.Reset();
            WWW.CancelAll();
            Coroutines.Reset();
            Timers.Reset();
            DG.Tweening.DOTween.Reset();
            Spine.AnimationState.ResetAll();
            PoolManager.Pools.Reset();
            UnityEngine.SceneManagement.SceneManager.Reset();
            Resources.Reset();
            scenes.Clear();
            prefabMakers.Clear();
            prefabs.Clear();
            while (posted.TryDequeue(out _))
            {
            }
            PlayerPrefs.Clear();
            Time.Reset();
            quit = false;
        }

        // Drops the PlayerPrefs held in memory and reads them again from their file.
        public static void ReloadPlayerPrefs() => PlayerPrefs.Load();

        /// <summary>
        /// Unlike Application.Quit in a built Unity player, which ends the application, this only
        /// prints a line and sets a flag. Only RunWallClock's loop reads that flag, so Step and
        /// RunUntil keep running frames after it.
        /// </summary>
        internal static void Quit()
        {
            Print("Application.Quit");
            quit = true;
        }

        internal static void Print(string s)
        {
            lock (printLock)
            {
                Console.Out.WriteLine(s);
                Console.Out.Flush();
            }
        }

        static string Execute(string line, bool fast)
        {
            StringBuilder o = new StringBuilder();
            string[] p = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            string cmd = p.Length > 0 ? p[0] : "";
            string name = p.Length > 1 ? p[1] : "";
            try
            {
                switch (cmd)
                {
                    case "":
                        break;
                    case "list":
                        List(o);
                        break;
                    case "click":
                        Click(name, o);
                        break;
                    case "type":
                        TypeInto(name, p.Length > 2 ? p[2] : "", o);
                        break;
                    case "text":
                        GameObject tg = FindWith(name, g => g.TryGetComponent(out Text _));
                        o.AppendLine(tg != null ? tg.GetComponent<Text>().text : "no text " + name);
                        break;
                    case "wait":
                        float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float s);
                        if (fast)
                        {
                            RunUntil(() => false, s);
                        }
                        break;
                    case "pause":
                    case "resume":
                        World.PauseAll(cmd == "pause");
                        break;
                    case "quit":
                        quit = true;
                        break;
                    default:
                        o.AppendLine("commands: list | click NAME | type NAME TEXT | text NAME | wait SECONDS | pause | resume | quit");
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
            return o.ToString();
        }

        static bool Clickable(GameObject g)
        {
            foreach (Component c in g.components)
            {
                if ((c is IPointerClickHandler || c is IPointerDownHandler || c is IPointerUpHandler) && !(c is Behaviour b && !b.enabled))
                {
                    return true;
                }
            }
            return false;
        }

        static GameObject FindWith(string name, Predicate<GameObject> has)
        {
            foreach (GameObject g in World.AllObjects())
            {
                if (g.activeInHierarchy && World.Matches(g, name) && has(g))
                {
                    return g;
                }
            }
            return null;
        }

        static string Quote(string s) => "\"" + (s ?? "").Replace("\n", "\\n") + "\"";

        static void List(StringBuilder o)
        {
            foreach (GameObject g in World.AllObjects())
            {
                if (!g.activeInHierarchy)
                {
                    continue;
                }
                string path = World.PathOf(g);
                if (g.TryGetComponent(out InputField input))
                {
                    o.AppendLine("input  " + path + " = " + Quote(input.text));
                }
                else if (Clickable(g))
                {
                    bool off = g.TryGetComponent(out Selectable sel) && !sel.interactable;
                    o.AppendLine("button " + path + (off ? " (not interactable)" : ""));
                }
                if (g.TryGetComponent(out Text text) && text.enabled)
                {
                    o.AppendLine("text   " + path + ": " + Quote(text.text));
                }
            }
        }

        static void Click(string name, StringBuilder o)
        {
            GameObject g = FindWith(name, Clickable);
            if (g == null)
            {
                o.AppendLine("no active button " + name);
                return;
            }
            PointerEventData e = new PointerEventData(EventSystem.current) { pointerPress = g, pointerEnter = g, rawPointerPress = g };
            // Each of the three passes calls the handler on every component of the object,
            // disabled behaviours included. Unity's event system sends pointer events only to
            // enabled behaviours, and it sends down, up and click on separate input events rather
            // than in one call.
            foreach (Component c in g.components.ToArray())
            {
                (c as IPointerDownHandler)?.OnPointerDown(e);
            }
            foreach (Component c in g.components.ToArray())
            {
                (c as IPointerUpHandler)?.OnPointerUp(e);
            }
            foreach (Component c in g.components.ToArray())
            {
                (c as IPointerClickHandler)?.OnPointerClick(e);
            }
            o.AppendLine("clicked " + World.PathOf(g));
        }

        static void TypeInto(string name, string text, StringBuilder o)
        {
            GameObject g = FindWith(name, x => x.TryGetComponent(out InputField _));
            if (g == null)
            {
                o.AppendLine("no active input " + name);
                return;
            }
            InputField f = g.GetComponent<InputField>();
            f.text = text;
            f.onEndEdit.Invoke(f.text);
            o.AppendLine("typed " + World.PathOf(g));
        }
    }
}

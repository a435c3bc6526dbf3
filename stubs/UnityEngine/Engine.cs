// Stand-in for the Unity engine's player loop (not Unity's code): it does the engine's part for the
// scripts in src/. Step() runs one frame: Awake for new components on active objects, Start for
// enabled behaviours before their first Update, Update, OnGUI, then the Invoke calls and Destroys
// that have come due. Physics and rendering are not simulated.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        class Pending
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float repeat;
        }

        const double Epsilon = 1e-5;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
        static double time;
        internal static string sceneName = "";
        static readonly List<string> loaded = new List<string>();

        /// <summary>The objects of the loaded scene, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Each scene loaded since the last Reset, in order.</summary>
        public static IReadOnlyList<string> Loaded => loaded;

        /// <summary>One frame of the given length in seconds.</summary>
        public static void Step(float seconds = 1f / 60)
        {
            Time.deltaTime = seconds * Time.timeScale;
            foreach (var c in Behaviours(false))
            {
                if (c.awoken) continue;
                c.awoken = true;
                Call(c, "Awake");
            }
            foreach (var c in Behaviours(true))
            {
                if (c.started || !c.awoken) continue;
                c.started = true;
                Call(c, "Start");
            }
            foreach (var c in Behaviours(true)) if (c.started) Call(c, "Update");
            foreach (var c in Behaviours(true)) if (c.started) Call(c, "OnGUI");
            time += Time.deltaTime;
            RunDue();
        }

        /// <summary>Frames of 1/60 s for the given span of seconds.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Step();
        }

        /// <summary>Empties the scene and sets every kept value back as a new run of the game has it.</summary>
        public static void Reset()
        {
            Load("");
            loaded.Clear();
            time = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            PlayerPrefs.DeleteAll();
            AudioListener.volume = 1;
            Application.openedURL = null;
            Application.quitRequested = false;
            RenderSettings.skybox = null;
            GUI.Reset();
            Advertisement.Reset();
        }

        static IEnumerable<MonoBehaviour> Behaviours(bool enabledOnly)
        {
            foreach (var go in objects.ToArray())
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !go.destroyed && go.activeSelf && (!enabledOnly || mb.enabled))
                        yield return mb;
        }

        static MethodInfo Find(Component c, string method, bool withArgument)
        {
            for (var t = c.GetType(); t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == method && m.GetParameters().Length == (withArgument ? 1 : 0))
                        return m;
            return null;
        }

        /// <summary>Calls the named method on the component, with the value where it takes one.</summary>
        internal static void Call(Component c, string method, object value = null)
        {
            var m = Find(c, method, true);
            if (m != null) m.Invoke(c, new[] { value });
            else Find(c, method, false)?.Invoke(c, null);
        }

        internal static void Invoke(MonoBehaviour target, string method, float delay, float repeat)
        {
            invokes.Add(new Pending { target = target, method = method, due = time + delay, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            invokes.RemoveAll(p => p.target == target && p.method == method);
        }

        internal static void Destroy(Object obj, float delay)
        {
            destroys.Add((obj, time + delay));
        }

        static void RunDue()
        {
            while (true)
            {
                Pending next = null;
                foreach (var p in invokes)
                    if (p.due <= time + Epsilon && (next == null || p.due < next.due)) next = p;
                if (next == null) break;
                if (next.repeat > 0) next.due += next.repeat;
                else invokes.Remove(next);
                Call(next.target, next.method);
            }
            foreach (var d in destroys.ToArray())
            {
                if (d.due > time + Epsilon) continue;
                destroys.Remove(d);
                End(d.obj);
            }
        }

        static void End(Object obj)
        {
            var go = (GameObject)obj;
            go.destroyed = true;
            objects.Remove(go);
            invokes.RemoveAll(p => p.target.gameObject == go);
        }

        /// <summary>SceneManager.LoadScene: ends every object of the old scene and makes the new one active.</summary>
        internal static void Load(string name)
        {
            foreach (var go in objects) go.destroyed = true;
            objects.Clear();
            invokes.Clear();
            destroys.Clear();
            sceneName = name;
            loaded.Add(name);
        }
    }
}

// Stand-in for Unity (UnityEngine): the host's side of the engine. Unity plays the frames itself;
// here the host (the example or a test) calls Host.Frame for each one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> toDestroy = new List<Object>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static bool building;
        internal static int frame;

        /// <summary>Every console line since the last Reset, for tests to read.</summary>
        public static readonly List<string> Lines = new List<string>();

        internal static void Say(string line)
        {
            Lines.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>Marks an object built by a scene builder as a prefab: an asset, out of the scene,
        /// that Instantiate copies.</summary>
        public static void Prefab(GameObject go)
        {
            go.prefab = true;
            objects.Remove(go);
            foreach (Transform child in go.transform.children) Prefab(child.gameObject);
        }

        /// <summary>Plays one frame of the given length, in Unity's order: scene load, Start, Update,
        /// coroutines, destruction.</summary>
        public static void Frame(float seconds)
        {
            frame++;
            SceneManager.LoadPending();
            Time.deltaTime = seconds;
            Time.time += seconds;
            List<MonoBehaviour> live = Behaviours();
            foreach (MonoBehaviour m in live.Where(Runs).ToList())
            {
                if (!m.started && Runs(m)) { m.started = true; Call(m, "Start"); }
            }
            foreach (MonoBehaviour m in live)
            {
                if (m.started && Runs(m)) Call(m, "Update");
            }
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.done) continue;
                if (c.owner == null || !c.owner.gameObject.activeInHierarchy) c.done = true;
                else if (c.lastFrame < frame && c.Ready) c.Step();
            }
            coroutines.RemoveAll(c => c.done);
            DestroyPending();
            Input.EndFrame();
        }

        /// <summary>Plays frames of 1/30 s for the given time.</summary>
        public static void Play(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 30); i++) Frame(1f / 30);
        }

        /// <summary>Empties the engine: no scene, no input, time 0, no lines.</summary>
        public static void Reset()
        {
            Unload();
            Lines.Clear();
            Input.EndFrame();
            Time.time = 0;
            Application.quitRequested = false;
        }

        static bool Runs(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static void Call(MonoBehaviour m, string method)
        {
            MethodInfo info = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try { info?.Invoke(m, null); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        /// <summary>Awake, once, for the behaviours under this object that are active.</summary>
        internal static void Wake(GameObject go)
        {
            if (go.prefab || building) return;
            foreach (MonoBehaviour m in go.GetComponentsInChildren<MonoBehaviour>()) Wake(m);
        }

        internal static void Wake(MonoBehaviour m)
        {
            if (m.awoken) return;
            m.awoken = true;
            Call(m, "Awake");
        }

        /// <summary>Builds a scene: Awake runs once every object of it is in place, as in Unity.</summary>
        internal static void Build(string name, Action builder)
        {
            building = true;
            try { builder(); }
            finally { building = false; }
            Say("scene " + name + " loaded");
            foreach (GameObject g in objects.ToList()) if (g.activeInHierarchy) Wake(g);
        }

        internal static void Unload()
        {
            foreach (GameObject g in objects) g.destroyed = true;
            foreach (GameObject g in objects) foreach (Component c in g.components) c.destroyed = true;
            objects.Clear();
            coroutines.Clear();
            toDestroy.Clear();
        }

        static void DestroyPending()
        {
            foreach (Object o in toDestroy.ToList())
            {
                if (o.destroyed) continue;
                if (o is GameObject g)
                {
                    if (!g.prefab) Say($"{g.name} removed");
                    DestroyTree(g);
                    g.transform.SetParent(null);
                }
                else if (o is Component c)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            toDestroy.Clear();
        }

        static void DestroyTree(GameObject g)
        {
            g.destroyed = true;
            objects.Remove(g);
            foreach (Component c in g.components) c.destroyed = true;
            foreach (Transform child in g.transform.children) DestroyTree(child.gameObject);
        }
    }
}

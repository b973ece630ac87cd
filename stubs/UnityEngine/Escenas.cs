// Stand-in for Unity (UnityEngine.SceneManagement): scenes are built by builders that the host
// registers, standing in for the scene files.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> m_builders = new Dictionary<string, Action>();
        static string m_active, m_pending;

        /// <summary>The host's side: how the named scene is built.</summary>
        public static void RegisterScene(string name, Action builder) { m_builders[name] = builder; }

        /// <summary>On the next frame every object of the scene goes and the named scene is built.</summary>
        public static void LoadSceneAsync(string name)
        {
            if (!m_builders.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' is not registered");
            m_pending = name;
        }

        public static Scene GetActiveScene() { return new Scene { name = m_active }; }

        internal static void LoadPending()
        {
            if (m_pending == null) return;
            string name = m_pending;
            m_pending = null;
            Host.Unload();
            m_active = name;
            Host.Build(name, m_builders[name]);
        }
    }
}

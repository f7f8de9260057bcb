// Stand-in for UnityEngine.SceneManagement: the host lists the build's scenes in order, each with
// the code that lays it out; a load takes effect at the next frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static readonly List<(string name, Action layout)> buildScenes = new List<(string, Action)>();
        static Scene active;
        static int pending = -1;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string name)
        {
            pending = buildScenes.FindIndex(s => s.name == name);
            if (pending < 0) Debug.Log("Scene '" + name + "' couldn't be loaded: it is not in the build's scenes");
        }

        // Every live object that DontDestroyOnLoad did not keep is destroyed, then the scene is laid out.
        internal static void LoadPending()
        {
            if (pending < 0) return;
            foreach (var g in GameObject.live.ToArray()) if (!g.kept && g.transform.parent == null) Object.DestroyImmediate(g);
            active = new Scene { name = buildScenes[pending].name, buildIndex = pending };
            pending = -1;
            buildScenes[active.buildIndex].layout();
        }
    }
}

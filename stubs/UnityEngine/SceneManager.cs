// A stand-in for Unity's engine: scene loading, with each scene built by what the host registered for it.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        internal static int toLoad = -1;

        // For the host: what builds the scene of this index.
        public static void Register(int sceneBuildIndex, Action build)
        {
            scenes[sceneBuildIndex] = build;
        }

        // Takes effect at the end of the frame.
        public static void LoadScene(int sceneBuildIndex)
        {
            toLoad = sceneBuildIndex;
        }
    }
}

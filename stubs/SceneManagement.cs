// Stand-in for Unity's scene loading (UnityEngine.SceneManagement), over Engine's build settings.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static int requested = -1;

        /// <summary>Takes effect at the end of the frame; the last request wins. Names match
        /// without regard to case.</summary>
        public static void LoadScene(string sceneName)
        {
            var index = Array.FindIndex(Engine.BuildSettings, s => string.Equals(s.name, sceneName, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
                Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
            else
                requested = index;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= Engine.BuildSettings.Length)
                Debug.LogError($"Cannot load scene: Invalid scene index ({sceneBuildIndex}).");
            else
                requested = sceneBuildIndex;
        }

        public static Scene GetActiveScene() => new Scene { name = Engine.SceneIndex < 0 ? "" : Engine.BuildSettings[Engine.SceneIndex].name };
    }
}

// Stand-in for the Unity engine (not Unity's code): scene loading. Scene files are not here: a
// load ends the current scene's objects and asks whoever listens on sceneLoaded (the player) to
// build the named scene.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode { Single = 0 }

    public static class SceneManager
    {
        private static Scene active;
        private static string pending;
        private static AsyncOperation pendingAsync;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return active; }

        // The load happens at the end of this frame.
        public static void LoadScene(string sceneName) { pending = sceneName; pendingAsync = null; }

        // Progress stops at 0.9 until allowSceneActivation, then the scene loads.
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            pending = sceneName;
            pendingAsync = new AsyncOperation();
            return pendingAsync;
        }

        internal static void LoadPending()
        {
            if (pending == null) return;
            if (pendingAsync != null)
            {
                if (pendingAsync.mProgress < 0.9f) { pendingAsync.mProgress = Math.Min(0.9f, pendingAsync.mProgress + 0.3f); return; }
                if (!pendingAsync.allowSceneActivation) return;
                pendingAsync.done = true;
            }
            string name = pending;
            pending = null;
            pendingAsync = null;
            Load(name);
        }

        /// <summary>Ends the objects of the scene now loaded and builds the named one.</summary>
        public static void Load(string sceneName)
        {
            PlayerLoop.Clear();
            active = new Scene { name = sceneName };
            if (sceneLoaded != null) sceneLoaded(active, LoadSceneMode.Single);
        }
    }
}

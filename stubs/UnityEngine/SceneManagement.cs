// Stand-in for the game engine's API (not the engine): scenes by build index. Scenes hold nothing by themselves; whoever plays the engine's part fills them (e.g. from sceneLoaded).
using System;

namespace UnityEngine
{
    /// <summary>What LoadSceneAsync returns; isDone turns true when the load has run (in the next Step).</summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        readonly int index;

        internal Scene(int index)
        {
            this.index = index;
        }

        public int buildIndex
        {
            get { return index; }
        }
    }

    public enum LoadSceneMode
    {
        Single = 0,
    }

    public static class SceneManager
    {
        static int active;

        /// <summary>Raised after a load, once the old scene's objects are destroyed and the new scene is active.</summary>
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>Raised after sceneLoaded: (old scene, new scene).</summary>
        public static event Action<Scene, Scene> activeSceneChanged;

        public static Scene GetActiveScene()
        {
            return new Scene(active);
        }

        /// <summary>Loads at once: destroys every object not kept by DontDestroyOnLoad, makes the scene active, raises sceneLoaded and activeSceneChanged.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.LoadScene(sceneBuildIndex);
        }

        /// <summary>The same load, run at the start of the next Step.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            AsyncOperation op = new AsyncOperation();
            Engine.LoadSceneNextFrame(sceneBuildIndex, op);
            return op;
        }

        internal static void Activate(int index)
        {
            Scene old = new Scene(active);
            active = index;
            Scene now = new Scene(index);
            sceneLoaded?.Invoke(now, LoadSceneMode.Single);
            activeSceneChanged?.Invoke(old, now);
        }

        internal static void ResetState()
        {
            active = 0;
            sceneLoaded = null;
            activeSceneChanged = null;
        }
    }
}

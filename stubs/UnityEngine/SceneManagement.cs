// Stand-in for the game engine's API (not the engine): scenes by build index. Scenes hold nothing by themselves; whoever plays the engine's part fills them (e.g. from sceneLoaded).
using System;

namespace UnityEngine
{
    /// <summary>What LoadSceneAsync returns.</summary>
    public class AsyncOperation : YieldInstruction
    {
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

        /// <summary>
        /// Loads at the start of the next Step, as the engine finishes a load in the next frame: the
        /// rest of this frame still runs on the old scene. Then every object not kept by
        /// DontDestroyOnLoad is destroyed, the scene becomes active and sceneLoaded and
        /// activeSceneChanged are raised. An index that no scene has (below 0) is refused with an error.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            LoadSceneAsync(sceneBuildIndex);
        }

        /// <summary>The same load; null for an index that no scene has.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0)
            {
                Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it is not in the build settings.");
                return null;
            }
            Engine.LoadSceneNextFrame(sceneBuildIndex);
            return new AsyncOperation();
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

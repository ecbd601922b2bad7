// Stand-in for the Unity engine's UnityEngine.SceneManagement namespace, which can't be had here.
// Scenes hold nothing: a scene is its build index, and loading one only marks it loaded, at once.
// At start build index 0 is loaded and active, as when the engine starts the game.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Additive
    }

    public struct Scene
    {
        public int buildIndex;

        /// <summary>
        /// Empty for a scene that is not in the build.
        /// </summary>
        public string name
        {
            get { return buildIndex >= 0 && buildIndex < SceneManager.BuildScenes.Count ? SceneManager.BuildScenes[buildIndex] : ""; }
        }

        public bool isLoaded
        {
            get { return SceneManager.IsLoaded(buildIndex); }
        }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The build's scene names by build index, which the host fills as the engine reads its build.
        /// </summary>
        public static List<string> BuildScenes = new List<string>();

        private static List<int> _loadedScenes = new List<int> { 0 };

        private static int _activeScene = 0;

        internal static bool IsLoaded(int iBuildIndex)
        {
            return _loadedScenes.Contains(iBuildIndex);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = _activeScene };
        }

        /// <summary>
        /// Returns false for a scene that is not loaded, as the engine does.
        /// </summary>
        public static bool SetActiveScene(Scene iScene)
        {
            if (!iScene.isLoaded)
            {
                return false;
            }
            _activeScene = iScene.buildIndex;
            return true;
        }

        public static Scene GetSceneByBuildIndex(int iBuildIndex)
        {
            return new Scene { buildIndex = iBuildIndex };
        }

        public static Scene GetSceneByName(string iName)
        {
            return new Scene { buildIndex = BuildScenes.IndexOf(iName) };
        }

        public static AsyncOperation LoadSceneAsync(int iBuildIndex, LoadSceneMode iMode)
        {
            if (iBuildIndex < 0 || iBuildIndex >= BuildScenes.Count)
            {
                throw new System.ArgumentException("Scene " + iBuildIndex + " is not in the build");
            }
            if (!_loadedScenes.Contains(iBuildIndex))
            {
                _loadedScenes.Add(iBuildIndex);
            }
            return new AsyncOperation();
        }

        public static AsyncOperation LoadSceneAsync(string iName, LoadSceneMode iMode)
        {
            return LoadSceneAsync(BuildScenes.IndexOf(iName), iMode);
        }

        /// <summary>
        /// When the active scene goes, the first scene still loaded takes its place.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(Scene iScene)
        {
            _loadedScenes.Remove(iScene.buildIndex);
            if (_activeScene == iScene.buildIndex)
            {
                _activeScene = _loadedScenes.Count > 0 ? _loadedScenes[0] : -1;
            }
            return new AsyncOperation();
        }
    }
}

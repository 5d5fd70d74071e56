// Stand-in for Unity's scene manager: loading a scene destroys the current scene's objects, except those kept
// by DontDestroyOnLoad, and has the host build the scene of that name.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Set by the host: builds the objects of the scene of that name.</summary>
        public static Action<string> sceneBuilder;

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in Engine.objects.ToArray())
            {
                Transform root = go.transform;
                while (root.parent != null)
                {
                    root = root.parent;
                }
                if (!root.gameObject.kept)
                {
                    Engine.Destroy(go);
                }
            }
            sceneBuilder(sceneName);
        }
    }
}

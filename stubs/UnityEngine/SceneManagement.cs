// Stand-in for Unity's UnityEngine.SceneManagement (engine not available here). There are no scene
// files: a switch destroys the objects not kept by DontDestroyOnLoad and raises sceneLoaded, where the
// host builds the new scene's objects.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
    }

    public static class SceneManager
    {
        static Scene active = new Scene("");
        static string pending;
        static readonly List<SceneLoad> loads = new List<SceneLoad>();

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return active; }

        // Switches at the end of the current frame.
        public static void LoadScene(string sceneName) { pending = sceneName; }

        // Progress grows over a few frames up to 0.9; the switch happens at the end of the frame
        // where it got there (and allowSceneActivation is true), then isDone is true.
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new SceneLoad { sceneName = sceneName };
            loads.Add(op);
            return op;
        }

        sealed class SceneLoad : AsyncOperation
        {
            internal string sceneName;
        }

        internal static void EndOfFrame()
        {
            foreach (SceneLoad op in loads.ToArray())
            {
                op.progress = Math.Min(0.9f, op.progress + 0.3f);
                if (op.progress >= 0.9f && op.allowSceneActivation)
                {
                    loads.Remove(op);
                    Switch(op.sceneName);
                    op.progress = 1;
                    op.isDone = true;
                }
            }
            if (pending != null)
            {
                string name = pending;
                pending = null;
                Switch(name);
            }
        }

        static void Switch(string name)
        {
            foreach (GameObject go in EngineLoop.objects.ToArray())
                if (go.transform.parent == null && !go.keepOnLoad) EngineLoop.DestroyNow(go);
            active = new Scene(name);
            try { sceneLoaded?.Invoke(active, LoadSceneMode.Single); }
            catch (Exception e) { Debug.LogError(e); }
        }

        internal static void Reset()
        {
            active = new Scene("");
            pending = null;
            loads.Clear();
            sceneLoaded = null;
        }
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The Loading scene's objects, as its scene file would hold them, plus the LoadingGlobal object of
/// the startup scene. Hook() is called once when the startup scene is built.
/// </summary>
public static class LoadingScene
{
    public static void Hook()
    {
        if (LoadingGlobal.Instance == null)
        {
            new GameObject("LoadingGlobal").AddComponent<LoadingGlobal>();
        }
        SceneManager.sceneLoaded -= Build;
        SceneManager.sceneLoaded += Build;
    }

    static void Build(Scene scene, LoadSceneMode mode)
    {
        if (scene.name != "Loading")
        {
            return;
        }
        GameObject canvas = new GameObject("Canvas", typeof(RectTransform));
        GameObject go = new GameObject("LoadingPanel", typeof(RectTransform));
        go.transform.SetParent(canvas.transform);
        LoadingPanel panel = go.AddComponent<LoadingPanel>();
        panel.loadingSlider = Child(go, "loadingSlider").AddComponent<Image>();
        panel.newSliderImage = (RectTransform)Child(go, "newSliderImage").transform;
        panel.loadingCow = Child(panel.newSliderImage.gameObject, "loadingCow");
        panel.TipLogin = Child(go, "TipLogin").AddComponent<Text>();
        panel.Cur_msg = Child(go, "Cur_msg").AddComponent<Text>();
        panel.loadingSpeed = 2;
        panel.newSliderImage_width = 600;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent.transform);
        return go;
    }
}

using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Loading 场景的进度面板
/// </summary>
public class LoadingPanel : MonoBehaviour
{
    public Image loadingSlider;
    public GameObject loadingCow;
    public float loadingSpeed;
    public Text TipLogin;
    public Text Cur_msg;
    public RectTransform newSliderImage;
    public float newSliderImage_width;

    private AsyncOperation op;
    private float shown;
    private LuaFunction callback;

    void Start()
    {
        LoadingGlobal global = LoadingGlobal.Instance;
        global.panel = this;
        if (global.curEvent != null)
        {
            SetCurEvent(global.curEvent);
        }
        // The callback is taken over here, so it runs once even if Loading is entered again.
        callback = global.callback;
        global.callback = null;
        ShowProgress(0);
        // 场景在进度条走满之后才切换
        op = SceneManager.LoadSceneAsync(global.nextSceneName);
        op.allowSceneActivation = false;
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    void Update()
    {
        // Loading stops at 0.9 until activation is allowed, so 0.9 counts as full.
        shown = Mathf.Min(shown + loadingSpeed * Time.deltaTime, Mathf.Clamp01(op.progress / 0.9f));
        ShowProgress(shown);
        if (shown >= 1)
        {
            op.allowSceneActivation = true;
        }
    }

    void ShowProgress(float progress)
    {
        loadingSlider.fillAmount = progress;
        newSliderImage.localScale = new Vector3(progress, 1, 1);
        Vector3 pos = loadingCow.transform.localPosition;
        loadingCow.transform.localPosition = new Vector3(newSliderImage_width * progress, pos.y, pos.z);
    }

    // Runs after the switch, when this panel is already gone with the Loading scene.
    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        SceneManager.sceneLoaded -= OnSceneLoaded;
        if (callback != null)
        {
            callback.Call();
            callback.Dispose();
        }
    }

    public void SetCurEvent(string eventName)
    {
        Cur_msg.text = eventName;
    }
}

using LuaInterface;
using UnityEngine;

/// <summary>
/// 场景切换: 记下目标场景和回调, 由 Loading 场景继续加载
/// </summary>
public class LoadingGlobal : MonoBehaviour
{
    public static LoadingGlobal Instance;

    public string nextSceneName;
    public int farm_fid;

    // Handed to the LoadingPanel, which calls it once the target scene has loaded.
    internal LuaFunction callback;
    internal LoadingPanel panel;
    internal string curEvent;

    void Awake()
    {
        Instance = this;
        // 跨场景保留
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Only records the target and the callback; the caller then switches to the Loading scene.
    /// </summary>
    public void loadScene(string sceneName, LuaFunction func)
    {
        nextSceneName = sceneName;
        callback = func;
    }

    /// <summary>
    /// The same for a farm map, with the farm's id and no callback.
    /// </summary>
    public void loadMapsScene(string sceneName, int fid)
    {
        loadScene(sceneName, null);
        farm_fid = fid;
    }

    /// <summary>
    /// Kept for the next LoadingPanel and shown on the current one, if any.
    /// </summary>
    public void SetCurEvent(string eventName)
    {
        curEvent = eventName;
        if (panel != null)
        {
            panel.SetCurEvent(eventName);
        }
    }
}

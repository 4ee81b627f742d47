using System;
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

    void Awake()
    {
        Instance = this;
    }

    public void loadScene(string sceneName, LuaFunction func)
    {
        throw new NotImplementedException();
    }

    public void loadMapsScene(string sceneName, int fid)
    {
        throw new NotImplementedException();
    }

    public void SetCurEvent(string eventName)
    {
        throw new NotImplementedException();
    }
}

using System;
using System.IO;
using System.Security.Cryptography;
using LuaFramework;
using UnityEngine;

/// <summary>
/// 工具方法 (全局命名空间, 避免与引入的命名空间重名)
/// </summary>
public static class Util
{
    private static int logState = 1;    //0: 调试 (persistentDataPath 下有 debug.txt), 记录每次对 Lua 的调用

    /// <summary>
    /// 可写的数据目录, 以 "/" 结尾; 在 persistentDataPath 下一层, 所以 DataPath + "../a.bytes" 就是 persistentDataPath/a.bytes
    /// </summary>
    public static string DataPath
    {
        get
        {
            return Application.persistentDataPath + "/farm/";
        }
    }

    /// <summary>
    /// 渠道包信息文件 (平台侧写入大厅前缀号)
    /// </summary>
    public static string PkgPath
    {
        get
        {
            return Application.persistentDataPath + "/pkg.txt";
        }
    }

    /// <summary>
    /// 游戏包资源目录, 以 "/" 结尾 (安卓上是包内的 URL, 要用 WWW 读)
    /// </summary>
    public static string AppContentPath()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return "jar:file://" + Application.dataPath + "!/assets/";
        }
        return Application.streamingAssetsPath + "/";
    }

    /// <summary>
    /// 调用 Lua 函数 module.func; Lua 没有启动或者没有这个函数时返回 null
    /// </summary>
    public static object[] CallMethod(string module, string func, params object[] args)
    {
        LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
        if (luaMgr == null)
        {
            return null;
        }
        if (logState == 0)
        {
            Debug.Log("Lua call " + module + "." + func);
        }
        return luaMgr.CallFunction(module + "." + func, args);
    }

    /// <summary>
    /// 弹出提示框: Lua 启动后交给 Lua 的 module.func, 之前 (更新检查时) 由 GameStartUp 显示, 回调相同
    /// </summary>
    public static void CallTipPanel(string module, string func, string title, string text, bool flag, Action ok, Action cancel)
    {
        if (CallMethod(module, func, title, text, flag, ok, cancel) == null)
        {
            GameStartUp.Instance.ShowTipPanel(title, text, flag, ok, cancel);
        }
    }

    public static void LogWarning(string str)
    {
        Debug.LogWarning(str);
    }

    /// <summary>
    /// 写文件, flag 为 true 时先建好目录
    /// </summary>
    public static void CreatFile(byte[] bytes, string path, bool flag)
    {
        if (flag)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
        }
        File.WriteAllBytes(path, bytes);
    }

    /// <summary>
    /// 固定下来第一次渠道ID: 第一次运行时记下安装包的渠道号, 以后一直用它
    /// </summary>
    public static void GetPkgIdCorotinue()
    {
        if (PlayerPrefs.GetInt("renvonor_pkg_channel", -1) == -1)
        {
            PlayerPrefs.SetInt("renvonor_pkg_channel", AppConst.Channel);
        }
    }

    /// <summary>
    /// 代码里看不出后台包标志的用处, 这里不做事
    /// </summary>
    public static void GetPackBehindFlag()
    {
    }

    /// <summary>
    /// 代码里看不出要初始化的安装包状态, 这里不做事
    /// </summary>
    public static void InitPackageState()
    {
    }

    /// <summary>
    /// 清除所有AB包: 删掉数据目录里以前解包或下载的 .unity3d
    /// </summary>
    public static void ClearupAllBundles()
    {
        if (!Directory.Exists(DataPath))
        {
            return;
        }
        foreach (string file in Directory.GetFiles(DataPath, "*.unity3d", SearchOption.AllDirectories))
        {
            File.Delete(file);
        }
    }

    /// <summary>
    /// 渠道号 (第一次运行时固定下来的)
    /// </summary>
    public static int GetChannel()
    {
        return PlayerPrefs.GetInt("renvonor_pkg_channel", AppConst.Channel);
    }

    /// <summary>
    /// 日志状态, 0 是调试
    /// </summary>
    public static void SetLogState(int state)
    {
        logState = state;
    }

    /// <summary>
    /// 大厅前缀号, 不知道时返回 "unknow"
    /// </summary>
    public static string GetPkgFormFile()
    {
        if (!File.Exists(PkgPath))
        {
            return "unknow";
        }
        string pkg = File.ReadAllText(PkgPath).Trim();
        return pkg.Length == 0 ? "unknow" : pkg;
    }

    /// <summary>
    /// 文件的 md5 (小写十六进制, 和 files.txt 一样)
    /// </summary>
    public static string md5file(string file, out long size)
    {
        byte[] bytes = File.ReadAllBytes(file);
        size = bytes.Length;
        return Convert.ToHexStringLower(MD5.HashData(bytes));
    }

    /// <summary>
    /// 把排队的事件发往服务器
    /// </summary>
    public static void SendEventToServer()
    {
        CheckPointUtil.SendToServer();
    }
}

using System;
using UnityEngine;

/// <summary>
/// 工具方法 (全局命名空间, 避免与引入的命名空间重名)
/// </summary>
public static class Util
{
    /// <summary>
    /// 可写的数据目录, 以 "/" 结尾
    /// </summary>
    public static string DataPath
    {
        get
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 渠道包信息文件
    /// </summary>
    public static string PkgPath
    {
        get
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 游戏包资源目录, 以 "/" 结尾 (安卓上是 URL)
    /// </summary>
    public static string AppContentPath()
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// 调用 Lua 函数 module.func
    /// </summary>
    public static object[] CallMethod(string module, string func, params object[] args)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// 弹出提示框 (Lua 启动前由 GameStartUp 显示)
    /// </summary>
    public static void CallTipPanel(string module, string func, string title, string text, bool flag, Action ok, Action cancel)
    {
        throw new NotImplementedException();
    }

    public static void LogWarning(string str)
    {
        Debug.LogWarning(str);
    }

    public static void CreatFile(byte[] bytes, string path, bool flag)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// 固定下来第一次渠道ID
    /// </summary>
    public static void GetPkgIdCorotinue()
    {
        throw new NotImplementedException();
    }

    public static void GetPackBehindFlag()
    {
        throw new NotImplementedException();
    }

    public static void InitPackageState()
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// 清除所有AB包
    /// </summary>
    public static void ClearupAllBundles()
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// 渠道号
    /// </summary>
    public static int GetChannel()
    {
        throw new NotImplementedException();
    }

    public static void SetLogState(int state)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// 大厅前缀号, 不知道时返回 "unknow"
    /// </summary>
    public static string GetPkgFormFile()
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// 文件的 md5
    /// </summary>
    public static string md5file(string file, out long size)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// 把排队的事件发往服务器
    /// </summary>
    public static void SendEventToServer()
    {
        throw new NotImplementedException();
    }
}

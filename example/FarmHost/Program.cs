using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start on this machine: does the engine's part (paths, the startup scene's objects, frames) and
/// prints what the game logs and shows, until the login screen is up.
/// Usage: FarmHost [--android ...] [dataFolder]   (default: a fresh temporary folder)
/// </summary>
class Program
{
    const int FrameLimit = 3000;

    static int Main(string[] args)
    {
        List<string> rest = new List<string>(args);
        string assets = FindAssets();
        // Options are taken out of rest here; what is left is the data folder.
        AndroidOption.Take(rest, assets);   // --android ...: see AndroidOption
        string data = rest.Count > 0 ? Path.GetFullPath(rest[0]) : Path.Combine(Path.GetTempPath(), "farmhost-" + Guid.NewGuid().ToString("N"));

        Application.dataPath = assets;
        Application.persistentDataPath = data;
        Console.WriteLine("data folder: " + data);

        GameStartUp startUp = StartupScene.Build();
        Image bar = startUp.SliderObj.GetComponent<Image>();
        string shown = null;
        for (int frame = 0; frame < FrameLimit && !startUp.LoginObj.activeSelf; frame++)
        {
            EngineLoop.Step();
            Thread.Sleep(1);   // frames take real time, as on a device, so background requests can finish
            // The loading bar as the screen shows it.
            if (startUp.SliderObj.activeSelf)
            {
                string now = string.Format("loading \"{0}\" {1:0.00}", startUp.Hint.text, bar.fillAmount);
                if (now != shown)
                {
                    Console.WriteLine(now);
                }
                shown = now;
            }
            else if (shown != null)
            {
                Console.WriteLine(string.Format("loading done at {0:0.00}, bar hidden", bar.fillAmount));
                shown = null;
            }
        }
        bool login = startUp.LoginObj.activeSelf;
        Console.WriteLine(login ? "login screen shown" : "no login screen after " + FrameLimit + " frames");
        return login ? 0 : 1;
    }

    // The repository's Assets/ folder, found upward from the program or the current folder.
    static string FindAssets()
    {
        foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
        {
            for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
            {
                string assets = Path.Combine(dir.FullName, "Assets");
                if (Directory.Exists(Path.Combine(assets, "StreamingAssets")))
                {
                    return assets;
                }
            }
        }
        throw new DirectoryNotFoundException("no Assets/StreamingAssets above " + AppContext.BaseDirectory);
    }
}

/// <summary>
/// The startup scene's objects, as the scene file would hold them: a Canvas tagged MainCanvas with the
/// startup screen (GameStartUp and its UI), the Stage Camera and LoadingGlobal. Tests build it too.
/// </summary>
public static class StartupScene
{
    public static GameStartUp Build()
    {
        GameObject canvas = new GameObject("Canvas");
        canvas.tag = "MainCanvas";
        new GameObject("Stage Camera", typeof(Camera));
        LoadingScene.Hook();   // LoadingGlobal (kept across scenes); builds the Loading scene when it loads

        GameObject root = Child(canvas.transform, "GameStartUp", true);
        Child<Image>(root.transform, "SetVersion", true).gameObject.AddComponent<Text>();

        GameObject login = Child(root.transform, "LoginObj", false);
        GameObject slider = Child(root.transform, "SliderObj", false);
        slider.AddComponent<Image>();
        GameObject tip = Child(root.transform, "TipPanel", false);

        GameStartUp s = root.AddComponent<GameStartUp>();
        s.HnitMsg = Child<Text>(root.transform, "HnitMsg", true);
        s.BanHao = Child<Text>(root.transform, "BanHao", true);
        s.Cur_msg = Child<Text>(root.transform, "Cur_msg", true);
        s.warnMsgText = Child<Text>(root.transform, "warnMsgText", false);
        s.CenterGroup = Child(root.transform, "CenterGroup", true);
        s.LoginObj = login;
        s.TipLogin = Child<Text>(login.transform, "TipLogin", true);
        s.WXLogin = Child<Button>(login.transform, "WXLogin", true);
        s.GuestBtn = Child<Button>(login.transform, "GuestBtn", true);
        s.GuestBtn.onClick.AddListener(s.StartLoginCommon);
        s.WXLogin.onClick.AddListener(() => SDKManager.m_instance.WxLogin());
        s.NickNameInput = Child<InputField>(login.transform, "NickNameInput", true);
        s.forceServerInput = Child<InputField>(login.transform, "forceServerInput", true);
        s.ToggleGuide = Child<Toggle>(login.transform, "ToggleGuide", true);
        s.SliderObj = slider;
        s.Hint = Child<Text>(slider.transform, "Hint", true);
        s.TipPanel = tip.transform;
        s.TipTitle = Child<Text>(tip.transform, "TipTitle", true);
        s.TipTip = Child<Text>(tip.transform, "TipTip", true);
        s.TipOk = Child<Button>(tip.transform, "TipOk", true);
        s.TipCancel = Child<Button>(tip.transform, "TipCancel", true);
        s.TipLink = Child<Button>(tip.transform, "TipLink", false);
        return s;
    }

    static GameObject Child(Transform parent, string name, bool active)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        go.SetActive(active);
        return go;
    }

    static T Child<T>(Transform parent, string name, bool active) where T : Component
    {
        return Child(parent, name, active).AddComponent<T>();
    }
}

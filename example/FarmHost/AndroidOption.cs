using System;
using System.Collections.Generic;
using System.IO;
using LuaFramework;
using StandIn;
using UnityEngine;

/// <summary>
/// --android: runs as an Android device against the stand-in update server, which serves a folder as the
/// server's current version. Further options: --result N (1), --version N (1), --content DIR (Assets/StreamingAssets),
/// --drop N (that many update requests get no answer), --tap-ok (the user taps OK on every tip shown).
/// The tip panel's text is printed when it shows.
/// </summary>
public static class AndroidOption
{
    public static UpdateServer Take(List<string> args, string assets)
    {
        if (!args.Remove("--android"))
        {
            return null;
        }
        Application.platform = RuntimePlatform.Android;
        UpdateServer server = new UpdateServer(Path.GetFullPath(Value(args, "--content", Path.Combine(assets, "StreamingAssets"))));
        server.result = long.Parse(Value(args, "--result", "1"));
        server.version = long.Parse(Value(args, "--version", "1"));
        server.drop = int.Parse(Value(args, "--drop", "0"));
        TipWatch.tapOk = args.Remove("--tap-ok");
        Environment.SetEnvironmentVariable("FARM_HOST_MAP", "login.farm.example=127.0.0.1:" + server.Port + ",log.farm.example=127.0.0.1:" + server.Port);
        new GameObject("TipWatch").AddComponent<TipWatch>();
        Console.WriteLine("android, update server on port " + server.Port + ": result " + server.result + ", version " + server.version + ", content " + server.folder);
        return server;
    }

    static string Value(List<string> args, string name, string fallback)
    {
        int at = args.IndexOf(name);
        if (at < 0 || at + 1 >= args.Count)
        {
            return fallback;
        }
        string value = args[at + 1];
        args.RemoveRange(at, 2);
        return value;
    }

    class TipWatch : MonoBehaviour
    {
        public static bool tapOk;
        bool shown;

        void Update()
        {
            GameStartUp s = GameStartUp.Instance;
            bool now = s != null && s.TipPanel.gameObject.activeSelf;
            if (now && !shown)
            {
                Console.WriteLine("tip shown at " + Time.time.ToString("0.0") + " s: " + s.TipTip.text + (tapOk ? "  -> OK" : ""));
                if (tapOk)
                {
                    s.TipOk.onClick.Invoke();
                    now = false;
                }
            }
            shown = now;
        }
    }
}

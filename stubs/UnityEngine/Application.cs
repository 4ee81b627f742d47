// Stand-in for Unity's Application, Screen, SleepTimeout, PlayerPrefs, Resources, TextAsset and
// Texture (engine not available here). Paths and platform are set by the host.
// PlayerPrefs live in PlayerPrefs.json under persistentDataPath; Resources read dataPath/Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } =
            OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static string version { get; set; } = "1.0";
        public static string dataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "FarmPersistentData");
        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }

        // The host decides what a quit means; it reads this flag.
        public static bool quitRequested { get; set; }
        public static string lastOpenedURL { get; set; }

        /// <summary>
        /// In this stub Quit only sets quitRequested and nothing stops, while Unity's player closes
        /// the application.
        /// </summary>
        public static void Quit() { quitRequested = true; }
        /// <summary>
        /// This stub opens nothing and only keeps the URL in lastOpenedURL, where Unity passes it
        /// to the system to open.
        /// </summary>
        public static void OpenURL(string url) { lastOpenedURL = url; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 in this stub, so width, height and safeArea never follow the real
        /// window or device as they do in Unity.
        /// </summary>
        public static int width { get; } = 1280;
        public static int height { get; } = 720;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static Rect safeArea
        {
            get { return new Rect(0, 0, width, height); }
        }
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        // Reads the file again whenever persistentDataPath has changed.
        static Dictionary<string, string> Values()
        {
            if (values == null || loadedFrom != Application.persistentDataPath)
            {
                loadedFrom = Application.persistentDataPath;
                values = File.Exists(FilePath)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                    : new Dictionary<string, string>();
            }
            return values;
        }

        static string Get(string key, string kind)
        {
            return Values().TryGetValue(key, out string v) && v.StartsWith(kind) ? v.Substring(kind.Length) : null;
        }

        // Written through at once, so nothing is lost when the process just ends.
        static void Set(string key, string kind, string value)
        {
            Values()[key] = kind + value;
            Save();
        }

        public static string GetString(string key, string defaultValue = "") { return Get(key, "s:") ?? defaultValue; }
        public static int GetInt(string key, int defaultValue = 0) { string v = Get(key, "i:"); return v == null ? defaultValue : int.Parse(v); }
        public static void SetString(string key, string value) { Set(key, "s:", value); }
        public static void SetInt(string key, int value) { Set(key, "i:", value.ToString()); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values()));
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_bytes;
        public TextAsset(byte[] bytes) { m_bytes = bytes; }
        public string text { get { return Encoding.UTF8.GetString(m_bytes); } }
    }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public static class Resources
    {
        static readonly string[] textExtensions = { ".txt", ".bytes", ".json" };

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        // dataPath/Resources/<path>.txt|.bytes|.json as a TextAsset, <path>.png as a Texture; else null.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string basePath = Path.Combine(Application.dataPath, "Resources", path);
            Object asset = null;
            foreach (string ext in textExtensions)
                if (asset == null && File.Exists(basePath + ext)) asset = new TextAsset(File.ReadAllBytes(basePath + ext));
            if (asset == null && File.Exists(basePath + ".png"))
            {
                byte[] png = File.ReadAllBytes(basePath + ".png");
                asset = new Texture { width = BigEndian(png, 16), height = BigEndian(png, 20) };
            }
            if (asset == null || !systemTypeInstance.IsInstanceOfType(asset)) return null;
            asset.name = Path.GetFileName(path);
            return asset;
        }

        // The PNG header's width (at 16) and height (at 20); also used by AssetBundle.
        internal static int BigEndian(byte[] b, int at)
        {
            return b.Length < at + 4 ? 0 : (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
        }

        /// <summary>
        /// In this stub nothing is freed and the returned operation is already done, while Unity
        /// unloads unused assets over later frames.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true, progress = 1 }; }
    }
}

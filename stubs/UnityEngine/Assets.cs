// Stand-in for Unity's asset types (engine not available here): AssetBundle (a bundle file is a zip of its assets), AssetBundleManifest, Texture2D (blank pixels, real PNG output), RenderTexture, Sprite, SpriteAtlas, Material, Shader, AudioClip, SpriteRenderer, MeshRenderer, TextureFormat.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    // A zip of assets; an entry's extension decides what it loads as: .png Texture2D/Sprite, .prefab a GameObject prefab,
    // .mat Material, .wav/.ogg/.mp3 AudioClip, .spriteatlas SpriteAtlas (sprite names, one a line), an entry named
    // AssetBundleManifest the manifest, anything else (.txt, .bytes) TextAsset. Names match case-insensitively, with or without extension or folder.
    public class AssetBundle : Object
    {
        Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
        readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        // Null when the file is missing or not a bundle.
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            AssetBundle bundle = LoadFromMemory(File.ReadAllBytes(path));
            if (bundle != null) bundle.name = Path.GetFileName(path);
            return bundle;
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            AssetBundle bundle = new AssetBundle();
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        MemoryStream data = new MemoryStream();
                        using (Stream s = e.Open()) s.CopyTo(data);
                        bundle.entries[e.FullName] = data.ToArray();
                    }
                }
            }
            catch (InvalidDataException)
            {
                Debug.LogError("Failed to read data for the AssetBundle");
                return null;
            }
            return bundle;
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        // The first entry of that name whose asset is of the type (any type when null); null if none.
        public Object LoadAsset(string name, Type type)
        {
            if (entries == null || name == null) return null;
            if (type == null) type = typeof(Object);
            string n = name.ToLowerInvariant();
            foreach (KeyValuePair<string, byte[]> e in entries)
            {
                string full = e.Key.ToLowerInvariant(), file = Path.GetFileName(full);
                if (n != full && n != file && n != Path.ChangeExtension(full, null) && n != Path.GetFileNameWithoutExtension(file)) continue;
                string key = e.Key + (type == typeof(Sprite) ? "|sprite" : "");
                Object asset;
                if (!loaded.TryGetValue(key, out asset))
                {
                    asset = Make(e.Key, e.Value, type == typeof(Sprite));
                    loaded[key] = asset;
                }
                if (type.IsInstanceOfType(asset)) return asset;
            }
            return null;
        }

        static Object Make(string entry, byte[] data, bool sprite)
        {
            string name = Path.GetFileNameWithoutExtension(entry);
            Object asset;
            if (name.Equals("AssetBundleManifest", StringComparison.OrdinalIgnoreCase))
                asset = new AssetBundleManifest(Encoding.UTF8.GetString(data));
            else switch (Path.GetExtension(entry).ToLowerInvariant())
            {
                case ".png":
                    Texture2D tex = new Texture2D(Resources.BigEndian(data, 16), Resources.BigEndian(data, 20), TextureFormat.RGB24, false) { name = name };
                    asset = sprite ? new Sprite { texture = tex } : (Object)tex;
                    break;
                case ".prefab":
                    // A prefab is not part of the scene; Instantiate copies it into the scene.
                    GameObject go = new GameObject(name, typeof(RectTransform));
                    EngineLoop.objects.Remove(go);
                    asset = go;
                    break;
                case ".mat":
                    asset = new Material();
                    break;
                case ".wav":
                case ".ogg":
                case ".mp3":
                    asset = new AudioClip();
                    break;
                case ".spriteatlas":
                    asset = new U2D.SpriteAtlas(Encoding.UTF8.GetString(data));
                    break;
                default:
                    asset = new TextAsset(data);
                    break;
            }
            asset.name = name;
            return asset;
        }

        // The bundle goes; with true the assets loaded from it are destroyed too, otherwise they stay usable.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object asset in loaded.Values) EngineLoop.DestroyNow(asset);
            loaded.Clear();
            entries = null;
            EngineLoop.DestroyNow(this);
        }
    }

    // Read from the manifest bundle's text entry: one line a bundle, "name: dep1, dep2". A bundle has a variant
    // when its name, without a trailing ".unity3d", still has a dot ("ui.hd" or "ui.hd.unity3d": variant "hd").
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> deps = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        internal AssetBundleManifest(string text)
        {
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0) continue;
                int colon = line.IndexOf(':');
                string list = colon < 0 ? "" : line.Substring(colon + 1);
                deps[colon < 0 ? line : line.Substring(0, colon).Trim()] = list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            }
        }

        // Direct and indirect dependencies, each once.
        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> all = new List<string>();
            Collect(assetBundleName, assetBundleName, all);
            return all.ToArray();
        }

        void Collect(string root, string name, List<string> all)
        {
            string[] direct;
            if (!deps.TryGetValue(name, out direct)) return;
            foreach (string d in direct)
            {
                if (d.Equals(root, StringComparison.OrdinalIgnoreCase) || all.Exists(x => x.Equals(d, StringComparison.OrdinalIgnoreCase))) continue;
                all.Add(d);
                Collect(root, d, all);
            }
        }

        public string[] GetAllAssetBundlesWithVariant()
        {
            List<string> result = new List<string>();
            foreach (string name in deps.Keys)
            {
                string baseName = name.EndsWith(".unity3d", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 8) : name;
                if (baseName.Contains('.')) result.Add(name);
            }
            return result.ToArray();
        }
    }

    public enum TextureFormat { RGB24 = 3 }

    // Nothing is drawn, so pixels are blank; EncodeToPNG gives a real PNG of the texture's size.
    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public void Apply()
        {
        }

        // 8-bit RGB, every pixel black.
        public byte[] EncodeToPNG()
        {
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
                z.Write(new byte[height * (1 + width * 3)]);   // each row: filter byte 0, then zero pixels
            byte[] header = new byte[13];
            WriteInt(header, 0, width);
            WriteInt(header, 4, height);
            header[8] = 8;   // bit depth
            header[9] = 2;   // colour type RGB
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            byte[] typed = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type, 0, 4, typed, 0);
            data.CopyTo(typed, 4);
            byte[] length = new byte[4], crc = new byte[4];
            WriteInt(length, 0, data.Length);
            WriteInt(crc, 0, (int)Crc32(typed));
            png.Write(length);
            png.Write(typed);
            png.Write(crc);
        }

        static uint Crc32(byte[] bytes)
        {
            uint c = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                c ^= b;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return ~c;
        }

        static void WriteInt(byte[] to, int at, int value)
        {
            to[at] = (byte)(value >> 24);
            to[at + 1] = (byte)(value >> 16);
            to[at + 2] = (byte)(value >> 8);
            to[at + 3] = (byte)value;
        }
    }

    public class RenderTexture : Texture
    {
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; internal set; }
    }

    public class Material : Object
    {
    }

    public sealed class Shader : Object
    {
    }

    public sealed class AudioClip : Object
    {
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }
}

namespace UnityEngine.U2D
{
    // Sprite names, one a line; GetSprite gives a sprite of a listed name, null for any other.
    public class SpriteAtlas : Object
    {
        readonly List<string> names = new List<string>();

        internal SpriteAtlas(string text)
        {
            foreach (string line in text.Split('\n'))
                if (line.Trim().Length > 0) names.Add(line.Trim());
        }

        public Sprite GetSprite(string name)
        {
            return names.Contains(name) ? new Sprite { name = name } : null;
        }
    }
}

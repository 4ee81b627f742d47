/*
 * Loads Unity AssetBundles, and assets from them, for C# and Lua callers, caching each opened
 * bundle by its lower-case .unity3d name. Initialize reads the AssetBundleManifest first.
 * LoadAssetBundle then opens a bundle from the persistent data path or StreamingAssets and pulls
 * in its manifest dependencies, and every LoadAsset variant goes through it. Many helpers load a
 * sprite or material from a named bundle and assign it to whatever Image, SpriteRenderer or
 * MeshRenderer is on a transform. A static ResMap, rebuilt in Awake from a text resource, maps
 * bundle names to a path and file patterns.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using System;
using System.Linq;
using System.IO;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;
using UnityEngine.UI;

namespace LuaFramework
{
    /// <summary>
    /// One ResMap entry: Path and Patterns come from the second and third |-separated fields of a
    /// line.
    /// </summary>
    public class ResConfig
    {
        public string Path;
        public string[] Patterns;
    }

    public class ResourceManager : Manager
    {
        /// <summary>
        /// Assigned in Awake; the last instance to wake wins.
        /// </summary>
        public static ResourceManager Instance;

        private AssetBundleManifest manifest;
        private AssetBundle shared;
        private AssetBundle assetbundle;
        /// <summary>
        /// Open bundles, keyed by lower-case name ending in .unity3d. Initialize creates this, so
        /// LoadAssetBundle needs Initialize to have run in bundle mode.
        /// </summary>
        private Dictionary<string, AssetBundle> bundles;


        /// <summary>
        /// Variant names in priority order for RemapVariantName; earlier entries win.
        /// </summary>
        private string[] m_Variants = new string[] { };
        private Shader[] m_AllShaders;
        private static bool activeBundleMode = true;
        public static bool ActiveBundleMode
        {
            set
            {
                activeBundleMode = value;
            }
            get
            {
                return activeBundleMode;
            }
        }

        public static readonly Dictionary<string, ResConfig> ResMap = new Dictionary<string, ResConfig>();

        public static void InitStatic()
        {
            // Each line reads name|path|patterns. A CRLF ending splits into an empty piece, which
            // the filter drops.
            var lines = Resources.Load<TextAsset>("assetbundle")
                .text.Split(new[] { '\r', '\n' }).Where(s => !string.IsNullOrEmpty(s));
            ResMap.Clear();
            foreach (var line in lines)
            {
                var arr = line.Split('|');
                // Example: "UI|Assets/UI|*.prefab,*.png" becomes key "ui.unity3d" with Path
                // "Assets/UI" and two patterns. A line with fewer than three fields throws, and so
                // does a duplicate key, because Add rejects it.
                ResMap.Add(arr[0].ToLower() + ".unity3d", new ResConfig { Path = arr[1], Patterns = arr[2].Split(',').ToArray() });
            }
        }

        /// <summary>
        /// Registers this instance as Instance and rebuilds ResMap.
        /// </summary>
        void Awake()
        {
            Instance = this;
            InitStatic();
        }

        /// <summary>
        /// 初始化加载第三方资源
        /// </summary>
        public void Initialize()
        {
            // Outside bundle mode nothing is set up, and bundles stays null.
            if (!ActiveBundleMode)
                return;

            byte[] stream = null;
            string uri = string.Empty;

            bundles = new Dictionary<string, AssetBundle>();
            // The manifest bundle is the file named StreamingAssets. A copy under Util.DataPath
            // takes precedence over the one shipped in StreamingAssets.
            uri = Util.DataPath + "StreamingAssets";
            if (!File.Exists(uri))
            {
                uri = Application.streamingAssetsPath + "/StreamingAssets";
                assetbundle = AssetBundle.LoadFromFile(uri);
            }
            else
            {
                stream = File.ReadAllBytes(uri);
                assetbundle = AssetBundle.LoadFromMemory(stream);
            }
            manifest = (AssetBundleManifest)assetbundle.LoadAsset("AssetBundleManifest");
            // Unload(false) frees the bundle but keeps the loaded manifest object usable.
            assetbundle.Unload(false);
        }

        public void UnLoadAssetbundle(string _abname, bool _isload = false)
        {
            // The name is normalized as in LoadAssetBundle, so "UI" and "ui.unity3d" hit the same
            // entry. Passing true also destroys assets already loaded from the bundle, and an
            // unknown name does nothing.
            _abname = _abname.ToLower();
            if (!_abname.EndsWith(".unity3d"))
            {
                _abname += ".unity3d";
            }
            if (bundles.ContainsKey(_abname))
            {
                bundles[_abname].Unload(_isload);
                bundles.Remove(_abname);
            }
        }

        /// <summary>
        /// Reloads the manifest the same way Initialize does and keeps already-open bundles. It
        /// empties the atlas sprite cache so sprites are fetched again.
        /// </summary>
        public void ResetAssetbundle()
        {
            byte[] stream = null;
            string uri = string.Empty;
            assetbundle = null;
            manifest = null;
            uri = Util.DataPath + "StreamingAssets";
            if (!File.Exists(uri))
            {
                uri = Application.streamingAssetsPath + "/StreamingAssets";
                assetbundle = AssetBundle.LoadFromFile(uri);
            }
            else
            {
                stream = File.ReadAllBytes(uri);
                assetbundle = AssetBundle.LoadFromMemory(stream);
            }
            manifest = (AssetBundleManifest)assetbundle.LoadAsset("AssetBundleManifest");
            m_AtlasSpriteDic.Clear();
            assetbundle.Unload(false);
        }

        public string[] GetAssetBundleDependencies(string assetbundleName)
        {
            // GetAllDependencies returns both direct and indirect dependencies.
            return manifest.GetAllDependencies(assetbundleName);
        }

        public UnityEngine.Object LoadAsset(string abname, string assetname, object _type)
        {
            abname = abname.ToLower();
            // _type may be a Type or a type name. Type.GetType resolves a bare name only for
            // mscorlib or the calling assembly, so Unity types need an assembly-qualified name.
            // Any other value leaves type null.
            Type type = null;
            if (_type is Type)
            {
                type = (Type)_type;
            }
            else if (_type is string)
            {
                type = Type.GetType((string)_type);
            }

            UnityEngine.Object asset = null;
            AssetBundle bundle = LoadAssetBundle(abname);
            // abname以.unity3d结尾
            string[] strList = assetname.Split('/');
            // Only the last path segment is the asset name, e.g. "ui/icons/coin" loads "coin";
            // a trailing slash gives an empty name and a null result, as does a bundle that fails to load.
            string name = strList[strList.Length - 1];
            if (bundle != null && name != null && name != "")
            {
                asset = bundle.LoadAsset(name, type);
            }
            return asset;
        }

        public T LoadAsset<T>(string abname, string assetname) where T : UnityEngine.Object
        {
            // Casting null succeeds, so a missing asset comes back as null.
            Type type = typeof(T);
            return (T)LoadAsset(abname, assetname, type);
        }

        public void LoadAssetInAB(string abName, string assetName, string type, LuaFunction func)
        {
            // 总要找到一个assets
            if (func != null)
            {
                // An unrecognised type string returns without calling func.
                switch (type)
                {
                    case "Sprite":
                        func.Call(LoadAsset<Sprite>(abName, assetName));
                        break;
                    case "Texture":
                        func.Call(LoadAsset<Texture>(abName, assetName));
                        break;
                    case "AudioClip":
                        func.Call(LoadAsset<AudioClip>(abName, assetName));
                        break;
                    case "Material":
                        func.Call(LoadAsset<Material>(abName, assetName));
                        break;
                    case "TextAsset":
                        // "\r\n" is listed first, so a CRLF pair splits once: "a\r\nb" gives ["a",
                        // "b"]. Empty lines are kept. The TextAsset must exist, or .text throws.
                        string[] lines = LoadAsset<TextAsset>(abName, assetName).text.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
                        // LuaFunction的Call()方法的参数一定要满足class[]
                        func.Call(lines);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 载入预设体
        /// </summary>
        public void LoadPrefab(string abName, string[] assetNames, LuaFunction func)
        {
            abName = abName.ToLower();
            List<UnityEngine.Object> result = new List<UnityEngine.Object>();
            for (int i = 0; i < assetNames.Length; i++)
            {
                // Missing assets are skipped, so the array passed to Lua can be shorter than
                // assetNames, and its indices may not line up with them.
                UnityEngine.Object go = LoadAsset<UnityEngine.Object>(abName, assetNames[i]);
                if (go != null)
                {
                    result.Add(go);
                }
            }
            if (func != null)
            {
                // Call<object> passes the whole array as a single argument.
                func.Call<object>(result.ToArray());
            }
        }

        /// <summary>
        /// 载入场景
        /// </summary>
        public void LoadScene(string abName, string sceneName, LuaFunction func = null)
        {
            abName = abName.ToLower();
            // The scene's bundle must be open before SceneManager can find the scene by name.
            LoadAssetBundle(abName);
            // sceneName and func are stored with LoadingGlobal before the switch to the Loading
            // scene.
            LoadingGlobal.Instance.loadScene(sceneName, func);
            SceneManager.LoadScene("Loading");
        }

        public void LoadSceneSync(string abName, string sceneName)
        {
            abName = abName.ToLower();
            LoadAssetBundle(abName);
            // Loads the scene directly, with no Loading scene and no callback.
            SceneManager.LoadScene(sceneName);
        }

        /// <summary>
        /// 载入AssetBundle
        /// </summary>
        public AssetBundle LoadAssetBundle(string abname)
        {
            // Example: "UI" and "ui.unity3d" both become the key "ui.unity3d".
            abname = abname.ToLower();
            if (!abname.EndsWith(".unity3d"))
            {
                abname += ".unity3d";
            }

            AssetBundle bundle = null;
            if (!bundles.ContainsKey(abname))
            {
                string uri = Util.DataPath + abname;
                // A copy under Util.DataPath is preferred; otherwise the one in StreamingAssets is
                // used.
                if (!File.Exists(uri))
                {
                    uri = Application.streamingAssetsPath + "/" + abname;
                }
                Util.LogWarning("LoadFile::>> " + uri);
                bundle = AssetBundle.LoadFromFile(uri);
                // A failed load is not cached, so null is returned and the next call tries the
                // file again.
                if (bundle != null)
                {
                    bundles.Add(abname, bundle);
                }
                // Dependencies load once the bundle is cached; each is cached, so a shared
                // dependency, or two bundles that depend on each other, load only once.
                LoadDependencies(abname);
            }
            else
            {
                bundles.TryGetValue(abname, out bundle);
            }
            return bundle;
        }

        private void LoadDependencies(string name)
        {
            // With no manifest, before Initialize or after OnDestroy, dependencies are not loaded.
            if (manifest == null)
            {
                return;
            }
            // Get dependecies from the AssetBundleManifest object..
            string[] dependecies = GetAssetBundleDependencies(name);
            if (dependecies.Length == 0) return;

            // Names are first mapped to their chosen variants, then each is opened through
            // LoadAssetBundle, which reuses bundles already cached.
            for (int i = 0; i < dependecies.Length; i++)
                dependecies[i] = RemapVariantName(dependecies[i]);

            // Record and load all dependencies.
            for (int i = 0; i < dependecies.Length; i++)
                LoadAssetBundle(dependecies[i]);
        }

        private string RemapVariantName(string assetBundleName)
        {
            // A name that has no variant in the manifest is returned as it is.
            string[] bundlesWithVariant = manifest.GetAllAssetBundlesWithVariant();

            // If the asset bundle doesn't have variant, simply return.
            if (System.Array.IndexOf(bundlesWithVariant, assetBundleName) < 0)
                return assetBundleName;

            string[] split = assetBundleName.Split('.');

            // A lower index in m_Variants is better. Example: for "ui.sd", with bundles "ui.hd"
            // and "ui.sd" and m_Variants ["hd", "sd"], "ui.hd" has index 0 and is chosen. With
            // m_Variants empty as initialized, nothing matches and the name is returned unchanged.
            int bestFit = int.MaxValue;
            int bestFitIndex = -1;
            // Loop all the assetBundles with variant to find the best fit variant assetBundle.
            for (int i = 0; i < bundlesWithVariant.Length; i++)
            {
                string[] curSplit = bundlesWithVariant[i].Split('.');
                // Only bundles that share the part before the first dot are candidates.
                if (curSplit[0] != split[0])
                    continue;

                int found = System.Array.IndexOf(m_Variants, curSplit[1]);

                if (found != -1 && found < bestFit)
                {
                    bestFit = found;
                    bestFitIndex = i;
                }
            }

            if (bestFitIndex != -1)
            {
                return bundlesWithVariant[bestFitIndex];
            }
            else
            {
                return assetBundleName;
            }
        }

        void OnDestroy()
        {
            if (shared != null) shared.Unload(true);
            // Drops the manifest reference and the atlas sprite cache.
            if (manifest != null)
            {
                manifest = null;
            }
            if (m_AtlasSpriteDic.Count > 0)
            {
                m_AtlasSpriteDic.Clear();
            }
        }

        /// <summary>
        /// Loaded once, as asset ChangeGray from bundle materials, and shared by every Image passed
        /// in. It stays null and is retried on the next call if loading fails.
        /// </summary>
        private Material GrayMaterial = null;
        //将Image变为黑白
        public void SetGrayMaterial(Transform go)
        {
            if (GrayMaterial == null)
                GrayMaterial = LoadAsset<Material>("materials", "ChangeGray");
            // The transform must have an Image component.
            go.GetComponent<UnityEngine.UI.Image>().material = GrayMaterial;
        }

        public void SetMaterial(Transform go, string assetName, string materialName)
        {
            // assetName is used as the bundle name and materialName as the asset, loaded again on
            // every call. Each renderer kind present on go gets the same material.
            Material GrayMaterial = LoadAsset<Material>(assetName, materialName);
            if (go.GetComponent<UnityEngine.UI.Image>() != null)
            {
                go.GetComponent<UnityEngine.UI.Image>().material = GrayMaterial;
            }
            if (go.GetComponent<SpriteRenderer>() != null)
            {
                go.GetComponent<SpriteRenderer>().material = GrayMaterial;
            }
            if (go.GetComponent<MeshRenderer>() != null)
            {
                go.GetComponent<MeshRenderer>().material = GrayMaterial;
            }
        }

        //新手引导截图
        public void SetCameraTexture()
        {
            // All three camera objects must exist. The as cast yields null for a resource that is
            // not a RenderTexture, which clears the camera's target so it renders to the screen.
            GameObject.Find("AnimalCamera").GetComponent<Camera>().targetTexture = Resources.Load<Texture>("Animal/Animal") as RenderTexture;
            GameObject.Find("PetFightCamera").GetComponent<Camera>().targetTexture = Resources.Load<Texture>("Animal/PetFight") as RenderTexture;
            GameObject.Find("PetShowCamera/CameraRotateCtrl/GameObject/PetCamera").GetComponent<Camera>().targetTexture = Resources.Load<Texture>("Animal/PetShow") as RenderTexture;
        }

        //宠物
        public void SetAnimalRawImage(Transform go, string rawImageName)
        {
            // Loads from Resources/Animal, not from a bundle; go must have a RawImage.
            Texture tex = Resources.Load<Texture>("Animal/" + rawImageName);
            go.GetComponent<RawImage>().texture = tex;
        }

        public void SetButtonImageSprite(Transform go, string imageName)
        {
            // This method and the next three follow one pattern: load the sprite from a fixed
            // bundle (or from the given atlas in ChangeSprite) and set it on an Image and/or a
            // SpriteRenderer. A missing sprite is assigned as null.
            Sprite sp = LoadAsset<Sprite>("common_asset", imageName);
            if (go.GetComponent<Image>() != null)
            {
                go.GetComponent<Image>().sprite = sp;
            }
            if (go.GetComponent<SpriteRenderer>() != null)
            {
                go.GetComponent<SpriteRenderer>().sprite = sp;
            }
        }

        public void SetRechargeImageSprite(Transform go, string imageName)
        {
            Sprite sp = LoadAsset<Sprite>("paysysteam_atlas", imageName);
            if (go.GetComponent<Image>() != null)
            {
                go.GetComponent<Image>().sprite = sp;
            }
            if (go.GetComponent<SpriteRenderer>() != null)
            {
                go.GetComponent<SpriteRenderer>().sprite = sp;
            }
        }

        public void ChangeLockBtnSprite(Transform go, string imageName)
        {
            Sprite sp = LoadAsset<Sprite>("unlock_atlas", imageName);
            if (go.GetComponent<Image>() != null)
            {
                go.GetComponent<Image>().sprite = sp;
            }
            if (go.GetComponent<SpriteRenderer>() != null)
            {
                go.GetComponent<SpriteRenderer>().sprite = sp;
            }
        }

        public void ChangeFamilySprite(Transform go, string imageName)
        {
            Sprite sp = LoadAsset<Sprite>("family_atlas", imageName);
            if (go.GetComponent<Image>() != null)
            {
                go.GetComponent<Image>().sprite = sp;
            }
            if (go.GetComponent<SpriteRenderer>() != null)
            {
                go.GetComponent<SpriteRenderer>().sprite = sp;
            }
        }

        public void ChangeSprite(Transform go, string atlas, string imageName)
        {
            Sprite sp = LoadAsset<Sprite>(atlas, imageName);
            if (go.GetComponent<Image>() != null)
            {
                go.GetComponent<Image>().sprite = sp;
            }
            if (go.GetComponent<SpriteRenderer>() != null)
            {
                go.GetComponent<SpriteRenderer>().sprite = sp;
            }
        }

        #region 全局的获取大图中的小图
        /// <summary>
        /// Keyed by atlas + "_" + imageName; cleared by ResetAssetbundle and OnDestroy.
        /// </summary>
        private Dictionary<string, Sprite> m_AtlasSpriteDic = new Dictionary<string, Sprite>();
        public void ChangeAtlasSprite(Transform go, string atlas, string imageName)
        {
            if (!m_AtlasSpriteDic.ContainsKey(atlas + "_" + imageName))
            {
                // 2d商店里面有一个spriteAtlas单独放在一个路径下，所以需要重定向。采用|的形式来解决spriteAtlas没有放在和自己名字相同的abName路径下的情况
                string atlasName = atlas;
                string abName = atlas;
                // With "|", the part before it is the bundle passed to LoadAsset and the part
                // after it is the SpriteAtlas asset name, so "shop|shop_atlas" loads asset
                // shop_atlas from bundle shop.unity3d. Without "|", both come from the atlas
                // string.
                if (atlas.IndexOf("|") >= 0)
                {
                    string[] strList = atlas.Split('|');
                    atlasName = strList[0];
                    abName = strList[1];
                }

                SpriteAtlas atlasObj = LoadAsset<SpriteAtlas>(atlasName, abName);
                // The atlas must load, or GetSprite throws; a sprite missing from the atlas is
                // cached as null.
                m_AtlasSpriteDic.Add(atlas + "_" + imageName, atlasObj.GetSprite(imageName));
            }

            // Only a SpriteRenderer is updated, so go must have one.
            go.GetComponent<SpriteRenderer>().sprite = m_AtlasSpriteDic[atlas + "_" + imageName];
        }
        #endregion

        Texture2D m_Tex;
        string texname = "";//这是自定义的图片名字
        #region Edit()方法
        private void LoadFromFile(string path)
        {
            // path is relative to a Resources folder; m_Tex becomes null when the asset is missing
            // or is not a Texture2D.
            m_Tex = Resources.Load(path, typeof(Texture2D)) as Texture2D;
        }

        private byte[] ReadPNG(string path)//将图片转成2进制
        {
            // Reads the whole file into one byte array with a single Read call.
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            fileStream.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, (int)fileStream.Length);
            fileStream.Close();
            fileStream.Dispose();
            fileStream = null;
            return bytes;
        }

        #endregion

        public void LoadShaders()
        {
        }
    }
}

/*
 * Tests ResourceManager and PanelManager against zip files in the data folder that serve as asset
 * bundles. xUnit builds a new instance for each test, so each test runs Managers: it resets the
 * engine, runs the program to its login screen, writes the dependency manifest and initialises the
 * ResourceManager. The constructor then writes one bundle for each manifest name, plus a things
 * bundle with one asset of each type. Results go to a Lua function rec, which stores each call's
 * arguments so Got can read them back by call number. Bundle loads are counted in the log text
 * that LuaRun.Errors returns around an action.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;
using Xunit;

namespace Farm.Tests
{
    /// <summary>ResourceManager and PanelManager on a GameObject, with bundles written into the data folder.</summary>
    public class AssetTests : IDisposable
    {
        /// <summary>
        /// Each line is "bundle: dependencies". ping and pong depend on each other, and ui.sd and
        /// ui.hd are the two variants the variant test picks between for vmain.
        /// </summary>
        internal const string Manifest = "things.unity3d:\nmain.unity3d: mid.unity3d, base.unity3d\nmid.unity3d: base.unity3d\n" +
            "base.unity3d:\nvmain.unity3d: ui.sd.unity3d\nui.sd.unity3d:\nui.hd.unity3d:\nping.unity3d: pong.unity3d\npong.unity3d: ping.unity3d\n";
        readonly LuaState lua = LuaRun.State();
        readonly ResourceManager res;
        readonly LuaFunction rec;

        public AssetTests()
        {
            res = Managers(Manifest);
            // An 8 by 4 PNG, a text with three kinds of line end, and empty entries whose file
            // extensions give the other asset types.
            Bundle("things.unity3d", ("icon.png", new Texture2D(8, 4, TextureFormat.RGB24, false).EncodeToPNG()),
                ("notes.txt", Txt("a\r\nb\rc\n\nd")), ("click.wav", Txt("")), ("shiny.mat", Txt("")), ("hero.prefab", Txt("")));
            // Every other manifest bundle holds one text asset named after the bundle, so a load
            // can be checked by its text (base gives "base").
            foreach (string b in new[] { "main", "mid", "base", "vmain", "ui.sd", "ui.hd", "ping", "pong" })
                Bundle(b + ".unity3d", (b + ".txt", Txt(b)));
            // table.pack records n, so got also unpacks trailing nil arguments; got returns
            // nothing for a call number that never came.
            lua.DoString("calls = {} function rec(...) calls[#calls + 1] = table.pack(...) end\n" +
                "function got(i) local c = calls[i] if c then return table.unpack(c, 1, c.n) end end");
            rec = lua.GetFunction("rec");
        }

        public void Dispose()
        {
            lua.Dispose();
        }

        // The program started to its login screen, then this manifest bundle in the data folder, loaded again
        // by the ResourceManager the program registered.
        internal static ResourceManager Managers(string manifest)
        {
            TestEngine.Fresh();
            GameRun.ToLogin();
            Bundle("StreamingAssets", ("AssetBundleManifest", Txt(manifest)));
            ResourceManager res = AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");
            res.Initialize();
            return res;
        }

        internal static void Bundle(string file, params (string name, byte[] data)[] entries)
        {
            Directory.CreateDirectory(Util.DataPath);
            // ZipFile.Open in Create mode fails on an existing file, so the file from an earlier
            // test is removed first; File.Delete does nothing when there is none.
            File.Delete(Util.DataPath + file);
            using (ZipArchive zip = ZipFile.Open(Util.DataPath + file, ZipArchiveMode.Create))
                foreach (var e in entries)
                    using (Stream s = zip.CreateEntry(e.name).Open()) s.Write(e.data);
        }

        static byte[] Txt(string s)
        {
            return Encoding.UTF8.GetBytes(s);
        }

        // The arguments of that call of rec, null when there was none.
        object[] Got(int call)
        {
            // For a call that never came, got returns no values and Call gives an empty array,
            // which becomes null.
            object[] args = lua.GetFunction("got").Call(new object[] { call });
            return args.Length == 0 ? null : args;
        }

        // How often the log says the bundle file was loaded.
        static int Loads(string log, string bundle)
        {
            // TrimEnd drops a trailing "\r", and the "/" before the name keeps "main" from also
            // matching lines for vmain.unity3d.
            return log.Split('\n').Count(l => l.Contains("LoadFile::>> ") && l.TrimEnd().EndsWith("/" + bundle + ".unity3d"));
        }

        [Fact]
        public void LoadAssetInAB_GivesEachTypeToTheCallback()
        {
            // The five loads become calls 1 to 5 in this order. "Things" differs in case from
            // things.unity3d, and the AudioClip is asked for as "sfx/click" but comes back named
            // click.
            foreach (string type in new[] { "Sprite", "Texture", "AudioClip", "Material", "TextAsset" })
                res.LoadAssetInAB("Things", type == "TextAsset" ? "notes" : type == "AudioClip" ? "sfx/click" : type == "Material" ? "shiny" : "icon", type, rec);
            Sprite sprite = (Sprite)Got(1)[0];
            Assert.Equal(("icon", 8, 4), (sprite.name, sprite.texture.width, sprite.texture.height));
            Assert.Equal(8, ((Texture2D)Got(2)[0]).width);
            Assert.Equal("click", ((AudioClip)Got(3)[0]).name);
            Assert.Equal("shiny", ((Material)Got(4)[0]).name);
            // "\r\n", "\r" and "\n" each end a line; the empty line is kept.
            Assert.Equal(new[] { "a", "b", "c", "", "d" }, (string[])Got(5).Single());
            // Loading it again by name gives the same sprite object the callback got.
            Assert.Same(sprite, res.LoadAsset<Sprite>("things", "icon"));

            // Names with no asset are left out, the rest keep their order, and all of them arrive
            // as one array argument.
            res.LoadPrefab("things", new[] { "hero", "missing", "shiny" }, rec);
            var found = (UnityEngine.Object[])Got(6).Single();
            Assert.Equal(new[] { "hero", "shiny" }, found.Select(o => o.name));
            Assert.IsType<GameObject>(found[0]);
        }

        [Fact]
        public void DependenciesLoadWithTheBundleOnceEach()
        {
            // main needs mid and base, and mid needs base again, yet each file shows a single load
            // line.
            string log = LuaRun.Errors(() => res.LoadAsset<TextAsset>("main", "main"));
            Assert.Equal(new[] { 1, 1, 1 }, new[] { "main", "mid", "base" }.Select(b => Loads(log, b)));
            // Already loaded as a dependency: no second load.
            log = LuaRun.Errors(() => Assert.Equal("base", res.LoadAsset<TextAsset>("base", "base").text));
            Assert.Equal(0, Loads(log, "base"));
            // Two bundles that depend on each other also load once each.
            log = LuaRun.Errors(() => res.LoadAssetBundle("ping"));
            Assert.Equal(new[] { 1, 1 }, new[] { "ping", "pong" }.Select(b => Loads(log, b)));
        }

        [Fact]
        public void VariantDependencyIsTheEarliestListedVariant()
        {
            // m_Variants is private, so the wanted variant list is set through reflection before
            // each load.
            FieldInfo variants = typeof(ResourceManager).GetField("m_Variants", BindingFlags.NonPublic | BindingFlags.Instance);
            // The listed name, then "hd" before "sd", then the listed name again when no variant fits.
            foreach (var (list, loaded) in new[] { (new string[0], "ui.sd"), (new[] { "hd", "sd" }, "ui.hd"), (new[] { "xx" }, "ui.sd") })
            {
                variants.SetValue(res, list);
                string log = LuaRun.Errors(() => res.LoadAssetBundle("vmain"));
                // The chosen variant loads once, and ui.sd loads only when it is the chosen one.
                Assert.Equal((1, loaded == "ui.hd" ? 0 : 1), (Loads(log, loaded), Loads(log, "ui.sd")));
                // Unloading all three makes the next round read them from file again, so its load
                // counts start fresh.
                foreach (string b in new[] { "vmain", "ui.sd", "ui.hd" }) res.UnLoadAssetbundle(b);
            }
        }

        [Fact]
        public void UnloadThenReload()
        {
            Sprite kept = res.LoadAsset<Sprite>("things", "icon");
            // Without the second argument the sprite already handed out survives the unload.
            res.UnLoadAssetbundle("Things");
            Assert.True(kept != null);
            Sprite gone = res.LoadAsset<Sprite>("things", "icon");
            Assert.NotSame(kept, gone);
            // With true the assets loaded from the bundle are destroyed too; the name works with
            // or without ".unity3d".
            res.UnLoadAssetbundle("things.unity3d", true);
            Assert.True(gone == null);
            string log = LuaRun.Errors(() => Assert.True(res.LoadAsset<Sprite>("things", "icon") != null));
            // The unload released the file, so the next load reads it once more.
            Assert.Equal(1, Loads(log, "things"));
        }

        [Fact]
        public void MaterialsAndSpritesChangeTheComponent()
        {
            // SetGrayMaterial puts on ChangeGray.mat; each sprite atlas text lists its sprite
            // names, one per line.
            Bundle("materials.unity3d", ("ChangeGray.mat", Txt("")));
            Bundle("shop.unity3d", ("shop.spriteatlas", Txt("apple\npear")));
            Bundle("store.unity3d", ("fruits.spriteatlas", Txt("plum")));
            GameObject go = new GameObject("item");
            Image image = go.AddComponent<Image>();
            SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
            MeshRenderer mr = go.AddComponent<MeshRenderer>();

            res.SetGrayMaterial(go.transform);
            Assert.Equal("ChangeGray", image.material.name);
            res.SetMaterial(go.transform, "things", "shiny");
            // SetMaterial reaches all three renderer kinds on the object.
            Assert.Equal(new[] { "shiny", "shiny", "shiny" }, new[] { image.material.name, sr.material.name, mr.material.name });
            res.ChangeSprite(go.transform, "things", "icon");
            Assert.Equal(("icon", "icon"), (image.sprite.name, sr.sprite.name));
            res.ChangeAtlasSprite(go.transform, "shop", "pear");
            // An atlas sprite goes only to the SpriteRenderer; the Image keeps icon, as checked
            // below.
            Assert.Equal("pear", sr.sprite.name);
            // "bundle|atlas": the atlas asset has another name than its bundle.
            res.ChangeAtlasSprite(go.transform, "store|fruits", "plum");
            Assert.Equal("plum", sr.sprite.name);
            Assert.Equal("icon", image.sprite.name);
        }

        [Fact]
        public void AwakeReadsTheAssetbundleTable()
        {
            // The ResourceManager that the start added read Resources/assetbundle in its Awake.
            string[] lines = File.ReadAllLines(Path.Combine(TestEngine.RepoRoot, "Assets/Resources/assetbundle.txt"));
            // Each table line is name|path|patterns, with patterns comma separated; ResMap keys it
            // by name plus ".unity3d".
            Assert.Equal(lines.Length, ResourceManager.ResMap.Count);
            foreach (string[] f in lines.Select(l => l.Split('|')))
            {
                Assert.Equal(f[1], ResourceManager.ResMap[f[0] + ".unity3d"].Path);
                Assert.Equal(f[2].Split(','), ResourceManager.ResMap[f[0] + ".unity3d"].Patterns);
            }
        }

        [Fact]
        public void CreatePanelOnceUnderTheCanvas_ClosePanelRemovesIt()
        {
            Bundle("abname.unity3d", ("TestPanel.prefab", Txt("")));
            Transform canvas = GameObject.FindWithTag("MainCanvas").transform;   // the startup scene's
            GameObject named = new GameObject("Canvas");                         // untagged: used only without a tagged one
            PanelManager panels = AppFacade.Instance.GetManager<PanelManager>("PanelManager");
            // Asked for as Test, the panel comes from the prefab TestPanel. The second request,
            // made while the panel is open, gives no callback.
            panels.CreatePanel("abname", "Test", rec);
            panels.CreatePanel("abname", "Test", rec);
            GameObject panel = (GameObject)Got(1)[0];
            Assert.Null(Got(2));
            Assert.Equal("TestPanel", panel.name);
            Assert.Same(canvas, panel.transform.parent);
            Assert.Single(Enumerable.Range(0, canvas.childCount), i => canvas.GetChild(i).name == "TestPanel");
            Assert.NotNull(panel.GetComponent<LuaBehaviour>());

            // The panel is closed under the name Test plus Ctrl, and the object is gone only after
            // the next frame.
            panels.ClosePanel("TestCtrl");
            EngineLoop.Step();
            Assert.True(panel == null);
            Assert.Null(canvas.Find("TestPanel"));

            // The tagged canvas goes (a scene change): the one named Canvas is found; when that goes too, a new one.
            UnityEngine.Object.Destroy(canvas.gameObject);
            EngineLoop.Step();
            // This callback is call 2, because the second request above made none.
            panels.CreatePanel("abname", "Test", rec);
            Assert.Same(named.transform, ((GameObject)Got(2)[0]).transform.parent);
            UnityEngine.Object.Destroy(named);
            EngineLoop.Step();
            GameObject fresh = new GameObject("Canvas");
            panels.CreatePanel("abname", "Test", rec);
            Assert.Same(fresh.transform, ((GameObject)Got(3)[0]).transform.parent);
        }

        [Fact]
        public void CaptureScreenAndMarkedAreaToPng()
        {
            Application.dataPath = Application.persistentDataPath;   // ScreenShot.png goes there
            GameObject cam = new GameObject("Stage Camera");
            cam.AddComponent<Camera>();
            RectTransform area = (RectTransform)new GameObject("Share", typeof(RectTransform)).transform;
            // Two marks under the area are placed at world points; the expected image size is
            // their distance on screen.
            foreach (var (name, at) in new[] { ("StartPos", new Vector3(-1, -1, 10)), ("EndPos", new Vector3(2, 1, 10)) })
            {
                GameObject mark = new GameObject(name);
                mark.transform.SetParent(area);
                mark.transform.position = at;
            }
            Vector3 from = cam.GetComponent<Camera>().WorldToScreenPoint(new Vector3(-1, -1, 10));
            Vector3 size = cam.GetComponent<Camera>().WorldToScreenPoint(new Vector3(2, 1, 10)) - from;
            PanelManager panels = AppFacade.Instance.GetManager<PanelManager>("PanelManager");

            panels.CaptureScreen(area, rec);
            panels.CaptureScreenUI(area, "shots/share", rec);
            // The captures may finish on later frames, so up to 10 frames are stepped until the
            // second callback has come.
            Assert.True(TestEngine.StepUntil(() => Got(2) != null, 10));
            Assert.Equal((1280, 720), PngSize(Application.dataPath + "/ScreenShot.png"));
            Assert.Equal(((int)size.x, (int)size.y), PngSize(Util.DataPath + "shots/share.png"));
            // Keeps a zero or tiny area from making the size check meaningless.
            Assert.InRange(size.x, 100, 1000);
            // The widths are sorted, so the check does not depend on which capture calls back
            // first.
            Assert.Equal(new[] { (int)size.x, 1280 }, new[] { Got(1), Got(2) }.Select(g => ((Texture2D)g[0]).width).OrderBy(w => w));
        }

        static (int, int) PngSize(string file)
        {
            byte[] b = File.ReadAllBytes(file);
            Assert.Equal("PNG", Encoding.ASCII.GetString(b, 1, 3));
            // A PNG starts with one byte and then "PNG"; the IHDR width and height are big-endian
            // at bytes 16 and 20. Only their low two bytes are read, which is enough for sizes
            // under 65536.
            return ((b[18] << 8) | b[19], (b[22] << 8) | b[23]);
        }
    }
}

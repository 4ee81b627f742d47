/*
 * Runs the game's start as the program does and checks first-run extraction, the skip on later
 * runs, and the tip panel before and after Lua is up. GameRun is shared by the other test classes.
 * ToLogin builds the startup scene and steps frames until the login object is active. Lua runs a
 * chunk in the LuaManager's VM by passing it to Lua's load. The extracted data folder is compared
 * against Assets/StreamingAssets/files.txt, whose lines have the form name|md5.
 */
using System;
using System.IO;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Farm.Tests
{
    /// <summary>The game's start as the host runs it, and Lua inside the game's own VM.</summary>
    static class GameRun
    {
        // Builds the startup scene and steps frames until the login screen shows.
        public static GameStartUp ToLogin(int maxFrames = 600)
        {
            GameStartUp s = StartupScene.Build();
            // The test fails when the login object is not active within maxFrames frames.
            Assert.True(TestEngine.StepUntil(() => s.LoginObj.activeSelf, maxFrames));
            return s;
        }

        // Runs a chunk in the game's Lua VM; its results.
        public static object[] Lua(string chunk)
        {
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            // load compiles the chunk into a function without running it; calling that function
            // with no arguments gives back all of the chunk's results, and disposing it releases
            // the C# reference.
            LuaFunction f = (LuaFunction)lua.CallFunction("load", chunk)[0];
            object[] r = f.Call(new object[0]);
            f.Dispose();
            return r;
        }
    }

    public class StartTests
    {
        /// <summary>
        /// The shipped list is read once for the class.
        /// </summary>
        static readonly string[] Shipped = File.ReadAllLines(Path.Combine(TestEngine.RepoRoot, "Assets/StreamingAssets/files.txt"));

        [Fact]
        public void FirstRunExtractsEveryFileStartsLuaAndShowsLogin()
        {
            TestEngine.Fresh();
            GameStartUp s = GameRun.ToLogin();

            foreach (string line in Shipped)
            {
                string[] f = line.Split('|');
                long size;
                // Every shipped file must be in the data folder with the listed md5; md5file also
                // reports the file's size through out, which is not checked.
                Assert.Equal(f[1], Util.md5file(Util.DataPath + f[0], out size));
            }
            Assert.Equal(1f, s.TargetValue);
            Assert.False(s.SliderObj.activeSelf);
            Assert.Equal("解包完成!!!", s.Cur_msg.text);
            // Once extraction has finished, this key holds the application version.
            Assert.Equal(Application.version, PlayerPrefs.GetString("renvonor_finshABEnd_Vec"));
            Assert.Equal(new object[] { true, true, true }, GameRun.Lua("return Game ~= nil, Network.Start ~= nil, PlayerModel ~= nil"));
        }

        [Fact]
        public void ExtractionReplacesAPresentDataFolderAndIsSkippedOnceDone()
        {
            TestEngine.Fresh();
            // The data folder is set up as if by an older install: a stale Game.lua, a bundle that
            // is no longer shipped, and an old files.txt that lists it.
            Directory.CreateDirectory(Util.DataPath + "lua/Logic");
            File.WriteAllText(Util.DataPath + "lua/Logic/Game.lua", "Game = { stale = true }");
            File.WriteAllText(Util.DataPath + "old.unity3d", "stale bundle");
            File.WriteAllText(Util.DataPath + "files.txt", "old.unity3d|0");
            GameRun.ToLogin();
            Assert.False(File.Exists(Util.DataPath + "old.unity3d"));
            Assert.Equal(File.ReadAllText(Path.Combine(TestEngine.RepoRoot, "Assets/StreamingAssets/files.txt")), File.ReadAllText(Util.DataPath + "files.txt"));
            // Game.stale is nil, so the extracted Game.lua replaced the stale one.
            Assert.Equal(new object[] { null }, GameRun.Lua("return Game.stale"));

            // Same data folder again: no extraction, the data folder's scripts run as they are.
            EngineLoop.Reset();
            // Game.lua is rewritten after extraction, so Game.kept can only come from the data
            // folder's own copy.
            File.WriteAllText(Util.DataPath + "lua/Logic/Game.lua", "Game = { kept = true }");
            GameStartUp s = StartupScene.Build();
            bool loading = false;
            // loading is or-ed on every check, so a single frame with the bar shown is remembered
            // even if the bar hides before login.
            Assert.True(TestEngine.StepUntil(() => (loading |= s.SliderObj.activeSelf) || s.LoginObj.activeSelf, 600));
            Assert.False(loading);
            Assert.Equal(new object[] { true }, GameRun.Lua("return Game.kept"));
        }

        [Fact]
        public void TipPanelShowsOnScreenBeforeLuaAndGoesThroughLuaAfter()
        {
            TestEngine.Fresh();
            GameStartUp s = StartupScene.Build();
            // After one frame the screen exists, so the call shows the panel through the screen
            // itself and wires the C# callbacks to its buttons.
            EngineLoop.Step();
            string ran = "";
            Util.CallTipPanel("PlayerModel", "ShowMultiPanel1", "提示", "before", false, () => ran += "ok", () => ran += "cancel");
            Assert.True(s.TipPanel.gameObject.activeSelf);
            Assert.Equal("before", s.TipTip.text);
            s.TipCancel.onClick.Invoke();
            Assert.Equal("cancel", ran);
            Assert.False(s.TipPanel.gameObject.activeSelf);

            Assert.True(TestEngine.StepUntil(() => s.LoginObj.activeSelf, 600));
            // Wrapping PlayerModel.ShowMultiPanel1 to set the global shown proves that the next
            // call goes through Lua while still showing the panel.
            GameRun.Lua(@"local show = PlayerModel.ShowMultiPanel1
PlayerModel.ShowMultiPanel1 = function(...) show(...) shown = true end");
            ran = "";
            Util.CallTipPanel("PlayerModel", "ShowMultiPanel1", "提示", "after", false, () => ran += "ok", () => ran += "cancel");
            Assert.Equal(new object[] { true }, GameRun.Lua("return shown"));
            Assert.Equal("after", s.TipTip.text);
            s.TipOk.onClick.Invoke();
            Assert.Equal("ok", ran);
        }
    }
}

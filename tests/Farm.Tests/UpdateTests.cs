/*
 * Drives the game's startup update flow end to end against a local UpdateServer whose content
 * folder starts as a copy of the shipped StreamingAssets tree. The constructor gives each test a
 * fresh Android engine and its own content folder, and FARM_HOST_MAP sends the game's login host
 * to the server's port. Each test rewrites files.txt there to pick which files differ, sets the
 * server's result and failure counters, and runs startup to the login screen. It then checks the
 * requests the server recorded, the files under Util.DataPath and the saved PlayerPrefs. Dispose
 * stops the server, resets Application.version and calls HttpDownLoadManager.Complete so nothing
 * carries into the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using LuaFramework;
using StandIn;
using UDP;
using UnityEngine;
using Xunit;

namespace Farm.Tests
{
    /// <summary>The update check on Android against the stand-in update server, whose version content is a copy of the shipped files.</summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// A random folder name per instance, and xUnit builds a new instance for each test, so no
        /// test sees another test's served files.
        /// </summary>
        readonly string content = Path.Combine(Path.GetTempPath(), "farmcontent-" + Guid.NewGuid().ToString("N"));
        readonly UpdateServer server;

        public UpdateTests()
        {
            TestEngine.Fresh(RuntimePlatform.Android);
            string shipped = Path.Combine(TestEngine.RepoRoot, "Assets/StreamingAssets");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(content, Path.GetRelativePath(shipped, file));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            // This version is the "/3/" prefix on every recorded download and the "version=3&"
            // sent by a check made after updating.
            server = new UpdateServer(content) { version = 3 };
            Environment.SetEnvironmentVariable("FARM_HOST_MAP", "login.farm.example=127.0.0.1:" + server.Port);
        }

        public void Dispose()
        {
            server.Dispose();
            Application.version = "1.0";
            HttpDownLoadManager.Complete();
        }

        // Writes a file of the server's version and returns its files.txt line.
        string Serve(string name, string text)
        {
            File.WriteAllText(Path.Combine(content, name), text);
            // Hashes the bytes as written to disk, giving a "name|lowercase-md5" line that can
            // replace or join lines in files.txt.
            return name + "|" + Convert.ToHexStringLower(MD5.HashData(File.ReadAllBytes(Path.Combine(content, name))));
        }

        static string Local(string name)
        {
            // Appends the name straight onto Util.DataPath, adding no separator.
            return File.ReadAllText(Util.DataPath + name);
        }

        static List<string> Sorted(List<string> list)
        {
            List<string> sorted = new List<string>(list);
            // Downloads may finish in any order, so lists are compared after an ordinal sort, e.g.
            // "/3/extra.txt", "/3/files.txt", "/3/lua/Main.lua".
            sorted.Sort(StringComparer.Ordinal);
            return sorted;
        }

        [Fact]
        public void SmallUpdateDownloadsTheChangedFileSavesTheVersionAndChecksAgain()
        {
            string game = Serve("lua/Logic/Game.lua", "Game = { updated = true }");
            string list = File.ReadAllText(Path.Combine(content, "files.txt"));
            // Swaps the list's line at index 1 for the new Game.lua entry, so the client finds
            // that entry's md5 changed.
            File.WriteAllText(Path.Combine(content, "files.txt"), list.Replace(list.Split('\n')[1], game));
            server.result = 2;
            server.banhao = "ISBN 978-7-0000-0000-0";

            GameStartUp s = GameRun.ToLogin(5000);
            Assert.Equal("ISBN 978-7-0000-0000-0", s.BanHao.text);
            Assert.Equal("Game = { updated = true }", Local("lua/Logic/Game.lua"));
            Assert.Equal(new[] { "/3/files.txt", "/3/lua/Logic/Game.lua" }, server.Gets);
            Assert.Equal("1.3", PlayerPrefs.GetString("renvonor_Farm_Vec"));
            Assert.Equal(2, server.Checks.Count);
            // The first check sends version 0 because nothing is saved yet; the second, made after
            // the update is saved, sends 3.
            Assert.StartsWith("version=0&", server.Checks[0]);
            Assert.StartsWith("version=3&", server.Checks[1]);
            Assert.Equal(new object[] { true }, GameRun.Lua("return Game.updated"));
        }

        [Fact]
        public void FilesAreFetchedWhenMissingOrTheirMd5DiffersButNeverOutsideTheDataFolder()
        {
            string[] shipped = File.ReadAllLines(Path.Combine(content, "files.txt"));
            string changed = Serve("lua/Main.lua", "print('new main')");
            string added = Serve("extra.txt", "extra");
            string outside = "outside-" + Guid.NewGuid().ToString("N") + ".txt";
            // CRLF lines ending in a newline, and a name escaping the data folder.
            string list = string.Join("\r\n", shipped[0], shipped[1], changed, added, "../../" + outside + "|0") + "\r\n";
            File.WriteAllText(Path.Combine(content, "files.txt"), list);
            server.result = 2;
            GameRun.ToLogin(5000);
            Assert.Equal("print('new main')", Local("lua/Main.lua"));
            Assert.Equal("extra", Local("extra.txt"));
            // The two unchanged shipped entries are not fetched, and neither is the entry climbing
            // out of the data folder.
            Assert.Equal(new[] { "/3/extra.txt", "/3/files.txt", "/3/lua/Main.lua" }, Sorted(server.Gets));
            // Looks in the parent of persistentDataPath, where the "../../" name would have
            // landed.
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(Application.persistentDataPath), outside)));
            // The saved list keeps the server's text byte for byte, CRLFs and trailing newline
            // included.
            Assert.Equal(list, Local("files.txt"));
        }

        [Fact]
        public void ABytesLandsBesideTheDataFolderRestartsTheGameAndIsNotFetchedAgain()
        {
            File.AppendAllText(Path.Combine(content, "files.txt"), Serve("a.bytes", "reset marker") + "\n");
            server.result = 2;
            GameRun.ToLogin(5000);
            // a.bytes is written to persistentDataPath itself, not under Util.DataPath.
            Assert.Equal("reset marker", File.ReadAllText(Path.Combine(Application.persistentDataPath, "a.bytes")));
            Assert.False(File.Exists(Util.DataPath + "a.bytes"));
            // ResetApplication ran: the second check comes from a fresh GameManager and finds a.bytes in place.
            Assert.Equal(2, server.Checks.Count);
            Assert.Equal(new[] { "/3/a.bytes", "/3/files.txt" }, Sorted(server.Gets));

            // The downloader itself: a file the server lacks is tried again until it is there; the thread path calls back with the file.
            var files = new List<DownLoadFileInfo> { new DownLoadFileInfo(server.url + "/3/late.txt", "sub/late.txt") };
            HttpDownLoadManager.Start(files);
            Assert.Equal(1, HttpDownLoadManager.TotalTasks);
            // late.txt is missing at first, so the request reaches the server but fails.
            Assert.True(TestEngine.StepUntil(() => server.Gets.Contains("/3/late.txt"), 5000));
            EngineLoop.Step(3);
            // Three more frames pass and the failed task is still not counted as done.
            Assert.Equal(0, HttpDownLoadManager.CompletedTasks);
            // Once the file exists, the next retry succeeds and the task completes.
            Serve("late.txt", "late");
            Assert.True(TestEngine.StepUntil(() => HttpDownLoadManager.CompletedTasks == 1, 5000));
            Assert.Equal("late", Local("sub/late.txt"));

            NotiData done = null;
            // The thread event carries the URL and the local name; the callback gets its name and
            // that name back as evName and evParam.
            ThreadEvent ev = new ThreadEvent { Key = "UpdateDownload" };
            ev.evParams.AddRange(new object[] { server.url + "/3/a.bytes", "a.bytes" });
            // Deleted first, so the file existing afterwards shows this download wrote it.
            File.Delete(Path.Combine(Application.persistentDataPath, "a.bytes"));
            ThreadManager.AddEvent(ev, d => done = d);
            Assert.True(TestEngine.StepUntil(() => done != null, 5000));
            Assert.Equal("UpdateDownload", done.evName);
            Assert.Equal("a.bytes", done.evParam);
            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "a.bytes")));
        }

        [Fact]
        public void RestartFromLuaOnTheDesktopUnloadsAndClosesTheOldVmOnceAndRunsTheNewGameInItsOwn()
        {
            // Fresh() with no platform argument, unlike the Android engine set up in the
            // constructor.
            TestEngine.Fresh();
            GameRun.ToLogin();
            LuaManager old = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            string unloads = Path.Combine(Application.persistentDataPath, "unloads.txt");
            // The old VM's Unload leaves a mark outside the VM; the call that asks for the restart returns.
            Assert.Equal(new object[] { "asked" }, GameRun.Lua("function Network.Unload()" +
                " local f = io.open('" + unloads.Replace("\\", "/") + "', 'a') f:write('old ') f:close() end" +
                " SDKManager.m_instance:ResetApplication() return 'asked'"));
            // The restart ends when the facade holds a different LuaManager than the one captured
            // before.
            Assert.True(TestEngine.StepUntil(() => AppFacade.Instance.GetManager<LuaManager>("LuaManager") != old));
            EngineLoop.Step(5);
            Assert.NotNull(Util.CallMethod("Network", "Login", "common", "after"));

            // A single "old " shows the old VM's Unload ran exactly once.
            Assert.Equal("old ", File.ReadAllText(unloads));
            // The old VM answers null even to a plain tostring call.
            Assert.Null(old.CallFunction("tostring", 1));
            Assert.Equal(new object[] { "after" }, GameRun.Lua("return Network.login.data"));
            Assert.True(GameStartUp.Instance.LoginObj.activeSelf);
        }

        [Fact]
        public void InstalledVersionAboveTheSavedOneReExtractsAndTheSavedResourceVersionIsSent()
        {
            GameRun.ToLogin(5000);
            // (installed, saved) -> version sent, re-extracted
            var cases = new[] { ("2.0", "1.5", 0, true), ("1.7", "1.5", 7, true), ("1.0", "1.5", 5, false) };
            // E.g. ("1.0", "1.5", 5, false): the installed version is not above the saved one, so
            // the client sends 5, checks once and leaves the marker at "x".
            foreach (var (installed, saved, sent, extract) in cases)
            {
                EngineLoop.Reset();
                server.Checks.Clear();
                Application.version = installed;
                PlayerPrefs.SetString("renvonor_Farm_Vec", saved);
                // A marker that only re-extraction replaces with the installed version.
                PlayerPrefs.SetString("renvonor_finshABEnd_Vec", "x");
                GameRun.ToLogin(5000);
                Assert.StartsWith("version=" + sent + "&", server.Checks[0]);
                // Re-extracting adds a second check to the first.
                Assert.Equal(extract ? 2 : 1, server.Checks.Count);
                Assert.Equal(extract ? installed : "x", PlayerPrefs.GetString("renvonor_finshABEnd_Vec"));
            }
        }

        [Fact]
        public void UnansweredChecksWaitThenAskAndForcedUpdateStops()
        {
            // An error page is retried as a cut connection is.
            server.errors = 1;
            // Three dropped connections follow the error page.
            server.drop = 3;
            GameStartUp s = StartupScene.Build();
            Assert.True(TestEngine.StepUntil(() => s.TipPanel.gameObject.activeSelf, 5000));
            // One error page plus three drops make four unanswered checks before the tip appears.
            Assert.Equal(4, server.Checks.Count);
            Assert.True(Time.time > 6f);   // waited 1, 2 and 3 s between the tries
            Assert.Contains("连接到服务器出错", s.TipTip.text);
            // Pressing OK tries again, and the fifth check is answered normally.
            s.TipOk.onClick.Invoke();
            Assert.True(TestEngine.StepUntil(() => s.LoginObj.activeSelf, 5000));
            Assert.Equal(5, server.Checks.Count);

            // An error page for the file list is not saved as the list: it asks, then fetches the list again.
            EngineLoop.Reset();
            server.result = 2;
            // With files.txt moved away, the server answers the list request with an error page.
            File.Move(Path.Combine(content, "files.txt"), Path.Combine(content, "files.bak"));
            s = StartupScene.Build();
            Assert.True(TestEngine.StepUntil(() => s.TipPanel.gameObject.activeSelf, 5000));
            Assert.Contains("获取更新列表失败", s.TipTip.text);
            Assert.DoesNotContain("404", Local("files.txt"));
            File.Move(Path.Combine(content, "files.bak"), Path.Combine(content, "files.txt"));
            s.TipOk.onClick.Invoke();
            Assert.True(TestEngine.StepUntil(() => s.LoginObj.activeSelf, 5000));
            // After OK the list is fetched again and saved as the server's copy.
            Assert.Equal(File.ReadAllText(Path.Combine(content, "files.txt")), Local("files.txt"));

            EngineLoop.Reset();
            // Result 3 makes the update forced.
            server.result = 3;
            s = StartupScene.Build();
            Assert.True(TestEngine.StepUntil(() => s.TipPanel.gameObject.activeSelf, 5000));
            Assert.Contains("3", s.TipTip.text);
            s.TipOk.onClick.Invoke();
            // OK opens the server's URL instead of continuing.
            Assert.Equal(server.url, Application.lastOpenedURL);
            EngineLoop.Step(100);
            // Even after 100 more frames, login never appears.
            Assert.False(s.LoginObj.activeSelf);
        }
    }
}

/*
 * Tests CheckPointUtil's event queue, which holds JSON entries until a post to AppConst.EventUrl
 * succeeds. Each test starts with an empty shared static queue and a local server whose port
 * replaces the URL, and both are restored in Dispose. Events are pushed from Lua or C#,
 * SendToServer posts them as a url-encoded form field data holding a JSON array, and Sent decodes
 * one recorded post. The tests cover a failed post, pause and quit, and InfoObj's key lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using LitJson;
using LuaFramework;
using LuaInterface;
using StandIn;
using UnityEngine;
using Xunit;

namespace Farm.Tests
{
    public class EventTests : IDisposable
    {
        /// <summary>
        /// The configured URL is kept so Dispose can restore it for later tests.
        /// </summary>
        readonly string defaultUrl = AppConst.EventUrl;
        readonly UpdateServer server = new UpdateServer();
        /// <summary>
        /// The queue is static and shared across tests, which is why both the constructor and
        /// Dispose clear it.
        /// </summary>
        static Queue<JsonData> Queue { get { return CheckPointUtil.CommonActionQueue; } }

        public EventTests()
        {
            TestEngine.Fresh();
            Queue.Clear();
            AppConst.EventUrl = "http://127.0.0.1:" + server.Port + "/event";
        }

        public void Dispose()
        {
            server.Dispose();
            AppConst.EventUrl = defaultUrl;
            Queue.Clear();
        }

        // The entries of that server's n-th post (form field data, a JSON array).
        static JsonData Sent(UpdateServer from, int n)
        {
            string body;
            // Posts is read while holding the server object's lock.
            lock (from) body = from.Posts[n];
            Assert.StartsWith("data=", body);
            // Substring(5) skips "data=", and the rest is url-decoded before it is parsed.
            return JsonMapper.ToObject(WebUtility.UrlDecode(body.Substring(5)));
        }

        [Fact]
        public void LuaQueuedEventsReachTheServerOnceAndLeaveTheQueue()
        {
            LuaState s = LuaRun.State();
            JsonData info = new JsonData();
            info["event"] = "login";
            LuaRun.Call(s, @"local C = LuaFramework.CheckPointUtil
C.PushActionEvent('open', 'shop')
C.PushActionEvent('buy', 'seed', 'x2', 'paylog')
C.PushEvent(...)
C.SendToServer()", info);
            // Three entries are still queued right after SendToServer: an entry leaves the queue
            // only after its post succeeds.
            Assert.Equal(3, Queue.Count);   // kept until the server has answered
            Assert.True(TestEngine.StepUntil(() => Queue.Count == 0, 10000));
            JsonData sent = Sent(server, 0);
            Assert.Equal(3, sent.Count);
            // Entries keep the order they were pushed in. A missing extra becomes "", the log type
            // defaults to commonlog, and a fourth argument replaces it, as in paylog below.
            Assert.Equal("{\"action\":\"open\",\"value\":\"shop\",\"extra\":\"\",\"logtype\":\"commonlog\"}", sent[0].ToJson());
            Assert.Equal("{\"action\":\"buy\",\"value\":\"seed\",\"extra\":\"x2\",\"logtype\":\"paylog\"}", sent[1].ToJson());
            Assert.Equal("login", (string)sent[2]["event"]);

            LuaRun.Call(s, "LuaFramework.CheckPointUtil.SendToServer() LuaFramework.CheckPointUtil.SendASAs(...)", AppConst.EventUrl + "/asa");
            Assert.True(TestEngine.StepUntil(() => server.Posts.Count == 2, 10000));
            // SendToServer with an empty queue posts nothing, so the second recorded post is the
            // one to the asa URL.
            Assert.Equal("", server.Posts[1]);   // nothing queued: only the ASA post
            s.Dispose();
        }

        [Fact]
        public void FailedPostKeepsTheQueueForTheNextSend()
        {
            int closedPort = server.Port;
            // Disposing the server leaves its port closed, so the post fails with a connection
            // error.
            server.Dispose();
            CheckPointUtil.PushActionEvent("a", "1");
            CheckPointUtil.PushGoldRoadEvent("road", "2", "3");
            TextWriter old = Console.Error;
            StringWriter log = new StringWriter();
            // The error is detected through the Console.Error text, which is restored in finally
            // so later tests do not write into this writer.
            Console.SetError(log);
            try
            {
                CheckPointUtil.SendToServer();
                Assert.True(TestEngine.StepUntil(() => log.ToString().Contains("127.0.0.1:" + closedPort), 10000));
            }
            finally
            {
                Console.SetError(old);
            }
            Assert.Equal(2, Queue.Count);

            using (UpdateServer up = new UpdateServer())
            {
                AppConst.EventUrl = "http://127.0.0.1:" + up.Port + "/event";
                CheckPointUtil.SendToServer();
                // An event pushed while a post is in flight must stay queued, so only the entries
                // that were sent are removed.
                CheckPointUtil.PushActionEvent("late", "4");   // queued while the post is on its way
                Assert.True(TestEngine.StepUntil(() => Queue.Count == 1, 10000));
                Assert.Equal("late", (string)Queue.Peek()["action"]);
                Assert.Single(up.Posts);
                JsonData sent = Sent(up, 0);
                Assert.Equal(2, sent.Count);
                // PushGoldRoadEvent tags its entry with logtype goldroad.
                Assert.Equal("goldroad", (string)sent[1]["logtype"]);
            }
        }

        [Fact]
        public void PausingOrQuittingTheGameSendsWhatLuaQueued()
        {
            // The shipped setting, its host mapped to the stand-in server (the update check too).
            AppConst.EventUrl = defaultUrl;
            // The environment variable maps both the event host and the login host to the local
            // server, so the game's own login path runs against it.
            Environment.SetEnvironmentVariable("FARM_HOST_MAP", "log.farm.example=127.0.0.1:" + server.Port + ",login.farm.example=127.0.0.1:" + server.Port);
            GameRun.ToLogin();
            GameRun.Lua("LuaFramework.CheckPointUtil.PushActionEvent('leave', 'farm')");
            // While the game is running, queued events stay put; only pausing, and later quitting,
            // triggers a send.
            EngineLoop.Pause(false);
            EngineLoop.Step(5);
            Assert.Single(Queue);
            EngineLoop.Pause(true);
            Assert.True(TestEngine.StepUntil(() => Queue.Count == 0, 10000));
            GameRun.Lua("LuaFramework.CheckPointUtil.PushActionEvent('quit', 'farm')");
            EngineLoop.Quit();
            Assert.True(TestEngine.StepUntil(() => Queue.Count == 0, 10000));
            Assert.Equal("leave", (string)Sent(server, 0)[0]["action"]);
            Assert.Equal("quit", (string)Sent(server, 1)[0]["action"]);
        }

        [Fact]
        public void InfoObjAnswersEachKeyAndEmptyForAMissingOne()
        {
            InfoObj info = new GameObject("info").AddComponent<InfoObj>();
            info.dataObj = new[] { new DataObj { key = "name", value = "farm" }, new DataObj { key = "level", value = "3" } };
            LuaState s = LuaRun.State();
            object[] r = LuaRun.Call(s, "local o = ... return o:getValueStr('name'), o:getValueStr('level'), o:getValueStr('gold')", info);
            // getValueStr looks up dataObj by key, and a missing key yields an empty string, not
            // nil.
            Assert.Equal(new object[] { "farm", "3", "" }, r);
            s.Dispose();
        }
    }
}

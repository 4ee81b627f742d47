/*
 * Checks SDKManager, the bridge between Lua and the native device layer. Requests go from Lua
 * through the bindings to AndroidJavaObject, which records each call and can be given answers to
 * return. The device's replies come back as SendMessage calls on the SDKManager game object. A
 * reply either runs a callback that Lua passed with the request or is stored for Lua to read.
 * Start builds the managers and a Lua state from LuaRun.State with a few helper globals, while the
 * third test uses the game's own VM through GameRun.
 */
using System;
using System.IO;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Farm.Tests
{
    public class SdkTests
    {
        // The managers as the program starts them, Lua with the bindings, and a clean device log.
        static LuaState Start(RuntimePlatform platform)
        {
            TestEngine.Fresh(platform);
            // Calls is cleared after Fresh, so the assertions see only the device calls this test
            // makes.
            AndroidJavaObject.Calls.Clear();
            AppFacade.Instance.StartUp();
            LuaState lua = LuaRun.State();
            // These globals are shared by the tests: sdk is the manager instance, and keep appends
            // each result to got, so the order of callbacks can be read back with table.concat.
            lua.DoString("sdk = SDKManager.m_instance got = {} function keep(r) got[#got + 1] = r end");
            return lua;
        }

        // Runs a Lua chunk and returns its first result.
        static object Lua(LuaState lua, string chunk)
        {
            object[] results = LuaRun.Call(lua, chunk);
            // A chunk that returns nothing gives an empty array, and the helper returns null then,
            // so statements can run through it too.
            return results.Length > 0 ? results[0] : null;
        }

        // What the device sends back: UnitySendMessage("SDKManager", method, value).
        static void Device(string method, string value)
        {
            // SendMessage by method name on the object named SDKManager delivers the reply the way
            // the native layer would.
            GameObject.Find("SDKManager").SendMessage(method, value);
        }

        [Fact]
        public void LuaRequestsReachTheDeviceAndItsResultsComeBack()
        {
            LuaState lua = Start(RuntimePlatform.Android);
            Lua(lua, "sdk:SendText2wx('room', 'hi', 1, keep)");
            Assert.Contains("SendText2wx(room,hi,1)", AndroidJavaObject.Calls);
            // The second result arrives after the callback has run; since got holds only 'ok', the
            // callback is used for one result and then dropped.
            Device("SendTextResult", "ok");
            Device("SendTextResult", "again");
            Assert.Equal("ok", Lua(lua, "return table.concat(got, ',')"));

            Lua(lua, "sdk:WxLogin()");
            // WxLogin takes no callback, so the only check is that the request reached the device.
            Device("AuthorizeToWx", "code");
            Assert.Contains("WxLogin()", AndroidJavaObject.Calls);

            Lua(lua, "sdk:GetDeviceID()");
            // The DeviceID reply is stored in the instance's DevID field, where Lua reads it.
            Device("DeviceID", "abc");
            Assert.Equal("abc", Lua(lua, "return SDKManager.m_instance.DevID"));

            // SetAnswer sets what the device returns for a method, and it is reset to null
            // afterwards so it is not left set for later calls.
            AndroidJavaObject.SetAnswer("getAndroidMemory", "512");
            Assert.Equal("512", Lua(lua, "return sdk:GetPlatformMemory()"));
            AndroidJavaObject.SetAnswer("getAndroidMemory", null);

            Lua(lua, "sdk:CopyString('x')");
            Assert.Equal("x", GUIUtility.systemCopyBuffer);

            // CopyString without its string argument raises a Lua error, which pcall turns into
            // false.
            Assert.Equal("false", Lua(lua, "local ok, err = pcall(sdk.CopyString, sdk) return tostring(ok)"));
            lua.Dispose();
        }

        [Fact]
        public void KeptCallbackFiresOnceForItsOwnResultAndIsReleased()
        {
            LuaState lua = Start(RuntimePlatform.Android);
            // A weak table sees whether C# still holds a function.
            Lua(lua, "weak = setmetatable({}, { __mode = 'v' })" +
                " weak.old = function(r) keep('old ' .. r) end weak.loc = function(r) keep('loc ' .. r) end" +
                " sdk:SendText2wx('a', 'b', 0, weak.old) sdk:SendText2wx('a', 'b', 0, keep) sdk:GetUserlocation(weak.loc)");
            // The ShareUrlResult reply runs none of the kept callbacks. The SendTextResult of 1
            // runs only keep, the later of the two SendText2wx callbacks, so the second request
            // replaced weak.old.
            Device("ShareUrlResult", "x");
            Device("SendTextResult", "1");
            // The second GeDeresult finds no callback left, so 'loc again' never appears.
            Device("GeDeresult", "here");
            Device("GeDeresult", "again");
            Assert.Equal("1,loc here", Lua(lua, "return table.concat(got, ',')"));
            // After two full collections the weak table is empty, so C# no longer holds either the
            // replaced callback or the location callback that has already fired.
            Assert.Equal("0", Lua(lua, "collectgarbage() collectgarbage() local n = 0 for _ in pairs(weak) do n = n + 1 end return tostring(n)"));
            lua.Dispose();
        }

        [Fact]
        public void ResultsNoFunctionWaitsForReachTheGamesLuaAndWxPayGetsItsResultOnce()
        {
            TestEngine.Fresh();
            GameRun.ToLogin();
            Application.platform = RuntimePlatform.Android;
            GameRun.Lua("paid = {} SDKManager.m_instance:PlayAD_LK('reward_1')" +
                " SDKManager.m_instance:WxPay('p', function(r) paid[#paid + 1] = r end)");
            // PlayAD_LK takes no function, so its result is stored in SDK.results under the
            // reply's method name. WxPay's callback runs for the first result, and the second
            // result, with no callback left, is stored there too.
            Device("PlayAD_CallBack_LK", "reward_1");
            Device("WxPayResult", "paid");
            Device("WxPayResult", "again");
            Assert.Equal(new object[] { "reward_1", "paid", "again" },
                GameRun.Lua("return SDK.results.PlayAD_CallBack_LK, table.concat(paid, ','), SDK.results.WxPayResult"));
        }

        [Fact]
        public void PlatformDecidesWhereRequestsGo()
        {
            Start(RuntimePlatform.Android);
            // On Android both queries go to the device and return the answers set here; the last
            // two recorded calls are these queries, in order.
            AndroidJavaObject.SetAnswer("getAndroidMemoryInfo", "info");
            AndroidJavaObject.SetAnswer("Isinstall_WX", true);
            Assert.Equal("info", SDKManager.m_instance.GetPlatformMemoryInfo());
            Assert.True(SDKManager.m_instance.Isinstall_WX());
            Assert.Equal(new[] { "getAndroidMemoryInfo()", "Isinstall_WX()" }, AndroidJavaObject.Calls.GetRange(AndroidJavaObject.Calls.Count - 2, 2));

            // Off the Android device nothing reaches it: the iOS query is only logged.
            Start(RuntimePlatform.IPhonePlayer);
            // Console output is captured because on iPhone the iOS query is only written to the
            // console. The finally block restores the writer and clears the answers even when an
            // assertion fails.
            TextWriter stdout = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                Assert.Null(SDKManager.m_instance.GetPlatformMemoryInfo());
                Assert.False(SDKManager.m_instance.Isinstall_WX());
            }
            finally
            {
                Console.SetOut(stdout);
                AndroidJavaObject.SetAnswer("getAndroidMemoryInfo", null);
                AndroidJavaObject.SetAnswer("Isinstall_WX", null);
            }
            // The second Start cleared Calls, so an empty list means nothing reached the Android
            // device on iPhone.
            Assert.Empty(AndroidJavaObject.Calls);
            Assert.Contains("getIOSMemoryInfo()", log.ToString());
        }
    }
}

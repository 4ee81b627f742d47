/*
 * Drives the login screen from the game's Lua and from direct button clicks, checking that Lua
 * calls reach its panels and that taps come back into Lua. Each test starts with TestEngine.Fresh
 * and GameRun.ToLogin, so the Lua VM, the scene and the data folder are new each time. Lua reaches
 * the screen through its binding as LuaFramework.GameStartUp.Instance, and results are read back
 * through GameRun.Lua or the screen's own fields.
 */
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Farm.Tests
{
    /// <summary>The startup screen (GameStartUp) driven from the game's Lua through LuaBinder.</summary>
    public class ScreenTests
    {
        [Fact]
        public void TipPanelRunsTheButtonPressedAndWrongCountsErrorInLua()
        {
            TestEngine.Fresh();
            GameStartUp s = GameRun.ToLogin();
            // Both callbacks append to one global string, so which of them ran, and in what order,
            // is read back as a single value.
            GameRun.Lua(@"ran = ''
LuaFramework.GameStartUp.Instance:ShowTipPanel('t', 'x', false, function() ran = ran .. 'ok' end, function() ran = ran .. 'cancel' end)");
            Assert.True(s.TipPanel.gameObject.activeSelf);
            Assert.Equal("t", s.TipTitle.text);
            Assert.Equal("x", s.TipTip.text);
            // Invoking the button's onClick acts as a tap: only the ok callback should run, and
            // the panel should close.
            s.TipOk.onClick.Invoke();
            Assert.Equal(new object[] { "ok" }, GameRun.Lua("return ran"));
            Assert.False(s.TipPanel.gameObject.activeSelf);

            // Each wrong call runs under pcall, so its error comes back as false instead of ending
            // the chunk: ShowTipPanel with one callback too few, ShowLoadingPanel with one string
            // too many, and assigning nil to the SetVersion method.
            object[] r = GameRun.Lua(@"local gs = LuaFramework.GameStartUp.Instance
local ok1 = pcall(gs.ShowTipPanel, gs, 't', 'x', false, function() end)
local ok2, err = pcall(gs.ShowLoadingPanel, gs, 0.5, 'a', 'b')
local ok3 = pcall(function() gs.SetVersion = nil end)
return ok1, ok2, err, ok3");
            Assert.Equal(false, r[0]);
            Assert.Equal(false, r[1]);
            // The error text names the method whose arguments did not match.
            Assert.Contains("ShowLoadingPanel", (string)r[2]);
            Assert.Equal(false, r[3]);
        }

        [Fact]
        public void GuestAndWxTapsLogInThroughLua()
        {
            TestEngine.Fresh();
            GameStartUp s = GameRun.ToLogin();
            // The nickname typed into the input field is what the guest login hands to Lua as its
            // data.
            s.NickNameInput.text = "farmer_1";
            s.GuestBtn.onClick.Invoke();
            // Network.login holds the way and data of the last login Lua received; the guest
            // button uses the 'common' way.
            Assert.Equal(new object[] { "common", "farmer_1" }, GameRun.Lua("return Network.login.way, Network.login.data"));

            // With the platform set to Android, the WeChat button goes through AndroidJavaObject,
            // whose Calls list records each call as name(args).
            Application.platform = RuntimePlatform.Android;
            AndroidJavaObject.Calls.Clear();
            s.WXLogin.onClick.Invoke();
            Assert.Equal(new[] { "WxLogin()" }, AndroidJavaObject.Calls);
            // The device's answer arrives as a SendMessage to the SDKManager object, and its code
            // then reaches Lua as the data of the wx login.
            GameObject.Find("SDKManager").SendMessage("AuthorizeToWx", "c-9");
            Assert.Equal(new object[] { "wx", "c-9" }, GameRun.Lua("return Network.login.way, Network.login.data"));
        }

        [Fact]
        public void LoadingBarMovesToItsTargetOverFramesAndHidesAtOne()
        {
            TestEngine.Fresh();
            GameStartUp s = GameRun.ToLogin();
            // Setting TargetValue to 1 right after StartLoading makes the bar climb toward full
            // over later frames rather than at once.
            GameRun.Lua(@"local gs = LuaFramework.GameStartUp.Instance
gs:StartLoading('L')
gs.TargetValue = 1");
            Assert.True(s.SliderObj.activeSelf);
            Assert.Equal("L", s.Hint.text);
            // Two frames are not enough to reach the target, so the bar is still shown; within 60
            // frames it reaches 1 and hides itself.
            EngineLoop.Step(2);
            Assert.True(s.SliderObj.activeSelf);
            Assert.True(TestEngine.StepUntil(() => !s.SliderObj.activeSelf, 60));

            // With a target of 0.5, the fill settles at exactly half and the bar is still shown
            // after 60 frames.
            GameRun.Lua("LuaFramework.GameStartUp.Instance:ShowLoadingPanel(0.5)");
            EngineLoop.Step(60);
            Assert.True(s.SliderObj.activeSelf);
            Assert.Equal(0.5f, s.SliderObj.GetComponent<Image>().fillAmount);
            // The optional second argument replaces the hint text at once, before any frame runs.
            GameRun.Lua("LuaFramework.GameStartUp.Instance:ShowLoadingPanel(1, 'done')");
            Assert.Equal("done", s.Hint.text);
            Assert.True(TestEngine.StepUntil(() => !s.SliderObj.activeSelf, 60));
        }

        [Fact]
        public void StoreStopLoginHandOffAndWarningText()
        {
            TestEngine.Fresh();
            GameStartUp s = GameRun.ToLogin();

            // With 2, the given number goes into the tip text and ok opens the given URL; with 1,
            // ok asks the application to quit.
            s.ExigenStop(2, "http://127.0.0.1/store", "7");
            Assert.Contains("7", s.TipTip.text);
            s.TipOk.onClick.Invoke();
            Assert.Equal("http://127.0.0.1/store", Application.lastOpenedURL);
            s.ExigenStop(1, "", "");
            s.TipOk.onClick.Invoke();
            Assert.True(Application.quitRequested);

            // StartLogin233 and StartLoginCommon each hand a login way to Lua; the common way
            // reads its data from the nickname field at the time of the call.
            s.StartLogin233("meta");
            Assert.Equal(new object[] { "233" }, GameRun.Lua("return Network.login.way"));
            s.NickNameInput.text = "nick";
            GameRun.Lua("LuaFramework.GameStartUp.Instance:StartLoginCommon()");
            Assert.Equal(new object[] { "common", "nick" }, GameRun.Lua("return Network.login.way, Network.login.data"));

            // warnMsg and is_warnMsg are set from Lua, and the static RefreshBanHao is called
            // through the class table; the warning text shows only after a frame has run.
            GameRun.Lua(@"local gs = LuaFramework.GameStartUp.Instance
gs.warnMsg = 'w'
gs.is_warnMsg = true
LuaFramework.GameStartUp.RefreshBanHao('banhao-1')");
            EngineLoop.Step();
            Assert.True(s.warnMsgText.gameObject.activeSelf);
            Assert.Equal("w", s.warnMsgText.text);
            Assert.Equal("banhao-1", s.BanHao.text);
        }
    }
}

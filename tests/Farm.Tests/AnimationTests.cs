using System;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Farm.Tests
{
    public class AnimationTests
    {
        // AnimationAssist puts an event at ratio of the asked clip, plays it, and the event calls the Lua function once.
        [Fact]
        public void CreatAnimEventCallsTheLuaFunctionOnceAtTheRatioOfTheAskedClip()
        {
            TestEngine.Fresh();
            var lua = new LuaState();
            try
            {
                lua.DoString("a, b = 0, 0 function fa() a = a + 1 end function fb() b = b + 1 end function count() return a, b end");
                LuaFunction count = lua.GetFunction("count");
                Func<string> calls = () => { object[] r = count.Call(); return r[0] + "," + r[1]; };

                var go = new GameObject("farmer");
                var run = new AnimationClip { name = "run", length = 2 };
                var idle = new AnimationClip { name = "idle", length = 4 };
                go.AddComponent<Animator>().SetClips(0, run, idle);
                var assist = go.AddComponent<AnimationAssist>();

                assist.AnimEvent(); // no function set: nothing happens

                // 0.5 of the 2 s clip at index 0: fires after 1 s (30 frames), not before, and only once.
                assist.CreatAnimEvent(0.5f, lua.GetFunction("fa"), 0, 0);
                EngineLoop.Step(29);
                Assert.Equal("0,0", calls());
                EngineLoop.Step(1);
                Assert.Equal("1,0", calls());
                EngineLoop.Step(60);
                Assert.Equal("1,0", calls());

                // Index 1 takes the 4 s clip: 0.25 of it is again 1 s (index 0 would give 0.5 s).
                assist.CreatAnimEvent(0.25f, lua.GetFunction("fb"), 0, 1);
                EngineLoop.Step(29);
                Assert.Equal("1,0", calls());
                EngineLoop.Step(1);
                Assert.Equal("1,1", calls());
                EngineLoop.Step(120);
                Assert.Equal("1,1", calls());

                // Asked again on the 2 s clip at 0.75: only the new event fires, at 1.5 s, not the earlier one at 1 s.
                assist.CreatAnimEvent(0.75f, lua.GetFunction("fa"), 0, 0);
                EngineLoop.Step(44);
                Assert.Equal("1,1", calls());
                EngineLoop.Step(1);
                Assert.Equal("2,1", calls());
            }
            finally
            {
                lua.Dispose();
            }
        }
    }
}

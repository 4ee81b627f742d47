/*
 * Provides helpers that run Lua as the game does and tests how bound types behave when called from
 * Lua. LuaRun.State creates a LuaState with every wrap registered by LuaBinder. Call turns a chunk
 * into a global function and calls it with the given arguments. Errors captures Console.Error
 * around an action. The tests build structs from Lua tables, compare enums, and check that errors
 * in bound calls either come back through pcall or are logged, leaving the state usable.
 */
using System;
using System.IO;
using LuaInterface;
using Xunit;

namespace Farm.Tests
{
    /// <summary>Runs Lua the way the game does: a LuaState with every wrap bound by LuaBinder.</summary>
    static class LuaRun
    {
        public static LuaState State()
        {
            LuaState s = new LuaState();
            LuaBinder.Bind(s);
            return s;
        }

        // Runs the chunk as a function of (...) = args; its results, or null after an error.
        public static object[] Call(LuaState s, string chunk, params object[] args)
        {
            // Each call redefines the global __test, so successive chunks replace one another. The
            // chunk body sees the arguments as ..., and a trailing newline ends any final comment
            // in the chunk.
            s.DoString("__test = function(...) " + chunk + "\nend");
            // Call returns the Lua results as an array, with numbers coming back as double.
            return s.GetFunction("__test").Call(args);
        }

        // What the action writes to the error log (Debug.LogError / LogWarning).
        public static string Errors(Action action)
        {
            TextWriter old = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            // finally restores the previous writer even when the action throws.
            try { action(); }
            finally { Console.SetError(old); }
            return log.ToString();
        }
    }

    public class LuaTests
    {
        [Fact]
        public void ScriptBuildsBoundStructsAndReadsEnums()
        {
            LuaState s = LuaRun.State();
            object[] r = LuaRun.Call(s, @"
local ck = UnityEngine.GradientColorKey.New({r = 1, g = 0.5, b = 0.25, a = 1}, 0.75)
local ak = UnityEngine.GradientAlphaKey.New(0.125, 0.5)
return ck.color.r, ck.color.g, ck.color.b, ck.time, ak.alpha, ak.time,
  FarmCameraType.IntToEnum(2) == FarmCameraType.Camera_Production,
  FarmCameraType.IntToEnum(1) == FarmCameraType.Camera_Production");
            // Lua numbers come back as double, so each expected value is a double. IntToEnum(2)
            // maps to Camera_Production and IntToEnum(1) does not.
            Assert.Equal(new object[] { 1.0, 0.5, 0.25, 0.75, 0.125, 0.5, true, false }, r);
            s.Dispose();
        }

        [Fact]
        public void ScriptErrorsComeBackAsValuesAndLeaveTheStateRunning()
        {
            LuaState s = LuaRun.State();
            object[] r = LuaRun.Call(s, @"
local ok, enumErr = pcall(function() FarmCameraType.Camera_Free = 3 end)
local ok2, countErr = pcall(LuaFramework.CheckPointUtil.PushActionEvent, 'only one')
local ok3, typeErr = pcall(LuaFramework.CheckPointUtil.PushEvent, {})
local same = 0
for i = 1, 10 do
  local a, e = pcall(LuaFramework.CheckPointUtil.PushActionEvent, 'only one')
  local b, f = pcall(LuaFramework.CheckPointUtil.PushEvent, {})
  if not a and not b and e == countErr and f == typeErr then same = same + 1 end
end
return ok, enumErr, ok2, countErr, ok3, typeErr, same, FarmCameraType.Camera_Free == FarmCameraType.IntToEnum(0)");
            Assert.False((bool)r[0]);
            // Enum values are read-only from Lua, and Camera_Free stays equal to IntToEnum(0)
            // afterwards.
            Assert.Contains("'Camera_Free' is read-only", (string)r[1]);
            Assert.False((bool)r[2]);
            // A wrong argument count, and a Lua table where a JsonData is expected, raise Lua
            // errors that pcall catches.
            Assert.Contains("invalid arguments to method: LuaFramework.CheckPointUtil.PushActionEvent", (string)r[3]);
            Assert.False((bool)r[4]);
            Assert.Contains("LitJson.JsonData expected, got table", (string)r[5]);
            // Over ten repeats the messages stay identical, showing that a failed call leaves no
            // state behind that changes the next error.
            Assert.Equal(10.0, r[6]);
            Assert.True((bool)r[7]);
            // The failed pushes queued nothing, and the state still evaluates new chunks.
            Assert.Empty(LuaFramework.CheckPointUtil.CommonActionQueue);
            Assert.Equal(new object[] { 42.0 }, LuaRun.Call(s, "return 6 * 7"));
            s.Dispose();
        }

        [Fact]
        public void CallFromCSharpOfAFailingFunctionLogsAndReturns()
        {
            LuaState s = LuaRun.State();
            s.DoString(@"
function boom() error('boom in lua') end
function badArg() LuaFramework.CheckPointUtil.PushEvent(1) end
function fine(x) return x + 1 end");
            object[] r1 = null, r2 = null;
            string log = LuaRun.Errors(() =>
            {
                r1 = s.GetFunction("boom").Call();
                r2 = s.GetFunction("badArg").Call();
            });
            // Calling a failing function from C# returns null and writes the Lua error, or the
            // bad-argument message, to the log.
            Assert.Null(r1);
            Assert.Null(r2);
            Assert.Contains("boom in lua", log);
            Assert.Contains("bad argument #1", log);
            // The extra null argument is ignored by fine, and 2 + 1 comes back as 3.0.
            Assert.Equal(new object[] { 3.0 }, s.GetFunction("fine").Call(2, null));
            s.Dispose();
        }
    }
}

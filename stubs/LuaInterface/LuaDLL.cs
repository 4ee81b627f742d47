// Stand-in for ToLua's LuaInterface.LuaDLL, LuaCSFunction and MonoPInvokeCallbackAttribute (ToLua is not
// available here): the raw stack calls the wraps make, on KeraLua. Nothing here raises a Lua error:
// failures throw a C# exception or travel back as the error marker (see LuaState).
using System;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L) { return Lua.FromIntPtr(L).GetTop(); }

        public static double lua_tonumber(IntPtr L, int pos) { return Lua.FromIntPtr(L).ToNumber(pos); }

        public static double luaL_checknumber(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsNumber(pos)) throw ToLua.BadArgument(l, pos, "number");
            return l.ToNumber(pos);
        }

        // Only a real boolean passes: nil and numbers are refused.
        public static bool luaL_checkboolean(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(pos) != LuaType.Boolean) throw ToLua.BadArgument(l, pos, "boolean");
            return l.ToBoolean(pos);
        }

        public static void lua_pushboolean(IntPtr L, bool b) { Lua.FromIntPtr(L).PushBoolean(b); }
        public static void lua_pushinteger(IntPtr L, int n) { Lua.FromIntPtr(L).PushInteger(n); }
        public static void lua_pushnumber(IntPtr L, double n) { Lua.FromIntPtr(L).PushNumber(n); }
        public static void lua_pushvalue(IntPtr L, int pos) { Lua.FromIntPtr(L).PushCopy(pos); }

        public static void lua_pushstring(IntPtr L, string s)
        {
            Lua l = Lua.FromIntPtr(L);
            if (s == null) l.PushNil(); else l.PushString(s);
        }

        // Leaves the error marker and the message; the callback returns 2 and the Lua trampoline raises it.
        public static int luaL_throw(IntPtr L, string message)
        {
            Lua l = Lua.FromIntPtr(L);
            l.PushLightUserData(LuaState.Mark);
            l.PushString(message);
            return 2;
        }

        // With a nil (or destroyed) receiver o the given message is used, the exception's text otherwise.
        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            bool nil = o == null || (o is UnityEngine.Object u && u == null);
            return luaL_throw(L, nil && msg != null ? msg : e.Message);
        }

        // Replaces the value on top (the receiver) by a proxy whose reads call get(obj, key) and whose
        // writes call set(obj, key, value).
        public static void tolua_bindthis(IntPtr L, LuaCSFunction get, LuaCSFunction set)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaState s = LuaState.Get(l);
            int obj = l.GetTop();
            l.RawGetInteger(LuaRegistry.Index, s.refBindThis);
            l.PushCopy(obj);
            s.PushFunction(l, get, "this");
            s.PushFunction(l, set, "this");
            LuaState.Invoke(l, 3, 1);
            l.Remove(obj);
        }
    }
}

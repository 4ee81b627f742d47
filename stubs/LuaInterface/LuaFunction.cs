// Stand-in for ToLua's LuaInterface.LuaFunction (ToLua is not available here): a Lua function kept in the
// registry that C# calls under pcall; an error in it is logged, never thrown to the caller.
using System;
using KeraLua;

namespace LuaInterface
{
    public class LuaFunction
    {
        readonly LuaState state;
        int reference;

        internal LuaFunction(LuaState state, int reference)
        {
            this.state = state;
            this.reference = reference;
        }

        // Calls with each argument as a Lua value; returns the results, or null after an error (logged) or
        // when the function or its state is gone.
        public object[] Call(params object[] args)
        {
            Lua l = state.lua;
            if (l == null || reference == 0) return null;
            int top = l.GetTop();
            l.RawGetInteger(LuaRegistry.Index, reference);
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++) ToLua.PushAny(l.Handle, args[i]);
            if (!state.Protected(n, -1)) return null;
            object[] results = new object[l.GetTop() - top];
            for (int i = 0; i < results.Length; i++) results[i] = ToLua.ToObject(l.Handle, top + 1 + i);
            l.SetTop(top);
            return results;
        }

        // One argument passed as a single value (an array stays one object).
        public void Call<T1>(T1 arg1)
        {
            Call(new object[] { arg1 });
        }

        public void Dispose()
        {
            if (state.lua != null && reference != 0) state.lua.Unref(LuaRegistry.Index, reference);
            reference = 0;
        }

        internal void Push(Lua l)
        {
            if (state.lua == null || reference == 0) l.PushNil(); else l.RawGetInteger(LuaRegistry.Index, reference);
        }
    }
}

/// <summary>
/// Exposes FairyGUI.TypingEffect to Lua: Register declares the class and binds Start, Print,
/// PrintAll, Cancel and a constructor to static callbacks. Each callback takes its receiver from
/// stack slot 1, forwards the call to the managed method, pushes any result and returns how many
/// values it pushed, converting managed exceptions into Lua errors.
/// </summary>
public class FairyGUI_TypingEffectWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.TypingEffect), typeof(System.Object), null);
		L.RegFunction("Start", Start);
		L.RegFunction("Print", Print);
		L.RegFunction("PrintAll", PrintAll);
		L.RegFunction("Cancel", Cancel);
		L.RegFunction("New", _CreateFairyGUI_TypingEffect);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFairyGUI_TypingEffect(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is chosen by testing the single argument's type in order, TextField
			// first and then GTextField; no argument, two arguments or any other type is rejected.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<FairyGUI.TextField>(L, 1))
			{
				FairyGUI.TextField arg0 = (FairyGUI.TextField)LuaInterface.ToLua.ToObject(L, 1);
				FairyGUI.TypingEffect obj = new FairyGUI.TypingEffect(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<FairyGUI.GTextField>(L, 1))
			{
				FairyGUI.GTextField arg0 = (FairyGUI.GTextField)LuaInterface.ToLua.ToObject(L, 1);
				FairyGUI.TypingEffect obj = new FairyGUI.TypingEffect(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.TypingEffect.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Start(System.IntPtr L)
	{
		try
		{
			// Only the receiver is accepted; CheckArgsCount raises an error for any other count.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.TypingEffect obj = (FairyGUI.TypingEffect)LuaInterface.ToLua.CheckObject<FairyGUI.TypingEffect>(L, 1);
			obj.Start();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Print(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The argument count picks the overload: with just the receiver, Print() returns a
			// bool pushed as a Lua boolean; with one number, as in effect:Print(0.05),
			// Print(float) returns an IEnumerator that is pushed as an object.
			if (count == 1)
			{
				FairyGUI.TypingEffect obj = (FairyGUI.TypingEffect)LuaInterface.ToLua.CheckObject<FairyGUI.TypingEffect>(L, 1);
				bool o = obj.Print();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				FairyGUI.TypingEffect obj = (FairyGUI.TypingEffect)LuaInterface.ToLua.CheckObject<FairyGUI.TypingEffect>(L, 1);
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Collections.IEnumerator o = obj.Print(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: FairyGUI.TypingEffect.Print");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PrintAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.TypingEffect obj = (FairyGUI.TypingEffect)LuaInterface.ToLua.CheckObject<FairyGUI.TypingEffect>(L, 1);
			// The number is narrowed to float before PrintAll receives it, and nothing is returned
			// to Lua.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.PrintAll(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Cancel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.TypingEffect obj = (FairyGUI.TypingEffect)LuaInterface.ToLua.CheckObject<FairyGUI.TypingEffect>(L, 1);
			obj.Cancel();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}

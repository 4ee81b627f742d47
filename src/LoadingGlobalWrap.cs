/*
 * Binds the LoadingGlobal component for Lua: scene-loading calls, an event setter, the static
 * Instance and the nextSceneName and farm_fid fields. Methods expect the component as the first
 * argument, as with Lua's colon call, while Instance is read and written on the class itself. Each
 * callback returns the count of values it pushed and converts C# exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class LoadingGlobalWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LoadingGlobal), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("loadScene", loadScene);
		L.RegFunction("loadMapsScene", loadMapsScene);
		L.RegFunction("SetCurEvent", SetCurEvent);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, set_Instance);
		L.RegVar("nextSceneName", get_nextSceneName, set_nextSceneName);
		L.RegVar("farm_fid", get_farm_fid, set_farm_fid);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadScene(IntPtr L)
	{
		try
		{
			// The argument count, receiver included, picks the overload. A count of 2 means (self,
			// name) and loads with a null callback, and 3 adds a Lua function from slot 3. Any
			// other count raises an error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LoadingGlobal obj = (LoadingGlobal)ToLua.CheckObject<LoadingGlobal>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.loadScene(arg0, null);
				return 0;
			}
			else if (count == 3)
			{
				LoadingGlobal obj = (LoadingGlobal)ToLua.CheckObject<LoadingGlobal>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				obj.loadScene(arg0, arg1);
				return 0;
			}
			else
			{
				// For example, obj:loadScene() with no name gives a count of 1 and ends here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LoadingGlobal.loadScene");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadMapsScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LoadingGlobal obj = (LoadingGlobal)ToLua.CheckObject<LoadingGlobal>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The Lua number is truncated toward zero, so 3.9 arrives as 3.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.loadMapsScene(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCurEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LoadingGlobal obj = (LoadingGlobal)ToLua.CheckObject<LoadingGlobal>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetCurEvent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Instance is static, so no receiver is read from the stack.
			ToLua.Push(L, LoadingGlobal.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nextSceneName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((LoadingGlobal)o).nextSceneName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The receiver and this message are handed to the error helper so that indexing a nil
			// value is reported with the field's name.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nextSceneName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_farm_fid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((LoadingGlobal)o).farm_fid;
			// farm_fid goes to Lua as an integer, not as a floating-point number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index farm_fid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		try
		{
			// The new value comes from slot 2, and slot 1 is not used because the field is static.
			// CheckObject raises an error if slot 2 is not a LoadingGlobal.
			LoadingGlobal.Instance = (LoadingGlobal)ToLua.CheckObject<LoadingGlobal>(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nextSceneName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LoadingGlobal obj = (LoadingGlobal)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.nextSceneName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nextSceneName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_farm_fid(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LoadingGlobal obj = (LoadingGlobal)o;
			// As in loadMapsScene, a fractional value is truncated, e.g. 12.5 is stored as 12.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.farm_fid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index farm_fid on a nil value");
		}
	}
}

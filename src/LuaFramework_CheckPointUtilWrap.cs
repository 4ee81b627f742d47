/*
 * Exposes the static members of LuaFramework.CheckPointUtil to Lua through tolua. Register must
 * run on a LuaState before scripts can use the class. It declares the class with object as its
 * base and binds each wrapper function and the CommonActionQueue property. Most wrappers check the
 * argument count and types on the Lua stack, call the matching static method, push any result and
 * return how many values they pushed. A .NET exception is turned into a Lua error by
 * toluaL_exception instead of escaping into native code.
 */
using System;
using LuaInterface;

public class LuaFramework_CheckPointUtilWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call between this and EndClass attaches to the class opened
		// here, so new bindings must go inside this bracket.
		L.BeginClass(typeof(LuaFramework.CheckPointUtil), typeof(object), null);
		L.RegFunction("PushActionEvent", new LuaCSFunction(LuaFramework_CheckPointUtilWrap.PushActionEvent));
		L.RegFunction("PushGoldRoadEvent", new LuaCSFunction(LuaFramework_CheckPointUtilWrap.PushGoldRoadEvent));
		L.RegFunction("PushEvent", new LuaCSFunction(LuaFramework_CheckPointUtilWrap.PushEvent));
		L.RegFunction("SendToServer", new LuaCSFunction(LuaFramework_CheckPointUtilWrap.SendToServer));
		L.RegFunction("SendActionQueue", new LuaCSFunction(LuaFramework_CheckPointUtilWrap.SendActionQueue));
		L.RegFunction("SendASAs", new LuaCSFunction(LuaFramework_CheckPointUtilWrap.SendASAs));
		L.RegFunction("SendIAd", new LuaCSFunction(LuaFramework_CheckPointUtilWrap.SendIAd));
		// Lua's New maps to the parameterless constructor wrapper, which rejects any arguments.
		L.RegFunction("New", new LuaCSFunction(LuaFramework_CheckPointUtilWrap._CreateLuaFramework_CheckPointUtil));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// CommonActionQueue is exposed as a read-write property backed by the getter and setter
		// wrappers below.
		L.RegVar("CommonActionQueue", new LuaCSFunction(LuaFramework_CheckPointUtilWrap.get_CommonActionQueue), new LuaCSFunction(LuaFramework_CheckPointUtilWrap.set_CommonActionQueue));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native Lua code under ahead-of-time
	/// compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_CheckPointUtil(IntPtr L)
	{
		int result;
		try
		{
			// The stack height equals the number of arguments Lua passed, which picks the overload
			// below.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				LuaFramework.CheckPointUtil obj = new LuaFramework.CheckPointUtil();
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				// luaL_throw raises a Lua error and its return value is passed back unchanged.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.CheckPointUtil.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushActionEvent(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Missing trailing arguments get defaults: PushActionEvent("a", "b") calls
			// PushActionEvent("a", "b", "", "commonlog"). Three arguments keep "commonlog" as the
			// fourth.
			if (num == 2)
			{
				string arg = ToLua.CheckString(L, 1);
				string arg2 = ToLua.CheckString(L, 2);
				LuaFramework.CheckPointUtil.PushActionEvent(arg, arg2, "", "commonlog");
				result = 0;
			}
			else if (num == 3)
			{
				string arg3 = ToLua.CheckString(L, 1);
				string arg4 = ToLua.CheckString(L, 2);
				string arg5 = ToLua.CheckString(L, 3);
				LuaFramework.CheckPointUtil.PushActionEvent(arg3, arg4, arg5, "commonlog");
				result = 0;
			}
			else if (num == 4)
			{
				string arg6 = ToLua.CheckString(L, 1);
				string arg7 = ToLua.CheckString(L, 2);
				string arg8 = ToLua.CheckString(L, 3);
				string arg9 = ToLua.CheckString(L, 4);
				LuaFramework.CheckPointUtil.PushActionEvent(arg6, arg7, arg8, arg9);
				result = 0;
			}
			else
			{
				// Any other count, including zero or five, is reported as a Lua error.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.CheckPointUtil.PushActionEvent");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushGoldRoadEvent(IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount raises an error unless exactly three arguments were passed. The catch
			// below turns that error into a Lua error.
			ToLua.CheckArgsCount(L, 3);
			string arg = ToLua.CheckString(L, 1);
			string arg2 = ToLua.CheckString(L, 2);
			string arg3 = ToLua.CheckString(L, 3);
			LuaFramework.CheckPointUtil.PushGoldRoadEvent(arg, arg2, arg3);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument must be a JsonData object already pushed from C#. Any other value fails
			// the type check.
			LitJson.JsonData info = (LitJson.JsonData)ToLua.CheckObject<LitJson.JsonData>(L, 1);
			LuaFramework.CheckPointUtil.PushEvent(info);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendToServer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.CheckPointUtil.SendToServer();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendActionQueue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The enumerator is handed to Lua rather than run here, and this wrapper never
			// advances it.
			System.Collections.IEnumerator o = LuaFramework.CheckPointUtil.SendActionQueue();
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendASAs(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string url = ToLua.CheckString(L, 1);
			LuaFramework.CheckPointUtil.SendASAs(url);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendIAd(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string url = ToLua.CheckString(L, 1);
			// As with SendActionQueue, the enumerator from SendIAd is returned unstarted.
			System.Collections.IEnumerator o = LuaFramework.CheckPointUtil.SendIAd(url);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CommonActionQueue(IntPtr L)
	{
		int result;
		try
		{
			// No arguments are read. The current queue reference is pushed as a userdata object.
			ToLua.PushObject(L, LuaFramework.CheckPointUtil.CommonActionQueue);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CommonActionQueue(IntPtr L)
	{
		int result;
		try
		{
			// The new value is read from stack slot 2 and must be a Queue<JsonData>. Any other
			// type raises an error and leaves the field unchanged.
			LuaFramework.CheckPointUtil.CommonActionQueue = (global::System.Collections.Generic.Queue<LitJson.JsonData>)ToLua.CheckObject<global::System.Collections.Generic.Queue<LitJson.JsonData>>(L, 2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}

/*
 * Binds the InfoObj component for Lua: a string lookup method, equality, string conversion and the
 * dataObj array field. Each callback reads its arguments from the Lua stack and returns how many
 * results it pushed. It turns any C# exception into a Lua error rather than letting it cross the
 * native boundary.
 */
using System;
using LuaInterface;

public class InfoObjWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(InfoObj), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("getValueStr", getValueStr);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("dataObj", get_dataObj, set_dataObj);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getValueStr(IntPtr L)
	{
		try
		{
			// Exactly two stack slots are required: the InfoObj receiver in slot 1 and the key
			// string in slot 2.
			ToLua.CheckArgsCount(L, 2);
			InfoObj obj = (InfoObj)ToLua.CheckObject<InfoObj>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.getValueStr(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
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
			// Comparison uses UnityEngine.Object's overloaded ==, so a destroyed component
			// compares equal to nil.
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
	static int get_dataObj(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			DataObj[] ret = ((InfoObj)o).dataObj;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The receiver and this message go to the error helper, so a read on a nil object can
			// be reported as such.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataObj on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dataObj(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			InfoObj obj = (InfoObj)o;
			// Slot 2 must hold an array of DataObj, and the assignment replaces the field's whole
			// array reference.
			DataObj[] arg0 = ToLua.CheckObjectArray<DataObj>(L, 2);
			obj.dataObj = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataObj on a nil value");
		}
	}
}

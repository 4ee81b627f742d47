/*
 * Exposes the FarmCameraType enum to Lua as a read-only table of five members plus an IntToEnum
 * converter. Register must run on the LuaState before scripts use the enum. It also installs
 * CheckType and Push as the type's check and push hooks, so other bindings can accept and return
 * this enum.
 */
using System;
using LuaInterface;

public class FarmCameraTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(FarmCameraType));
		// Each member is registered with a getter and a null setter, so Lua can read a member but
		// not assign it.
		L.RegVar("Camera_Free", get_Camera_Free, null);
		L.RegVar("Camera_LockScreen", get_Camera_LockScreen, null);
		L.RegVar("Camera_Production", get_Camera_Production, null);
		L.RegVar("Camera_MoveBuild", get_Camera_MoveBuild, null);
		L.RegVar("Camera_GuidePanel", get_Camera_GuidePanel, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<FarmCameraType>.Check = CheckType;
		StackTraits<FarmCameraType>.Push = Push;
	}

	static void Push(IntPtr L, FarmCameraType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(FarmCameraType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Camera_Free(IntPtr L)
	{
		ToLua.Push(L, FarmCameraType.Camera_Free);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Camera_LockScreen(IntPtr L)
	{
		ToLua.Push(L, FarmCameraType.Camera_LockScreen);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Camera_Production(IntPtr L)
	{
		ToLua.Push(L, FarmCameraType.Camera_Production);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Camera_MoveBuild(IntPtr L)
	{
		ToLua.Push(L, FarmCameraType.Camera_MoveBuild);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Camera_GuidePanel(IntPtr L)
	{
		ToLua.Push(L, FarmCameraType.Camera_GuidePanel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number, so IntToEnum(nil) yields the enum value 0. A
		// fraction is truncated, e.g. 2.7 becomes (FarmCameraType)2, and a number with no named
		// member is not rejected.
		FarmCameraType arg0 = (FarmCameraType)LuaDLL.lua_tonumber(L, 1);
		ToLua.Push(L, arg0);
		return 1;
	}
}

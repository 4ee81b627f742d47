/*
 * Exposes Unity's SpriteDrawMode enum to Lua: Register creates a Lua enum table with its three
 * values and an IntToEnum converter. It also installs hooks so that generic marshalling can check
 * and push this enum type.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UnityEngine_SpriteDrawModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(SpriteDrawMode));
        // Passing null as the setter makes each value read-only from Lua.
        L.RegVar("Simple", get_Simple, null);
        L.RegVar("Sliced", get_Sliced, null);
        L.RegVar("Tiled", get_Tiled, null);
        L.RegFunction("IntToEnum", IntToEnum);
        L.EndEnum();
        TypeTraits<SpriteDrawMode>.Check = CheckType;
        StackTraits<SpriteDrawMode>.Push = Push;
    }

    private static void Push(IntPtr L, SpriteDrawMode arg)
    {
        ToLua.Push(L, arg);
    }

    private static bool CheckType(IntPtr L, int pos)
    {
        return TypeChecker.CheckEnumType(typeof(SpriteDrawMode), L, pos);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Simple(IntPtr L)
    {
        ToLua.Push(L, SpriteDrawMode.Simple);
        // Returning 1 tells Lua that one pushed value is the result.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Sliced(IntPtr L)
    {
        ToLua.Push(L, SpriteDrawMode.Sliced);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Tiled(IntPtr L)
    {
        ToLua.Push(L, SpriteDrawMode.Tiled);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IntToEnum(IntPtr L)
    {
        // The Lua number is truncated, so 1.9 becomes 1. The cast below does no range check, so 7
        // yields an enum value that matches no named member.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        SpriteDrawMode o = (SpriteDrawMode)arg0;
        ToLua.Push(L, o);
        return 1;
    }
}

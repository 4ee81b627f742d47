/// <summary>
/// Binds Unity's GradientColorKey struct for Lua in the same shape as the alpha-key wrapper, with a
/// color property in place of alpha. Colors cross the boundary through ToLua.ToColor when read and
/// ToLua.Push when returned, while time travels as a plain number. Getters return one pushed value
/// and setters none, after writing their changed copy back to the first stack slot.
/// </summary>
public class UnityEngine_GradientColorKeyWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.GradientColorKey), null);
		L.RegFunction("New", _CreateUnityEngine_GradientColorKey);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("color", get_color, set_color);
		L.RegVar("time", get_time, set_time);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_GradientColorKey(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// ToColor converts the first argument, so New(color, 0.25) places that color at
				// time 0.25; no arguments yields a default key and any other count throws.
				UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 1);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.GradientColorKey obj = new UnityEngine.GradientColorKey(arg0,arg1);
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else if (count == 0)
			{
				LuaInterface.ToLua.PushValue(L, new UnityEngine.GradientColorKey());
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.GradientColorKey.New");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_color(System.IntPtr L)
	{
		object o = null;

		try
		{
			// For a nil receiver the cast below unboxes null and throws, and the catch reports it
			// with the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Color ret = ((UnityEngine.GradientColorKey)o).color;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_time(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((UnityEngine.GradientColorKey)o).time;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index time on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_color(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GradientColorKey obj = (UnityEngine.GradientColorKey)o;
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			// Assigning to the local copy alone leaves the Lua value unchanged; SetBack passes the
			// updated struct back for slot 1.
			obj.color = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_time(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GradientColorKey obj = (UnityEngine.GradientColorKey)o;
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.time = arg0;
			// Same write-back as set_color; without it, time assignments from Lua would change
			// only the local copy.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index time on a nil value");
		}
	}
}

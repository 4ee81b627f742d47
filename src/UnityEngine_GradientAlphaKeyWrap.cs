/// <summary>
/// Exposes Unity's GradientAlphaKey struct to Lua through the LuaInterface binding layer. Register
/// binds a New constructor, a __tostring handler and alpha/time properties for the type. Each
/// callback reads its arguments from the Lua stack, works on an unboxed copy of the struct and
/// returns how many values it pushed.
/// </summary>
public class UnityEngine_GradientAlphaKeyWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass bracket the registrations; every RegFunction and RegVar between
		// them attaches to this type, so new members belong inside the pair.
		L.BeginClass(typeof(UnityEngine.GradientAlphaKey), null);
		L.RegFunction("New", _CreateUnityEngine_GradientAlphaKey);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("alpha", get_alpha, set_alpha);
		L.RegVar("time", get_time, set_time);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_GradientAlphaKey(System.IntPtr L)
	{
		try
		{
			// The argument count picks the overload: two numbers, e.g. New(0.5, 1) giving alpha
			// 0.5 at time 1, or none for a default key; any other count, such as 1, reaches the
			// throw.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.GradientAlphaKey obj = new UnityEngine.GradientAlphaKey(arg0,arg1);
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else if (count == 0)
			{
				LuaInterface.ToLua.PushValue(L, new UnityEngine.GradientAlphaKey());
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.GradientAlphaKey.New");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_alpha(System.IntPtr L)
	{
		// Declared outside try so the catch can pass the object read so far, or null if reading
		// failed, along with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing a null o throws here, which sends a nil receiver into the catch.
			float ret = ((UnityEngine.GradientAlphaKey)o).alpha;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index alpha on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_time(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((UnityEngine.GradientAlphaKey)o).time;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index time on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_alpha(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GradientAlphaKey obj = (UnityEngine.GradientAlphaKey)o;
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.alpha = arg0;
			// obj is a copy of the struct, so the new alpha only reaches the Lua-side value
			// through SetBack on slot 1; setters return 0 because they push nothing.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index alpha on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_time(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GradientAlphaKey obj = (UnityEngine.GradientAlphaKey)o;
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.time = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index time on a nil value");
		}
	}
}

/*
 * Binds the LoadingPanel component for Lua: a SetCurEvent method, equality, string conversion and
 * read/write access to seven fields holding UI references and float settings. Getters read the
 * panel from slot 1 and push one value. Setters read the panel from slot 1 and the new value from
 * slot 2, and push nothing. Reference-typed setters check slot 2 against the field's type before
 * assigning, float setters narrow the Lua number to float, and any C# exception, including a
 * failed cast of slot 1, becomes a Lua error naming the field.
 */
using System;
using LuaInterface;

public class LoadingPanelWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LoadingPanel), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetCurEvent", SetCurEvent);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("loadingSlider", get_loadingSlider, set_loadingSlider);
		L.RegVar("loadingCow", get_loadingCow, set_loadingCow);
		L.RegVar("loadingSpeed", get_loadingSpeed, set_loadingSpeed);
		L.RegVar("TipLogin", get_TipLogin, set_TipLogin);
		L.RegVar("Cur_msg", get_Cur_msg, set_Cur_msg);
		L.RegVar("newSliderImage", get_newSliderImage, set_newSliderImage);
		L.RegVar("newSliderImage_width", get_newSliderImage_width, set_newSliderImage_width);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCurEvent(IntPtr L)
	{
		try
		{
			// Two arguments are required, the panel in slot 1 and the event name string in slot 2.
			// Any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 2);
			LoadingPanel obj = (LoadingPanel)ToLua.CheckObject<LoadingPanel>(L, 1);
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
			// Unity's overloaded == treats a destroyed object as equal to null, so comparing a
			// destroyed panel with nil gives true.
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
	static int get_loadingSlider(IntPtr L)
	{
		object o = null;
		try
		{
			// ToObject does no type check, so a slot 1 value that is not a LoadingPanel fails at
			// the cast below and is caught as an exception.
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Image ret = ((LoadingPanel)o).loadingSlider;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingSlider on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadingCow(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((LoadingPanel)o).loadingCow;
			// GameObject is a sealed Unity type, so PushSealed is used here, while the Image and
			// Text fields go through Push.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingCow on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadingSpeed(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((LoadingPanel)o).loadingSpeed;
			// A float widens to a Lua number without loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TipLogin(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Text ret = ((LoadingPanel)o).TipLogin;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipLogin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Cur_msg(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// Cur_msg is a Text reference like TipLogin and is pushed the same way.
			UnityEngine.UI.Text ret = ((LoadingPanel)o).Cur_msg;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Cur_msg on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_newSliderImage(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.RectTransform ret = ((LoadingPanel)o).newSliderImage;
			// RectTransform is also sealed, so PushSealed is used here as it is for loadingCow.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index newSliderImage on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_newSliderImage_width(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((LoadingPanel)o).newSliderImage_width;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index newSliderImage_width on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loadingSlider(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LoadingPanel obj = (LoadingPanel)o;
			// The generic CheckObject rejects a slot 2 value that is not an Image, so a wrong type
			// raises an error before the field changes.
			UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
			obj.loadingSlider = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingSlider on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loadingCow(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LoadingPanel obj = (LoadingPanel)o;
			// The non-generic CheckObject with typeof(GameObject) does the same type check as the
			// generic form used for Image.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.loadingCow = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingCow on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loadingSpeed(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LoadingPanel obj = (LoadingPanel)o;
			// The Lua double is narrowed to float, so extra digits are lost, e.g. 0.1234567891 is
			// stored as about 0.12345679.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.loadingSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TipLogin(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LoadingPanel obj = (LoadingPanel)o;
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.TipLogin = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipLogin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Cur_msg(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LoadingPanel obj = (LoadingPanel)o;
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.Cur_msg = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Cur_msg on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_newSliderImage(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LoadingPanel obj = (LoadingPanel)o;
			// As with loadingCow, the typed check on slot 2 prevents a value that is not a
			// RectTransform from being stored.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			obj.newSliderImage = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index newSliderImage on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_newSliderImage_width(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LoadingPanel obj = (LoadingPanel)o;
			// This is the same narrowing as for loadingSpeed. A width beyond float's range becomes
			// infinity.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.newSliderImage_width = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index newSliderImage_width on a nil value");
		}
	}
}

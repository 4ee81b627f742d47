/*
 * Exposes the LuaFramework.GameStartUp MonoBehaviour to Lua scripts through ToLua. Register binds
 * Lua names to static callbacks on a LuaState. Each callback reads its arguments from the Lua
 * stack by position, calls the matching C# member and pushes any result back. Instance calls and
 * field accessors expect the GameStartUp object in stack slot 1; arguments or assigned values
 * follow from slot 2. Every callback wraps its body in try/catch and turns any C# exception into a
 * Lua error, so no managed exception escapes into the native Lua runtime.
 */
using LuaInterface;

/// <summary>
/// Holds only static members. The callbacks share no state; each one works only on the Lua stack it
/// is given and on the GameStartUp object or static members it names.
/// </summary>
public class LuaFramework_GameStartUpWrap {
	/// <summary>
	/// Must run on a LuaState before any Lua code uses GameStartUp members. Every RegFunction and
	/// RegVar call has to sit between BeginClass and EndClass so the names land in this class's
	/// metatable rather than in some other table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		// Passing MonoBehaviour as the base type lets Lua lookups that miss every name registered
		// here fall through to the members bound for MonoBehaviour and its ancestors.
		L.BeginClass(typeof(LuaFramework.GameStartUp), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("ShowTipPanel", ShowTipPanel);
		L.RegFunction("RefreshVersion", RefreshVersion);
		L.RegFunction("RefreshBanHao", RefreshBanHao);
		L.RegFunction("ShowLoginObj", ShowLoginObj);
		L.RegFunction("ResetTicker", ResetTicker);
		L.RegFunction("StartLoading", StartLoading);
		L.RegFunction("HideLoginBtn", HideLoginBtn);
		L.RegFunction("setHideWXLoginBtn", setHideWXLoginBtn);
		L.RegFunction("StartLogin", StartLogin);
		L.RegFunction("StartLoginCommon", StartLoginCommon);
		L.RegFunction("StartLogin233", StartLogin233);
		L.RegFunction("ImmediateLogin", ImmediateLogin);
		L.RegFunction("ExigenStop", ExigenStop);
		L.RegFunction("CheckMemory", CheckMemory);
		L.RegFunction("OpenAppStore", OpenAppStore);
		L.RegFunction("ShowLoadingPanel", ShowLoadingPanel);
		L.RegFunction("SetEvent", SetEvent);
		L.RegFunction("CenterGroupActive", CenterGroupActive);
		// Binding __eq makes Lua's == operator on two GameStartUp values run op_Equality below
		// instead of comparing raw userdata identity.
		L.RegFunction("__eq", op_Equality);
		// The __tostring metamethod lets tostring() and print() on the object produce readable
		// text through ToLua's shared helper.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Instance is paired with static accessors: get_Instance and set_Instance never read slot
		// 1 as an object, so Lua code can use it through the class table itself.
		L.RegVar("Instance", get_Instance, set_Instance);
		L.RegVar("IsLoading", get_IsLoading, set_IsLoading);
		L.RegVar("HnitMsg", get_HnitMsg, set_HnitMsg);
		L.RegVar("TipLogin", get_TipLogin, set_TipLogin);
		L.RegVar("WXLogin", get_WXLogin, set_WXLogin);
		L.RegVar("GuestBtn", get_GuestBtn, set_GuestBtn);
		L.RegVar("LoginObj", get_LoginObj, set_LoginObj);
		L.RegVar("NickNameInput", get_NickNameInput, set_NickNameInput);
		L.RegVar("forceServerInput", get_forceServerInput, set_forceServerInput);
		L.RegVar("SliderObj", get_SliderObj, set_SliderObj);
		L.RegVar("Hint", get_Hint, set_Hint);
		L.RegVar("ToggleGuide", get_ToggleGuide, set_ToggleGuide);
		L.RegVar("BanHao", get_BanHao, set_BanHao);
		L.RegVar("Cur_msg", get_Cur_msg, set_Cur_msg);
		L.RegVar("TipPanel", get_TipPanel, set_TipPanel);
		L.RegVar("TipTitle", get_TipTitle, set_TipTitle);
		L.RegVar("TipTip", get_TipTip, set_TipTip);
		L.RegVar("TipCancel", get_TipCancel, set_TipCancel);
		L.RegVar("TipLink", get_TipLink, set_TipLink);
		L.RegVar("TipOk", get_TipOk, set_TipOk);
		L.RegVar("CenterGroup", get_CenterGroup, set_CenterGroup);
		L.RegVar("warnMsgText", get_warnMsgText, set_warnMsgText);
		L.RegVar("is_warnMsg", get_is_warnMsg, set_is_warnMsg);
		L.RegVar("warnMsg", get_warnMsg, set_warnMsg);
		L.RegVar("ticker", get_ticker, set_ticker);
		L.RegVar("TargetValue", get_TargetValue, set_TargetValue);
		// Passing null as the setter makes SetVersion read-only from Lua, so assigning to it from
		// a script raises an error instead of reaching the C# field.
		L.RegVar("SetVersion", get_SetVersion, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which ahead-of-time platforms
	/// need before Lua's C runtime may call into managed code. An int return is the count of values
	/// left on the stack as results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowTipPanel(System.IntPtr L) {
		try {
			// The expected count of six includes the object itself in slot 1, so Lua must use
			// colon syntax, for example obj:ShowTipPanel(title, tip, flag, onOk, onCancel). A dot
			// call passes only five values and fails here before any value is read.
			ToLua.CheckArgsCount(L, 6);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			// CheckDelegate wraps the Lua function in slot 5 as a System.Action. A Lua value of
			// any other kind raises an error before ShowTipPanel runs.
			System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
			System.Action arg4 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 6);
			obj.ShowTipPanel(arg0, arg1, arg2, arg3, arg4);
			// Returning 0 tells Lua the call produced no results, matching the void method.
			return 0;
		}
		catch(System.Exception e) {
			// toluaL_exception raises the Lua error for the caught exception. The value it returns
			// is passed back only because the callback signature needs an int.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshVersion(System.IntPtr L) {
		try {
			// RefreshVersion is static and takes nothing, so Lua must call it with dot syntax on
			// the class. A colon call pushes the object as an extra value, which makes the count
			// nonzero and fails this check.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.GameStartUp.RefreshVersion();
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshBanHao(System.IntPtr L) {
		try {
			// Static like RefreshVersion, so the single string sits in slot 1 and not slot 2.
			// CheckString raises a Lua error when that slot holds a value it cannot accept as a
			// string.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.GameStartUp.RefreshBanHao(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowLoginObj(System.IntPtr L) {
		try {
			// The count of one is only the object, so ShowLoginObj must be called with colon
			// syntax and no further arguments.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			obj.ShowLoginObj();
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetTicker(System.IntPtr L) {
		try {
			// Same shape as ShowLoginObj: slot 1 must hold a GameStartUp, and CheckObject raises a
			// Lua error if it holds another type.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			obj.ResetTicker();
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLoading(System.IntPtr L) {
		try {
			// Two slots: the object and one string, which is passed to StartLoading unchanged.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.StartLoading(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideLoginBtn(System.IntPtr L) {
		try {
			// One slot for the object alone; any extra argument from Lua makes the count check
			// fail.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			obj.HideLoginBtn();
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setHideWXLoginBtn(System.IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			// luaL_checknumber yields a double, and the cast to int drops the fraction toward
			// zero, so 2.7 arrives as 2 and -2.7 as -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.setHideWXLoginBtn(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLogin(System.IntPtr L) {
		try {
			// StartLogin, StartLoginCommon and ImmediateLogin all share this one-slot shape,
			// differing only in which GameStartUp method they invoke.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			obj.StartLogin();
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLoginCommon(System.IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			obj.StartLoginCommon();
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLogin233(System.IntPtr L) {
		try {
			// Slot 2 must be a string; it is handed to StartLogin233 as its only argument.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.StartLogin233(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ImmediateLogin(System.IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			obj.ImmediateLogin();
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExigenStop(System.IntPtr L) {
		try {
			// Four slots: the object, a number cut to int, and two strings, read in that order and
			// passed in the same order to ExigenStop.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			// The same truncation as in setHideWXLoginBtn applies here, so a Lua value of 3.9
			// reaches ExigenStop as 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			obj.ExigenStop(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckMemory(System.IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			// The float result of CheckMemory is pushed as a Lua number, and returning 1 hands
			// exactly that one value back to the Lua caller.
			float o = obj.CheckMemory();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenAppStore(System.IntPtr L) {
		try {
			// The object plus one string, passed straight to OpenAppStore.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.OpenAppStore(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowLoadingPanel(System.IntPtr L) {
		try {
			// ShowLoadingPanel has two C# overloads, so the callback counts the stack values to
			// choose one instead of enforcing a fixed count up front.
			int count = LuaDLL.lua_gettop(L);

			// Two values mean the object plus a progress number, so obj:ShowLoadingPanel(0.5)
			// takes this branch and calls the one-argument overload with 0.5 as a float.
			if (count == 2) {
				LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				obj.ShowLoadingPanel(arg0);
				return 0;
			}
			else if (count == 3) {
				LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.ShowLoadingPanel(arg0, arg1);
				return 0;
			}
			
			// Any other count, such as a dot call with a single value or a call with four, matches
			// neither overload and raises this Lua error. Nothing is called on the object in that
			// case.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.GameStartUp.ShowLoadingPanel");
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEvent(System.IntPtr L) {
		try {
			// The object plus one string, forwarded to SetEvent.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetEvent(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CenterGroupActive(System.IntPtr L) {
		try {
			// luaL_checkboolean requires slot 2 to be a Lua boolean, which then goes to
			// CenterGroupActive.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.CenterGroupActive(arg0);
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either side may be nil. The cast to
			// UnityEngine.Object throws for a non-Unity object, and that exception becomes a Lua
			// error through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This comparison uses UnityEngine.Object's overloaded ==, so a destroyed object
			// compares equal to nil from Lua, not just to itself.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(System.IntPtr L) {
		try {
			// The getter reads the static field directly and ignores the stack contents, returning
			// one value.
			ToLua.Push(L, LuaFramework.GameStartUp.Instance);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsLoading(System.IntPtr L) {
		// The object is declared outside the try so the catch can pass whatever was read to
		// toluaL_exception. The Lua error can then carry the "nil value" text when slot 1 held no
		// object.
		object o = null;

		try {
			// If slot 1 is nil, o stays null and the field access on the next line throws
			// NullReferenceException, which the catch reports with the field's name.
			o = ToLua.ToObject(L, 1);
			bool ret = ((LuaFramework.GameStartUp)o).IsLoading;
			// A C# bool becomes a Lua boolean, so scripts test it directly rather than comparing
			// against 0.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLoading on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HnitMsg(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Text ret = ((LuaFramework.GameStartUp)o).HnitMsg;
			// All UI component getters push through ToLua.Push, which keeps one Lua userdata per
			// C# object so repeated reads do not create new wrappers.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HnitMsg on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TipLogin(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Text ret = ((LuaFramework.GameStartUp)o).TipLogin;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipLogin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WXLogin(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Button ret = ((LuaFramework.GameStartUp)o).WXLogin;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WXLogin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuestBtn(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Button ret = ((LuaFramework.GameStartUp)o).GuestBtn;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GuestBtn on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LoginObj(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((LuaFramework.GameStartUp)o).LoginObj;
			// GameObject is a sealed type, so PushSealed can skip the runtime type lookup that a
			// general push performs before choosing the metatable.
			ToLua.PushSealed<UnityEngine.GameObject>(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LoginObj on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NickNameInput(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.InputField ret = ((LuaFramework.GameStartUp)o).NickNameInput;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NickNameInput on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_forceServerInput(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.InputField ret = ((LuaFramework.GameStartUp)o).forceServerInput;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forceServerInput on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SliderObj(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((LuaFramework.GameStartUp)o).SliderObj;
			// Same sealed-type push as LoginObj, for the second GameObject field.
			ToLua.PushSealed<UnityEngine.GameObject>(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SliderObj on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Hint(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Text ret = ((LuaFramework.GameStartUp)o).Hint;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Hint on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ToggleGuide(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Toggle ret = ((LuaFramework.GameStartUp)o).ToggleGuide;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ToggleGuide on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BanHao(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Text ret = ((LuaFramework.GameStartUp)o).BanHao;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BanHao on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Cur_msg(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Text ret = ((LuaFramework.GameStartUp)o).Cur_msg;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Cur_msg on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TipPanel(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((LuaFramework.GameStartUp)o).TipPanel;
			// TipPanel is typed as Transform rather than GameObject, so Lua receives the Transform
			// wrapper and reaches its GameObject through that.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipPanel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TipTitle(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Text ret = ((LuaFramework.GameStartUp)o).TipTitle;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipTitle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TipTip(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Text ret = ((LuaFramework.GameStartUp)o).TipTip;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipTip on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TipCancel(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Button ret = ((LuaFramework.GameStartUp)o).TipCancel;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipCancel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TipLink(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Button ret = ((LuaFramework.GameStartUp)o).TipLink;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipLink on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TipOk(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Button ret = ((LuaFramework.GameStartUp)o).TipOk;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipOk on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CenterGroup(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((LuaFramework.GameStartUp)o).CenterGroup;
			// The third GameObject field, pushed the same way as LoginObj and SliderObj.
			ToLua.PushSealed<UnityEngine.GameObject>(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CenterGroup on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_warnMsgText(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Text ret = ((LuaFramework.GameStartUp)o).warnMsgText;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index warnMsgText on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is_warnMsg(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((LuaFramework.GameStartUp)o).is_warnMsg;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index is_warnMsg on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_warnMsg(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((LuaFramework.GameStartUp)o).warnMsg;
			// warnMsg is a plain C# string, so it is pushed as a Lua string value and is not
			// wrapped as userdata.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index warnMsg on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ticker(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			int ret = ((LuaFramework.GameStartUp)o).ticker;
			// ticker is pushed as a Lua integer, so any arithmetic on it in Lua starts from a
			// whole number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ticker on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetValue(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			float ret = ((LuaFramework.GameStartUp)o).TargetValue;
			// The float widens to a Lua number without loss, although set_TargetValue narrows it
			// again on the way back.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetValue on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SetVersion(System.IntPtr L) {
		object o = null;

		try {
			// The getter itself is registered like every other one; only the missing setter in
			// Register makes this field read-only from Lua.
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.Image ret = ((LuaFramework.GameStartUp)o).SetVersion;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SetVersion on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(System.IntPtr L) {
		try {
			// For a static assignment the value sits in slot 2 and slot 1 is not read as an
			// object. CheckObject raises a Lua error if the value is not a GameStartUp.
			LuaFramework.GameStartUp arg0 = (LuaFramework.GameStartUp)ToLua.CheckObject<LuaFramework.GameStartUp>(L, 2);
			LuaFramework.GameStartUp.Instance = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsLoading(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// The object in slot 1 is only cast, so a nil there throws on the assignment line and
			// is reported as indexing IsLoading on nil. A non-boolean value in slot 2 fails this
			// check first.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsLoading = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsLoading on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HnitMsg(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// CheckObject rejects a value that is not a Text, so a wrongly typed assignment from
			// Lua raises an error and leaves the field untouched.
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.HnitMsg = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HnitMsg on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TipLogin(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.TipLogin = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipLogin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WXLogin(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// Button fields such as WXLogin, GuestBtn and the tip buttons are checked against
			// Button in the same way.
			UnityEngine.UI.Button arg0 = (UnityEngine.UI.Button)ToLua.CheckObject<UnityEngine.UI.Button>(L, 2);
			obj.WXLogin = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WXLogin on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuestBtn(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.Button arg0 = (UnityEngine.UI.Button)ToLua.CheckObject<UnityEngine.UI.Button>(L, 2);
			obj.GuestBtn = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GuestBtn on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LoginObj(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// The non-generic CheckObject with an explicit type performs the same type check for
			// the sealed GameObject field.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.LoginObj = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LoginObj on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NickNameInput(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// Only an InputField is accepted; the same check guards forceServerInput below.
			UnityEngine.UI.InputField arg0 = (UnityEngine.UI.InputField)ToLua.CheckObject<UnityEngine.UI.InputField>(L, 2);
			obj.NickNameInput = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NickNameInput on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_forceServerInput(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.InputField arg0 = (UnityEngine.UI.InputField)ToLua.CheckObject<UnityEngine.UI.InputField>(L, 2);
			obj.forceServerInput = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forceServerInput on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SliderObj(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.SliderObj = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SliderObj on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Hint(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.Hint = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Hint on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ToggleGuide(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// Only a Toggle passes this check, so another component type raises a Lua error.
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)ToLua.CheckObject<UnityEngine.UI.Toggle>(L, 2);
			obj.ToggleGuide = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ToggleGuide on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BanHao(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.BanHao = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BanHao on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Cur_msg(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.Cur_msg = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Cur_msg on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TipPanel(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// The assigned value must be a Transform, matching what get_TipPanel returns.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.TipPanel = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipPanel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TipTitle(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.TipTitle = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipTitle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TipTip(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.TipTip = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipTip on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TipCancel(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.Button arg0 = (UnityEngine.UI.Button)ToLua.CheckObject<UnityEngine.UI.Button>(L, 2);
			obj.TipCancel = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipCancel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TipLink(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.Button arg0 = (UnityEngine.UI.Button)ToLua.CheckObject<UnityEngine.UI.Button>(L, 2);
			obj.TipLink = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipLink on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TipOk(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.Button arg0 = (UnityEngine.UI.Button)ToLua.CheckObject<UnityEngine.UI.Button>(L, 2);
			obj.TipOk = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TipOk on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CenterGroup(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// The same GameObject check as for LoginObj and SliderObj.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.CenterGroup = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CenterGroup on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_warnMsgText(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.warnMsgText = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index warnMsgText on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_is_warnMsg(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// Assigning from Lua needs a real boolean here; a number such as 1 is not accepted as
			// true.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.is_warnMsg = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index is_warnMsg on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_warnMsg(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// CheckString raises a Lua error when slot 2 holds a value it cannot take as a string;
			// otherwise the text becomes warnMsg.
			string arg0 = ToLua.CheckString(L, 2);
			obj.warnMsg = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index warnMsg on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ticker(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// The Lua number is truncated toward zero on assignment, so setting ticker to 10.8
			// stores 10.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ticker = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ticker on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetValue(System.IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			LuaFramework.GameStartUp obj = (LuaFramework.GameStartUp)o;
			// The Lua double is narrowed to float, so values needing more than float precision are
			// rounded when stored.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.TargetValue = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TargetValue on a nil value");
		}
	}
}

/*
 * Exposes the members of SDKManager to Lua scripts through ToLua, so that scripts can drive login,
 * sharing, payment, device queries, ads, analytics, notifications and photo handling. Register
 * builds the Lua class table, with Manager as its base, and binds each Lua name to one static
 * wrapper. Every wrapper follows the same path: check the Lua stack, take the SDKManager receiver
 * from slot 1, convert the remaining slots to C# values, call the instance method, and push any
 * return value. The count returned to Lua is the number of pushed values. Any C# exception is
 * turned into a Lua error rather than crossing into native code. Several wrappers choose an
 * overload from the argument count and fill in defaults for omitted trailing arguments.
 */
using System;
using LuaInterface;
using UnityEngine;
using FairyGUI;

/// <summary>
/// Holds no state of its own; every wrapper reads the Lua stack it is handed and writes its results
/// back onto that same stack.
/// </summary>
public class SDKManagerWrap
{
	/// <summary>
	/// Must run once while the Lua state is being set up, before any script indexes SDKManager; a
	/// name that is not bound here is nil to Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table for SDKManager and links it to Manager's registered table, so
		// members that are not found here are looked up on the base class; every RegFunction and
		// RegVar call must sit between this call and EndClass.
		L.BeginClass(typeof(SDKManager), typeof(Manager));
		// The string is the name scripts use, and it is bound to the wrapper of the same name;
		// renaming the C# method does not change the Lua name unless this string changes too.
		L.RegFunction("Isinstall_WX", new LuaCSFunction(Isinstall_WX));
		L.RegFunction("WxLogin", new LuaCSFunction(WxLogin));
		L.RegFunction("AuthorizeToWx", new LuaCSFunction(AuthorizeToWx));
		L.RegFunction("SendText2wx", new LuaCSFunction(SendText2wx));
		L.RegFunction("ActionAudioStateUpdate", new LuaCSFunction(ActionAudioStateUpdate));
		L.RegFunction("SendTextResult", new LuaCSFunction(SendTextResult));
		L.RegFunction("WxShare", new LuaCSFunction(WxShare));
		L.RegFunction("WxShareImage", new LuaCSFunction(WxShareImage));
		L.RegFunction("ShareToWx", new LuaCSFunction(ShareToWx));
		L.RegFunction("WxShareUrl", new LuaCSFunction(WxShareUrl));
		L.RegFunction("ShareUrlResult", new LuaCSFunction(ShareUrlResult));
		L.RegFunction("WxPay", new LuaCSFunction(WxPay));
		L.RegFunction("GoToWX", new LuaCSFunction(GoToWX));
		L.RegFunction("GetIMEI", new LuaCSFunction(GetIMEI));
		L.RegFunction("IOSsendASAway", new LuaCSFunction(IOSsendASAway));
		L.RegFunction("IOSsendASA", new LuaCSFunction(IOSsendASA));
		L.RegFunction("GetDeviceID", new LuaCSFunction(GetDeviceID));
		L.RegFunction("DeviceID", new LuaCSFunction(DeviceID));
		L.RegFunction("GetFormId", new LuaCSFunction(GetFormId));
		L.RegFunction("FormId", new LuaCSFunction(FormId));
		L.RegFunction("GetIOSDeviceinfo", new LuaCSFunction(GetIOSDeviceinfo));
		L.RegFunction("GetCAID", new LuaCSFunction(GetCAID));
		L.RegFunction("ReturnCAID", new LuaCSFunction(ReturnCAID));
		L.RegFunction("IOSDeviceinfo", new LuaCSFunction(IOSDeviceinfo));
		L.RegFunction("UA_MODEL", new LuaCSFunction(UA_MODEL));
		L.RegFunction("GetSplashInfo", new LuaCSFunction(GetSplashInfo));
		L.RegFunction("SplashInfo", new LuaCSFunction(SplashInfo));
		L.RegFunction("GetMac", new LuaCSFunction(GetMac));
		L.RegFunction("GetIMSI", new LuaCSFunction(GetIMSI));
		L.RegFunction("GetSerial", new LuaCSFunction(GetSerial));
		L.RegFunction("BindingAliyun", new LuaCSFunction(BindingAliyun));
		L.RegFunction("SetAliyunNotifictionParam", new LuaCSFunction(SetAliyunNotifictionParam));
		L.RegFunction("SetCertificationDeviceInfo", new LuaCSFunction(SetCertificationDeviceInfo));
		L.RegFunction("GetUserlocation", new LuaCSFunction(GetUserlocation));
		L.RegFunction("GeDeresult", new LuaCSFunction(GeDeresult));
		L.RegFunction("DatePicker", new LuaCSFunction(DatePicker));
		L.RegFunction("UploadPhoto", new LuaCSFunction(UploadPhoto));
		L.RegFunction("DatePickerInfo", new LuaCSFunction(DatePickerInfo));
		L.RegFunction("ChoosePhotoOption", new LuaCSFunction(ChoosePhotoOption));
		L.RegFunction("OnOpenTake", new LuaCSFunction(OnOpenTake));
		L.RegFunction("OnOpenTakePhoto", new LuaCSFunction(OnOpenTakePhoto));
		L.RegFunction("CopyImageToAlbum", new LuaCSFunction(CopyImageToAlbum));
		L.RegFunction("getAndroidAudio", new LuaCSFunction(getAndroidAudio));
		L.RegFunction("getAndroidMemory", new LuaCSFunction(getAndroidMemory));
		L.RegFunction("getAndroidMemoryInfo", new LuaCSFunction(getAndroidMemoryInfo));
		L.RegFunction("getIOSMemory", new LuaCSFunction(getIOSMemory));
		L.RegFunction("getIOSMemoryInfo", new LuaCSFunction(getIOSMemoryInfo));
		L.RegFunction("GetPlatformMemory", new LuaCSFunction(GetPlatformMemory));
		L.RegFunction("GetPlatformMemoryInfo", new LuaCSFunction(GetPlatformMemoryInfo));
		L.RegFunction("TouTiaoInit", new LuaCSFunction(TouTiaoInit));
		L.RegFunction("TouTiaosetUserUniqueID", new LuaCSFunction(TouTiaosetUserUniqueID));
		L.RegFunction("TouTiaosetRegister", new LuaCSFunction(TouTiaosetRegister));
		L.RegFunction("TouTiaosetLogin", new LuaCSFunction(TouTiaosetLogin));
		L.RegFunction("TouTiaosetPurchase", new LuaCSFunction(TouTiaosetPurchase));
		L.RegFunction("MetaLogin233", new LuaCSFunction(MetaLogin233));
		L.RegFunction("MetaLoginBack", new LuaCSFunction(MetaLoginBack));
		L.RegFunction("MetaPay233", new LuaCSFunction(MetaPay233));
		L.RegFunction("MetaPayBack", new LuaCSFunction(MetaPayBack));
		L.RegFunction("PlayAD_LK", new LuaCSFunction(PlayAD_LK));
		L.RegFunction("PlayAD_CallBack_LK", new LuaCSFunction(PlayAD_CallBack_LK));
		L.RegFunction("LoadAD", new LuaCSFunction(LoadAD));
		L.RegFunction("ShowAD", new LuaCSFunction(ShowAD));
		L.RegFunction("SetChuanshanjiaADMsg", new LuaCSFunction(SetChuanshanjiaADMsg));
		L.RegFunction("UMPay", new LuaCSFunction(UMPay));
		L.RegFunction("UMonProfileSignIn", new LuaCSFunction(UMonProfileSignIn));
		L.RegFunction("UMsetTAGUserLevel", new LuaCSFunction(UMsetTAGUserLevel));
		L.RegFunction("UMonProfileSignOff", new LuaCSFunction(UMonProfileSignOff));
		L.RegFunction("UMEvent", new LuaCSFunction(UMEvent));
		L.RegFunction("UMAppTrackEvent", new LuaCSFunction(UMAppTrackEvent));
		L.RegFunction("UMOnPause", new LuaCSFunction(UMOnPause));
		L.RegFunction("UMonResume", new LuaCSFunction(UMonResume));
		L.RegFunction("CopyString", new LuaCSFunction(CopyString));
		L.RegFunction("SaveQRCodeToAlbum", new LuaCSFunction(SaveQRCodeToAlbum));
		L.RegFunction("InitIosAd", new LuaCSFunction(InitIosAd));
		L.RegFunction("IosSaveQRCodeCallBack", new LuaCSFunction(IosSaveQRCodeCallBack));
		L.RegFunction("JumpToWeixin", new LuaCSFunction(JumpToWeixin));
		L.RegFunction("OnReceiveNotification", new LuaCSFunction(OnReceiveNotification));
		L.RegFunction("OnReceiveNotificationOffline", new LuaCSFunction(OnReceiveNotificationOffline));
		L.RegFunction("ScheduleLocalNotification", new LuaCSFunction(ScheduleLocalNotification));
		L.RegFunction("CancelLocalNotification", new LuaCSFunction(CancelLocalNotification));
		L.RegFunction("CancelTypeLocalNotification", new LuaCSFunction(CancelTypeLocalNotification));
		L.RegFunction("CancelAllLocalNotification", new LuaCSFunction(CancelAllLocalNotification));
		L.RegFunction("ResetApplication", new LuaCSFunction(ResetApplication));
		L.RegFunction("OpenUrl", new LuaCSFunction(OpenUrl));
		L.RegFunction("CheckIsNotch", new LuaCSFunction(CheckIsNotch));
		L.RegFunction("SetPhoneModel", new LuaCSFunction(SetPhoneModel));
		L.RegFunction("didSceneRotate", new LuaCSFunction(didSceneRotate));
		L.RegFunction("UseDaylightSavingTime", new LuaCSFunction(UseDaylightSavingTime));
		L.RegFunction("UseDaylight", new LuaCSFunction(UseDaylight));
		L.RegFunction("ResultGeTuiCid", new LuaCSFunction(ResultGeTuiCid));
		L.RegFunction("getObtainWifiInfo", new LuaCSFunction(getObtainWifiInfo));
		L.RegFunction("onImagePath", new LuaCSFunction(onImagePath));
		L.RegFunction("SetUpLoadPng", new LuaCSFunction(SetUpLoadPng));
		L.RegFunction("SetPlayerUID", new LuaCSFunction(SetPlayerUID));
		L.RegFunction("EventReport", new LuaCSFunction(EventReport));
		// Binds the Lua equality metamethod to the op_Equality wrapper, so a == b between two such
		// userdata is decided by Unity's object comparison and not by raw reference identity.
		L.RegFunction("__eq", op_Equality);
		// Lets tostring() on an SDKManager userdata use ToLua's shared formatter instead of the
		// default userdata text.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// m_instance is static, so its getter and setter ignore the receiver and read or write the
		// SDKManager static field directly.
		L.RegVar("m_instance", get_m_instance, set_m_instance);
		// DevID is an instance member, so both accessors need a receiver in slot 1, and the DevID
		// getter and setter share a nil-receiver error message.
		L.RegVar("DevID", get_DevID, set_DevID);
		// Closes the class table; registering further members after this point would not attach
		// them to SDKManager.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time platforms marshal this static method as a native Lua C
	/// function; without it a call from Lua can fail at runtime on those builds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Isinstall_WX(IntPtr L)
	{
		// Holds the count of values left on the Lua stack for the caller, or the value produced by
		// the error path.
		int result;
		try
		{
			// Requires exactly one stack slot, the receiver; a call such as sdk:Isinstall_WX(1)
			// has two slots and raises a Lua error before the manager is touched.
			ToLua.CheckArgsCount(L, 1);
			// Raises a Lua error when slot 1 is not an SDKManager, for instance when a script
			// calls with a dot instead of a colon and passes nothing.
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			bool b = sDKManager.Isinstall_WX();
			// Pushes the C# bool as a Lua boolean, so scripts get true or false and never a
			// number.
			LuaDLL.lua_pushboolean(L, b);
			// One result was pushed, so Lua sees exactly one return value.
			result = 1;
		}
		catch (Exception e)
		{
			// Turns the exception into a Lua error raised inside the script; letting a managed
			// exception escape into the native Lua code would corrupt the call.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WxLogin(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop counts every stack slot including the receiver, so sdk:WxLogin() gives 1
			// and sdk:WxLogin(cb) gives 2.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				// Passing null tells WxLogin that no Lua callback was supplied.
				sDKManager.WxLogin(null);
				result = 0;
			}
			else if (num == 2)
			{
				SDKManager sDKManager2 = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				// Fails with a Lua error if slot 2 is anything other than a function, for example
				// a string.
				LuaFunction function = ToLua.CheckLuaFunction(L, 2);
				sDKManager2.WxLogin(function);
				result = 0;
			}
			else
			{
				// Any count other than 1 or 2, such as sdk:WxLogin(cb, extra), lands here, and the
				// script receives this message as its error.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SDKManager.WxLogin");
			}
		}
		catch (Exception e)
		{
			// Exceptions thrown by the manager itself, not only argument errors, end up as Lua
			// errors through this path.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AuthorizeToWx(IntPtr L)
	{
		int result;
		try
		{
			// Exactly receiver plus one string; omitting the string or adding a third value is
			// rejected.
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string str = ToLua.CheckString(L, 2);
			sDKManager.AuthorizeToWx(str);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendText2wx(IntPtr L)
	{
		int result;
		try
		{
			// All five slots are mandatory; unlike WxLogin there is no variant without the
			// callback.
			ToLua.CheckArgsCount(L, 5);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string roomId = ToLua.CheckString(L, 2);
			string text = ToLua.CheckString(L, 3);
			// luaL_checknumber rejects non-numeric values, and the cast to int drops any fraction
			// toward zero, so 3.7 arrives as 3 and -2.5 as -2.
			int num = (int)LuaDLL.luaL_checknumber(L, 4);
			// The callback is checked last; a wrong type here raises an error after the earlier
			// slots have already been converted, but before SendText2wx runs.
			LuaFunction function = ToLua.CheckLuaFunction(L, 5);
			sDKManager.SendText2wx(roomId, text, num, function);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ActionAudioStateUpdate(IntPtr L)
	{
		int result;
		try
		{
			// Receiver plus exactly one string.
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string s = ToLua.CheckString(L, 2);
			sDKManager.ActionAudioStateUpdate(s);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendTextResult(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string message = ToLua.CheckString(L, 2);
			sDKManager.SendTextResult(message);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WxShare(IntPtr L)
	{
		int result;
		try
		{
			// Example: sdk:WxShare(a, b, c, d, e, f) occupies 7 slots, and adding "x", cb gives 9.
			int num = LuaDLL.lua_gettop(L);
			if (num == 7)
			{
				SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				string text = ToLua.CheckString(L, 2);
				string text2 = ToLua.CheckString(L, 3);
				string text3 = ToLua.CheckString(L, 4);
				string text4 = ToLua.CheckString(L, 5);
				string text5 = ToLua.CheckString(L, 6);
				string text6 = ToLua.CheckString(L, 7);
				// With only six strings given, the action defaults to the literal "None".
				string action = "None";
				// No callback exists in the 7-slot form, so the manager receives null and has
				// nothing to call back.
				LuaFunction function = null;
				// networkValue stays null in every form except the 10-slot one.
				string networkValue = null;
				sDKManager.WxShare(text, text2, text3, text4, text5, text6, action, function, networkValue);
				result = 0;
			}
			else if (num == 8)
			{
				SDKManager sDKManager2 = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				string text7 = ToLua.CheckString(L, 2);
				string text8 = ToLua.CheckString(L, 3);
				string text9 = ToLua.CheckString(L, 4);
				string text10 = ToLua.CheckString(L, 5);
				string text11 = ToLua.CheckString(L, 6);
				string text12 = ToLua.CheckString(L, 7);
				// In the 8-slot form slot 8 is the action string that replaces the "None" default.
				string text13 = ToLua.CheckString(L, 8);
				LuaFunction function2 = null;
				string networkValue2 = null;
				sDKManager2.WxShare(text7, text8, text9, text10, text11, text12, text13, function2, networkValue2);
				result = 0;
			}
			else if (num == 9)
			{
				SDKManager sDKManager3 = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				string text14 = ToLua.CheckString(L, 2);
				string text15 = ToLua.CheckString(L, 3);
				string text16 = ToLua.CheckString(L, 4);
				string text17 = ToLua.CheckString(L, 5);
				string text18 = ToLua.CheckString(L, 6);
				string text19 = ToLua.CheckString(L, 7);
				string text20 = ToLua.CheckString(L, 8);
				// The 9-slot form requires slot 9 to be a Lua function; passing a string there
				// raises an error instead of falling back to another form.
				LuaFunction function3 = ToLua.CheckLuaFunction(L, 9);
				string networkValue3 = null;
				sDKManager3.WxShare(text14, text15, text16, text17, text18, text19, text20, function3, networkValue3);
				result = 0;
			}
			else if (num == 10)
			{
				SDKManager sDKManager4 = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				string text21 = ToLua.CheckString(L, 2);
				string text22 = ToLua.CheckString(L, 3);
				string text23 = ToLua.CheckString(L, 4);
				string text24 = ToLua.CheckString(L, 5);
				string text25 = ToLua.CheckString(L, 6);
				string text26 = ToLua.CheckString(L, 7);
				string text27 = ToLua.CheckString(L, 8);
				LuaFunction function4 = ToLua.CheckLuaFunction(L, 9);
				// Only the full 10-slot form supplies networkValue, and it must be a string.
				string networkValue4 = ToLua.CheckString(L, 10);
				sDKManager4.WxShare(text21, text22, text23, text24, text25, text26, text27, function4, networkValue4);
				result = 0;
			}
			else
			{
				// Counts below 7 or above 10 are rejected with this message; no partial call is
				// made.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SDKManager.WxShare");
			}
		}
		catch (Exception e)
		{
			// Catches both conversion errors from the Check calls and failures inside WxShare.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WxShareImage(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				string imgName = ToLua.CheckString(L, 2);
				// The numeric second argument is truncated to int, so 1.9 becomes 1.
				int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
				string text = ToLua.CheckString(L, 4);
				// The 4-slot form has no callback, so null is passed.
				LuaFunction function = null;
				// When the caller gives no sixth argument, imgByte is passed as 204800.
				int imgByte = 204800;
				sDKManager.WxShareImage(imgName, num2, text, function, imgByte);
				result = 0;
			}
			else if (num == 5)
			{
				SDKManager sDKManager2 = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				string imgName2 = ToLua.CheckString(L, 2);
				int num3 = (int)LuaDLL.luaL_checknumber(L, 3);
				string text2 = ToLua.CheckString(L, 4);
				LuaFunction function2 = ToLua.CheckLuaFunction(L, 5);
				// The 5-slot form adds the callback but still uses the same 204800 default.
				int imgByte2 = 204800;
				sDKManager2.WxShareImage(imgName2, num3, text2, function2, imgByte2);
				result = 0;
			}
			else if (num == 6)
			{
				SDKManager sDKManager3 = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				string imgName3 = ToLua.CheckString(L, 2);
				int num4 = (int)LuaDLL.luaL_checknumber(L, 3);
				string text3 = ToLua.CheckString(L, 4);
				LuaFunction function3 = ToLua.CheckLuaFunction(L, 5);
				// Only the 6-slot form lets the script set imgByte, and fractional values are
				// truncated, so 1000.5 becomes 1000.
				int imgByte3 = (int)LuaDLL.luaL_checknumber(L, 6);
				sDKManager3.WxShareImage(imgName3, num4, text3, function3, imgByte3);
				result = 0;
			}
			else
			{
				// Any count other than 4, 5 or 6 produces this Lua error.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SDKManager.WxShareImage");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShareToWx(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string invataMsg = ToLua.CheckString(L, 2);
			sDKManager.ShareToWx(invataMsg);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WxShareUrl(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 7)
			{
				SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				string title = ToLua.CheckString(L, 2);
				string text = ToLua.CheckString(L, 3);
				string thumbImgName = ToLua.CheckString(L, 4);
				string imgName = ToLua.CheckString(L, 5);
				string contentUrl = ToLua.CheckString(L, 6);
				// luaL_checkboolean requires a real Lua boolean; under this check a number or
				// string in slot 7 raises an error instead of being read as truthy.
				bool isTimeLine = LuaDLL.luaL_checkboolean(L, 7);
				LuaFunction function = null;
				// Without a ninth slot the thumbnail size passed on is 32768.
				int thumbImgByte = 32768;
				sDKManager.WxShareUrl(title, text, thumbImgName, imgName, contentUrl, isTimeLine, function, thumbImgByte);
				result = 0;
			}
			else if (num == 8)
			{
				SDKManager sDKManager2 = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				string title2 = ToLua.CheckString(L, 2);
				string text2 = ToLua.CheckString(L, 3);
				string thumbImgName2 = ToLua.CheckString(L, 4);
				string imgName2 = ToLua.CheckString(L, 5);
				string contentUrl2 = ToLua.CheckString(L, 6);
				bool isTimeLine2 = LuaDLL.luaL_checkboolean(L, 7);
				// The 8-slot form requires slot 8 to be a function and keeps the 32768 default.
				LuaFunction function2 = ToLua.CheckLuaFunction(L, 8);
				int thumbImgByte2 = 32768;
				sDKManager2.WxShareUrl(title2, text2, thumbImgName2, imgName2, contentUrl2, isTimeLine2, function2, thumbImgByte2);
				result = 0;
			}
			else if (num == 9)
			{
				SDKManager sDKManager3 = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				string title3 = ToLua.CheckString(L, 2);
				string text3 = ToLua.CheckString(L, 3);
				string thumbImgName3 = ToLua.CheckString(L, 4);
				string imgName3 = ToLua.CheckString(L, 5);
				string contentUrl3 = ToLua.CheckString(L, 6);
				bool isTimeLine3 = LuaDLL.luaL_checkboolean(L, 7);
				LuaFunction function3 = ToLua.CheckLuaFunction(L, 8);
				// The 9-slot form reads slot 9 as a number and truncates it, so 40000.9 becomes
				// 40000.
				int thumbImgByte3 = (int)LuaDLL.luaL_checknumber(L, 9);
				sDKManager3.WxShareUrl(title3, text3, thumbImgName3, imgName3, contentUrl3, isTimeLine3, function3, thumbImgByte3);
				result = 0;
			}
			else
			{
				// Counts outside 7 to 9 raise this error.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SDKManager.WxShareUrl");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShareUrlResult(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string message = ToLua.CheckString(L, 2);
			sDKManager.ShareUrlResult(message);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WxPay(IntPtr L)
	{
		int result;
		try
		{
			// Three slots exactly: receiver, the parameter string and the callback.
			ToLua.CheckArgsCount(L, 3);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			LuaFunction function = ToLua.CheckLuaFunction(L, 3);
			sDKManager.WxPay(parameter, function);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GoToWX(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.GoToWX();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIMEI(IntPtr L)
	{
		int result;
		try
		{
			// Only the receiver is allowed; sdk:GetIMEI(x) is rejected.
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.GetIMEI();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IOSsendASAway(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.IOSsendASAway();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IOSsendASA(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.IOSsendASA(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDeviceID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.GetDeviceID();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeviceID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.DeviceID(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFormId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.GetFormId();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FormId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.FormId(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIOSDeviceinfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.GetIOSDeviceinfo();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCAID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.GetCAID();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReturnCAID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.ReturnCAID(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IOSDeviceinfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.IOSDeviceinfo(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UA_MODEL(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.UA_MODEL(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSplashInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.GetSplashInfo();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SplashInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.SplashInfo(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMac(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.GetMac();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIMSI(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.GetIMSI();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSerial(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.GetSerial();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BindingAliyun(IntPtr L)
	{
		int result;
		try
		{
			// Although the local is named index, CheckString is used, so slot 2 must be a string
			// or a value ToLua accepts as one.
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string index = ToLua.CheckString(L, 2);
			sDKManager.BindingAliyun(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAliyunNotifictionParam(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string index = ToLua.CheckString(L, 2);
			sDKManager.SetAliyunNotifictionParam(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCertificationDeviceInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string deviceInfo = ToLua.CheckString(L, 2);
			sDKManager.SetCertificationDeviceInfo(deviceInfo);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUserlocation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			// A non-function in slot 2 raises a Lua error, so the callback cannot be omitted.
			LuaFunction function = ToLua.CheckLuaFunction(L, 2);
			sDKManager.GetUserlocation(function);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GeDeresult(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string err = ToLua.CheckString(L, 2);
			sDKManager.GeDeresult(err);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DatePicker(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.DatePicker();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UploadPhoto(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.UploadPhoto();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DatePickerInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.DatePickerInfo(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChoosePhotoOption(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.ChoosePhotoOption(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnOpenTake(IntPtr L)
	{
		int result;
		try
		{
			// Four slots exactly; none of the three arguments has a default.
			ToLua.CheckArgsCount(L, 4);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string imgName = ToLua.CheckString(L, 2);
			// Example: maxEdge 1024.6 arrives as 1024, and quality 80.2 arrives as 80.
			int maxEdge = (int)LuaDLL.luaL_checknumber(L, 3);
			int quality = (int)LuaDLL.luaL_checknumber(L, 4);
			sDKManager.OnOpenTake(imgName, maxEdge, quality);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnOpenTakePhoto(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string imageData = ToLua.CheckString(L, 2);
			sDKManager.OnOpenTakePhoto(imageData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyImageToAlbum(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string imgName = ToLua.CheckString(L, 2);
			sDKManager.CopyImageToAlbum(imgName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getAndroidAudio(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			bool b = sDKManager.getAndroidAudio();
			LuaDLL.lua_pushboolean(L, b);
			// A single return value reaches the Lua caller.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getAndroidMemory(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string s = sDKManager.getAndroidMemory();
			// lua_pushstring copies the C# string onto the Lua stack as a Lua string.
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getAndroidMemoryInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string s = sDKManager.getAndroidMemoryInfo();
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getIOSMemory(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string s = sDKManager.getIOSMemory();
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getIOSMemoryInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string s = sDKManager.getIOSMemoryInfo();
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlatformMemory(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string s = sDKManager.GetPlatformMemory();
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlatformMemoryInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string s = sDKManager.GetPlatformMemoryInfo();
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TouTiaoInit(IntPtr L)
	{
		int result;
		try
		{
			// Four slots exactly: receiver, two strings and the number.
			ToLua.CheckArgsCount(L, 4);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string index = ToLua.CheckString(L, 2);
			string index2 = ToLua.CheckString(L, 3);
			int index3 = (int)LuaDLL.luaL_checknumber(L, 4);
			sDKManager.TouTiaoInit(index, index2, index3);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TouTiaosetUserUniqueID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string index = ToLua.CheckString(L, 2);
			sDKManager.TouTiaosetUserUniqueID(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TouTiaosetRegister(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.TouTiaosetRegister();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TouTiaosetLogin(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.TouTiaosetLogin();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TouTiaosetPurchase(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 6);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string index = ToLua.CheckString(L, 2);
			string index2 = ToLua.CheckString(L, 3);
			// Both numeric slots, 4 and 6, are truncated, so 9.99 in slot 4 arrives as 9.
			int index3 = (int)LuaDLL.luaL_checknumber(L, 4);
			// luaL_checkboolean rejects a number such as 1, so scripts must pass true or false.
			bool isSuccess = LuaDLL.luaL_checkboolean(L, 5);
			int index4 = (int)LuaDLL.luaL_checknumber(L, 6);
			sDKManager.TouTiaosetPurchase(index, index2, index3, isSuccess, index4);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MetaLogin233(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.MetaLogin233();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MetaLoginBack(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string str = ToLua.CheckString(L, 2);
			sDKManager.MetaLoginBack(str);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MetaPay233(IntPtr L)
	{
		int result;
		try
		{
			// All nine arguments after the receiver are required; there is no shorter form.
			ToLua.CheckArgsCount(L, 10);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string index = ToLua.CheckString(L, 2);
			string index2 = ToLua.CheckString(L, 3);
			// Slot 4 is truncated to int, so 600.0 and 600.7 both arrive as 600.
			int index3 = (int)LuaDLL.luaL_checknumber(L, 4);
			string index4 = ToLua.CheckString(L, 5);
			string index5 = ToLua.CheckString(L, 6);
			string index6 = ToLua.CheckString(L, 7);
			string index7 = ToLua.CheckString(L, 8);
			string index8 = ToLua.CheckString(L, 9);
			string index9 = ToLua.CheckString(L, 10);
			sDKManager.MetaPay233(index, index2, index3, index4, index5, index6, index7, index8, index9);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MetaPayBack(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			// result already holds the Lua return count, so the payment payload uses a different
			// local name.
			string result2 = ToLua.CheckString(L, 2);
			sDKManager.MetaPayBack(result2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayAD_LK(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string index = ToLua.CheckString(L, 2);
			sDKManager.PlayAD_LK(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayAD_CallBack_LK(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string index = ToLua.CheckString(L, 2);
			sDKManager.PlayAD_CallBack_LK(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAD(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.LoadAD();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowAD(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			// The first argument is truncated to int, so 2.0 and 2.9 both select 2.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			string index2 = ToLua.CheckString(L, 3);
			sDKManager.ShowAD(index, index2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetChuanshanjiaADMsg(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string index = ToLua.CheckString(L, 2);
			sDKManager.SetChuanshanjiaADMsg(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UMPay(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string idName = ToLua.CheckString(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			// Example: with 6.5 in slot 3 and 10.0 in slot 4, UMPay receives 6 and 10.
			int index2 = (int)LuaDLL.luaL_checknumber(L, 4);
			sDKManager.UMPay(idName, index, index2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UMonProfileSignIn(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string peopleID = ToLua.CheckString(L, 2);
			sDKManager.UMonProfileSignIn(peopleID);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UMsetTAGUserLevel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			// A non-numeric slot 2 raises a Lua error; a value such as 3.8 becomes 3.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			sDKManager.UMsetTAGUserLevel(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UMonProfileSignOff(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.UMonProfileSignOff();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UMEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string idName = ToLua.CheckString(L, 2);
			string eventName = ToLua.CheckString(L, 3);
			sDKManager.UMEvent(idName, eventName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UMAppTrackEvent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string classID = ToLua.CheckString(L, 2);
			string county = ToLua.CheckString(L, 3);
			sDKManager.UMAppTrackEvent(classID, county);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UMOnPause(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.UMOnPause();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UMonResume(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.UMonResume();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyString(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string text = ToLua.CheckString(L, 2);
			sDKManager.CopyString(text);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SaveQRCodeToAlbum(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			// The non-generic CheckObject raises a Lua error unless slot 2 holds an object of type
			// Texture2D.
			Texture2D texture = (Texture2D)ToLua.CheckObject(L, 2, typeof(Texture2D));
			sDKManager.SaveQRCodeToAlbum(texture);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitIosAd(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string data = ToLua.CheckString(L, 2);
			string str = ToLua.CheckString(L, 3);
			sDKManager.InitIosAd(data, str);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IosSaveQRCodeCallBack(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string data = ToLua.CheckString(L, 2);
			sDKManager.IosSaveQRCodeCallBack(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int JumpToWeixin(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string data = ToLua.CheckString(L, 2);
			sDKManager.JumpToWeixin(data);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnReceiveNotification(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string appInfo = ToLua.CheckString(L, 2);
			sDKManager.OnReceiveNotification(appInfo);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnReceiveNotificationOffline(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string appInfo = ToLua.CheckString(L, 2);
			sDKManager.OnReceiveNotificationOffline(appInfo);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ScheduleLocalNotification(IntPtr L)
	{
		int result;
		try
		{
			// Six slots exactly, with no optional arguments.
			ToLua.CheckArgsCount(L, 6);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string title = ToLua.CheckString(L, 2);
			string content = ToLua.CheckString(L, 3);
			string actionText = ToLua.CheckString(L, 4);
			string text = ToLua.CheckString(L, 5);
			// Example: 3600.5 in slot 6 arrives as 3600.
			int index = (int)LuaDLL.luaL_checknumber(L, 6);
			sDKManager.ScheduleLocalNotification(title, content, actionText, text, index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CancelLocalNotification(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string content = ToLua.CheckString(L, 2);
			sDKManager.CancelLocalNotification(content);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CancelTypeLocalNotification(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.CancelTypeLocalNotification(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CancelAllLocalNotification(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.CancelAllLocalNotification();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetApplication(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.ResetApplication();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenUrl(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string url = ToLua.CheckString(L, 2);
			sDKManager.OpenUrl(url);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckIsNotch(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			int i = sDKManager.CheckIsNotch();
			// lua_pushinteger places the int on the stack as a Lua integer value.
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPhoneModel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.SetPhoneModel(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int didSceneRotate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.didSceneRotate(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UseDaylightSavingTime(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			sDKManager.UseDaylightSavingTime();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UseDaylight(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.UseDaylight(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResultGeTuiCid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.ResultGeTuiCid(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getObtainWifiInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			int i = sDKManager.getObtainWifiInfo();
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onImagePath(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string parameter = ToLua.CheckString(L, 2);
			sDKManager.onImagePath(parameter);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUpLoadPng(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// The NTexture form is tested first, and the first branch whose type check passes is
			// the one that runs.
			if (num == 7 && TypeChecker.CheckTypes<NTexture, string, string, int, int, string>(L, 2))
			{
				SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				// Plain ToObject and ToString are used because CheckTypes has already vetted slots
				// 2 through 7; this branch does not repeat those checks.
				NTexture texture = (NTexture)ToLua.ToObject(L, 2);
				string postUrl = ToLua.ToString(L, 3);
				string filename = ToLua.ToString(L, 4);
				// Width and height are truncated to int, so 128.9 becomes 128.
				int width = (int)LuaDLL.lua_tonumber(L, 5);
				int height = (int)LuaDLL.lua_tonumber(L, 6);
				string flag = ToLua.ToString(L, 7);
				sDKManager.SetUpLoadPng(texture, postUrl, filename, width, height, flag);
				result = 0;
			}
			else if (num == 7 && TypeChecker.CheckTypes<Texture, string, string, int, int, string>(L, 2))
			{
				SDKManager sDKManager2 = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
				Texture texture2 = (Texture)ToLua.ToObject(L, 2);
				string postUrl2 = ToLua.ToString(L, 3);
				string filename2 = ToLua.ToString(L, 4);
				int width2 = (int)LuaDLL.lua_tonumber(L, 5);
				int height2 = (int)LuaDLL.lua_tonumber(L, 6);
				string flag2 = ToLua.ToString(L, 7);
				sDKManager2.SetUpLoadPng(texture2, postUrl2, filename2, width2, height2, flag2);
				result = 0;
			}
			else
			{
				// Seven slots of the wrong types, or any other count, fall through to this error.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SDKManager.SetUpLoadPng");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPlayerUID(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			string value = ToLua.CheckString(L, 2);
			sDKManager.SetPlayerUID(value);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EventReport(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SDKManager sDKManager = (SDKManager)ToLua.CheckObject<SDKManager>(L, 1);
			// Example: 12.7 in slot 2 arrives as 12.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			string index2 = ToLua.CheckString(L, 3);
			sDKManager.EventReport(index, index2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Neither operand is type-checked; a value that cannot be cast to UnityEngine.Object
			// throws InvalidCastException, which the catch turns into a Lua error.
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null, so comparing a
			// destroyed manager with nil-backed userdata can yield true.
			bool b = @object == object2;
			LuaDLL.lua_pushboolean(L, b);
			// The comparison result is the single value Lua receives.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_instance(IntPtr L)
	{
		int result;
		try
		{
			// ToLua.Push wraps the SDKManager for Lua, so scripts get the same kind of userdata
			// that the wrappers accept in slot 1.
			ToLua.Push(L, SDKManager.m_instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DevID(IntPtr L)
	{
		// obj is declared before the try so the catch can pass it to toluaL_exception and report a
		// nil receiver with a clear message.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// The cast fails when slot 1 is not an SDKManager, and a null receiver fails on the
			// member access; both go to the catch.
			string devID = ((SDKManager)obj).DevID;
			// DevID is returned as a Lua string.
			LuaDLL.lua_pushstring(L, devID);
			result = 1;
		}
		catch (Exception e)
		{
			// When the receiver was nil, scripts see the given message instead of a raw C#
			// exception text.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index DevID on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_instance(IntPtr L)
	{
		int result;
		try
		{
			// CheckObject<SDKManager> raises a Lua error if the assigned value is not an
			// SDKManager, so the field is not changed by a bad assignment.
			SDKManager.m_instance = (SDKManager)ToLua.CheckObject<SDKManager>(L, 2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DevID(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// The receiver is fetched before the value check, so obj is already known when the
			// catch reports a nil receiver.
			obj = ToLua.ToObject(L, 1);
			SDKManager sDKManager = (SDKManager)obj;
			// Assigning a non-string value raises a Lua error before DevID is touched.
			string devID = ToLua.CheckString(L, 2);
			sDKManager.DevID = devID;
			result = 0;
		}
		catch (Exception e)
		{
			// The setter reuses the getter's nil-receiver message, so a failed assignment to a nil
			// receiver reads the same as a failed read.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index DevID on a nil value");
		}
		return result;
	}
}

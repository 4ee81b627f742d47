/*
 * Bridges Lua and native platform code in both directions. Outgoing calls go through Platform: on
 * Android it invokes the same-named method on the current Unity activity, and on other platforms
 * it only logs and returns the type's default. Requests that expect an answer first store a Lua
 * callback in callbacks under the name of the result method. When native code later calls that
 * public result method, Result runs the stored callback once and disposes it. If nothing is
 * stored, Result passes the method name and value to Lua's SDK.OnResult. Synchronous queries read
 * the platform's return value directly.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using LuaFramework;
using LuaInterface;
using UnityEngine;

/// <summary>
/// 平台 SDK 桥接: 请求发往平台 (Android 上是 Activity 的同名方法, 其他平台只记日志),
/// 平台结果通过同名方法回到名为 "SDKManager" 的对象 (UnitySendMessage)
/// </summary>
public class SDKManager : Manager
{
    /// <summary>
    /// Set in Awake, so the most recently awakened instance is the one kept here.
    /// </summary>
    public static SDKManager m_instance;

    /// <summary>
    /// Filled in when the platform answers through DeviceID.
    /// </summary>
    public string DevID;

    //等待结果的 Lua 回调, 按结果方法名保存, 每个结果只留最新的一个
    private readonly Dictionary<string, LuaFunction> callbacks = new Dictionary<string, LuaFunction>();

    void Awake()
    {
        m_instance = this;
    }

    /// <summary>
    /// 唯一的平台桥: 调用 Activity 的同名方法, T 不是 object 时返回平台的回答; 不在设备上只记日志
    /// </summary>
    private T Platform<T>(string method, params object[] args)
    {
        // Every non-Android platform, the editor included, takes this path. There, bool queries
        // give false, int queries 0 and string queries null.
        if (Application.platform != RuntimePlatform.Android)
        {
            Debug.Log("SDK " + method + "(" + string.Join(",", args) + ")");
            return default(T);
        }
        // The activity is fetched fresh on every call, through the currentActivity static of the
        // UnityPlayer class.
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        // T of object marks a call with no wanted result. Any other T uses the generic Call, so
        // the native return value is converted to T.
        if (typeof(T) != typeof(object))
        {
            return activity.Call<T>(method, args);
        }
        activity.Call(method, args);
        return default(T);
    }

    private void Send(string method, params object[] args)
    {
        Platform<object>(method, args);
    }

    /// <summary>
    /// 带回调的请求: 回调留到结果方法 result 回来 (替换掉的旧回调释放)
    /// </summary>
    private void Request(string result, LuaFunction function, string method, params object[] args)
    {
        LuaFunction old;
        // A newer request for the same result name disposes and replaces the older callback, so
        // only the latest one is ever called. For example, WxShare, WxShareImage and WxShareUrl
        // all wait on ShareUrlResult.
        if (callbacks.TryGetValue(result, out old)) old.Dispose();
        callbacks.Remove(result);
        // A null function stores nothing, so the answer goes to SDK.OnResult instead.
        if (function != null) callbacks[result] = function;
        Send(method, args);
    }

    /// <summary>
    /// 平台结果: 保留的回调调用一次并释放; 没有回调时交给 Lua 的 SDK.OnResult(方法名, 值)
    /// </summary>
    private void Result(string method, string value)
    {
        // Every platform answer is logged before it is dispatched.
        Debug.Log("SDK result " + method + ": " + value);
        LuaFunction function;
        if (!callbacks.TryGetValue(method, out function))
        {
            Util.CallMethod("SDK", "OnResult", method, value);
            return;
        }
        // Removed before the call, so a callback that issues the same request again stores its new
        // callback instead of having it disposed.
        callbacks.Remove(method);
        function.Call(value);
        function.Dispose();
    }

    //---------- 带 Lua 回调的请求 ----------
    public void WxLogin(LuaFunction function = null)
    {
        // The answer arrives through AuthorizeToWx, and a null function sends it to SDK.OnResult.
        Request("AuthorizeToWx", function, "WxLogin");
    }

    public void SendText2wx(string roomId, string text, int num, LuaFunction function)
    {
        Request("SendTextResult", function, "SendText2wx", roomId, text, num);
    }

    public void WxShare(string text, string text2, string text3, string text4, string text5, string text6, string action = "None", LuaFunction function = null, string networkValue = null)
    {
        Request("ShareUrlResult", function, "WxShare", text, text2, text3, text4, text5, text6, action, networkValue);
    }

    public void WxShareImage(string imgName, int num, string text, LuaFunction function = null, int imgByte = 204800)
    {
        // The byte-size defaults here and in WxShareUrl are passed straight to the native method,
        // and this class does not check them.
        Request("ShareUrlResult", function, "WxShareImage", imgName, num, text, imgByte);
    }

    public void WxShareUrl(string title, string text, string thumbImgName, string imgName, string contentUrl, bool isTimeLine, LuaFunction function = null, int thumbImgByte = 32768)
    {
        Request("ShareUrlResult", function, "WxShareUrl", title, text, thumbImgName, imgName, contentUrl, isTimeLine, thumbImgByte);
    }

    public void WxPay(string parameter, LuaFunction function)
    {
        Request("WxPayResult", function, "WxPay", parameter);
    }

    public void GetUserlocation(LuaFunction function)
    {
        // The answer comes back through GeDeresult.
        Request("GeDeresult", function, "GetUserlocation");
    }

    //---------- 请求 ----------
    public void ShareToWx(string invataMsg)
    {
        // This method and the ones below only send. Any answer comes back through one of the
        // result methods further down and, since no callback is stored for it, reaches
        // SDK.OnResult.
        Send("ShareToWx", invataMsg);
    }

    public void GoToWX()
    {
        Send("GoToWX");
    }

    public void JumpToWeixin(string data)
    {
        Send("JumpToWeixin", data);
    }

    public void GetIMEI()
    {
        Send("GetIMEI");
    }

    public void GetDeviceID()
    {
        Send("GetDeviceID");
    }

    public void GetFormId()
    {
        Send("GetFormId");
    }

    public void GetIOSDeviceinfo()
    {
        Send("GetIOSDeviceinfo");
    }

    public void GetCAID()
    {
        Send("GetCAID");
    }

    public void GetSplashInfo()
    {
        Send("GetSplashInfo");
    }

    public void GetMac()
    {
        Send("GetMac");
    }

    public void GetIMSI()
    {
        Send("GetIMSI");
    }

    public void GetSerial()
    {
        Send("GetSerial");
    }

    public void IOSsendASAway()
    {
        Send("IOSsendASAway");
    }

    public void SetCertificationDeviceInfo(string deviceInfo)
    {
        Send("SetCertificationDeviceInfo", deviceInfo);
    }

    public void SetPhoneModel(string parameter)
    {
        Send("SetPhoneModel", parameter);
    }

    public void SetPlayerUID(string value)
    {
        Send("SetPlayerUID", value);
    }

    public void BindingAliyun(string index)
    {
        Send("BindingAliyun", index);
    }

    public void SetAliyunNotifictionParam(string index)
    {
        Send("SetAliyunNotifictionParam", index);
    }

    public void DatePicker()
    {
        Send("DatePicker");
    }

    public void UploadPhoto()
    {
        Send("UploadPhoto");
    }

    public void ChoosePhotoOption(string parameter)
    {
        Send("ChoosePhotoOption", parameter);
    }

    public void OnOpenTake(string imgName, int maxEdge, int quality)
    {
        Send("OnOpenTake", imgName, maxEdge, quality);
    }

    public void CopyImageToAlbum(string imgName)
    {
        Send("CopyImageToAlbum", imgName);
    }

    public void SaveQRCodeToAlbum(Texture2D texture)
    {
        // EncodeToPNG needs a CPU-readable texture, and the PNG bytes go to the native side as a
        // byte array.
        Send("SaveQRCodeToAlbum", texture.EncodeToPNG());
    }

    public void SetUpLoadPng(NTexture texture, string postUrl, string filename, int width, int height, string flag)
    {
        // Unwraps the FairyGUI texture to its Unity texture and uses the overload below.
        SetUpLoadPng(texture.nativeTexture, postUrl, filename, width, height, flag);
    }

    public void SetUpLoadPng(Texture texture, string postUrl, string filename, int width, int height, string flag)
    {
        // The cast requires a Texture2D, and any other Texture type throws InvalidCastException
        // here.
        Send("SetUpLoadPng", ((Texture2D)texture).EncodeToPNG(), postUrl, filename, width, height, flag);
    }

    public void TouTiaoInit(string index, string index2, int index3)
    {
        Send("TouTiaoInit", index, index2, index3);
    }

    public void TouTiaosetUserUniqueID(string index)
    {
        Send("TouTiaosetUserUniqueID", index);
    }

    public void TouTiaosetRegister()
    {
        Send("TouTiaosetRegister");
    }

    public void TouTiaosetLogin()
    {
        Send("TouTiaosetLogin");
    }

    public void TouTiaosetPurchase(string index, string index2, int index3, bool isSuccess, int index4)
    {
        Send("TouTiaosetPurchase", index, index2, index3, isSuccess, index4);
    }

    public void UMPay(string idName, int index, int index2)
    {
        Send("UMPay", idName, index, index2);
    }

    public void UMonProfileSignIn(string peopleID)
    {
        Send("UMonProfileSignIn", peopleID);
    }

    public void UMonProfileSignOff()
    {
        Send("UMonProfileSignOff");
    }

    public void UMsetTAGUserLevel(int index)
    {
        Send("UMsetTAGUserLevel", index);
    }

    public void UMEvent(string idName, string eventName)
    {
        Send("UMEvent", idName, eventName);
    }

    public void UMAppTrackEvent(string classID, string county)
    {
        Send("UMAppTrackEvent", classID, county);
    }

    public void UMOnPause()
    {
        Send("UMOnPause");
    }

    public void UMonResume()
    {
        Send("UMonResume");
    }

    public void EventReport(int index, string index2)
    {
        Send("EventReport", index, index2);
    }

    public void MetaLogin233()
    {
        Send("MetaLogin233");
    }

    public void MetaPay233(string index, string index2, int index3, string index4, string index5, string index6, string index7, string index8, string index9)
    {
        Send("MetaPay233", index, index2, index3, index4, index5, index6, index7, index8, index9);
    }

    public void PlayAD_LK(string index)
    {
        Send("PlayAD_LK", index);
    }

    public void LoadAD()
    {
        Send("LoadAD");
    }

    public void ShowAD(int index, string index2)
    {
        Send("ShowAD", index, index2);
    }

    public void SetChuanshanjiaADMsg(string index)
    {
        Send("SetChuanshanjiaADMsg", index);
    }

    public void InitIosAd(string data, string str)
    {
        Send("InitIosAd", data, str);
    }

    public void ScheduleLocalNotification(string title, string content, string actionText, string text, int index)
    {
        Send("ScheduleLocalNotification", title, content, actionText, text, index);
    }

    public void CancelLocalNotification(string content)
    {
        Send("CancelLocalNotification", content);
    }

    public void CancelTypeLocalNotification(string parameter)
    {
        Send("CancelTypeLocalNotification", parameter);
    }

    public void CancelAllLocalNotification()
    {
        Send("CancelAllLocalNotification");
    }

    //---------- 同步查询 ----------
    public bool Isinstall_WX()
    {
        // On Android this blocks until the native method returns its answer.
        return Platform<bool>("Isinstall_WX");
    }

    public bool getAndroidAudio()
    {
        return Platform<bool>("getAndroidAudio");
    }

    public string getAndroidMemory()
    {
        return Platform<string>("getAndroidMemory");
    }

    public string getAndroidMemoryInfo()
    {
        return Platform<string>("getAndroidMemoryInfo");
    }

    public string getIOSMemory()
    {
        return Platform<string>("getIOSMemory");
    }

    public string getIOSMemoryInfo()
    {
        return Platform<string>("getIOSMemoryInfo");
    }

    public int getObtainWifiInfo()
    {
        return Platform<int>("getObtainWifiInfo");
    }

    public string GetPlatformMemory()
    {
        // iPhone uses the iOS query and every other platform the Android one, and both go through
        // Platform.
        return Application.platform == RuntimePlatform.IPhonePlayer ? getIOSMemory() : getAndroidMemory();
    }

    public string GetPlatformMemoryInfo()
    {
        return Application.platform == RuntimePlatform.IPhonePlayer ? getIOSMemoryInfo() : getAndroidMemoryInfo();
    }

    //---------- 平台结果 (UnitySendMessage) ----------
    public void AuthorizeToWx(string str)
    {
        // Each method in this group is called by name from native code and forwards to Result
        // under its own name. That name must match the key Request used for the callback to be
        // found.
        Result("AuthorizeToWx", str);
    }

    public void WxPayResult(string result)
    {
        Result("WxPayResult", result);
    }

    public void SendTextResult(string message)
    {
        Result("SendTextResult", message);
    }

    public void ShareUrlResult(string message)
    {
        Result("ShareUrlResult", message);
    }

    public void GeDeresult(string err)
    {
        Result("GeDeresult", err);
    }

    public void IOSsendASA(string parameter)
    {
        Result("IOSsendASA", parameter);
    }

    public void ReturnCAID(string parameter)
    {
        Result("ReturnCAID", parameter);
    }

    public void IOSDeviceinfo(string parameter)
    {
        Result("IOSDeviceinfo", parameter);
    }

    public void UA_MODEL(string parameter)
    {
        Result("UA_MODEL", parameter);
    }

    public void SplashInfo(string parameter)
    {
        Result("SplashInfo", parameter);
    }

    public void DatePickerInfo(string parameter)
    {
        Result("DatePickerInfo", parameter);
    }

    public void OnOpenTakePhoto(string imageData)
    {
        Result("OnOpenTakePhoto", imageData);
    }

    public void onImagePath(string parameter)
    {
        Result("onImagePath", parameter);
    }

    public void IosSaveQRCodeCallBack(string data)
    {
        Result("IosSaveQRCodeCallBack", data);
    }

    public void ActionAudioStateUpdate(string s)
    {
        Result("ActionAudioStateUpdate", s);
    }

    public void MetaPayBack(string result)
    {
        Result("MetaPayBack", result);
    }

    public void PlayAD_CallBack_LK(string index)
    {
        Result("PlayAD_CallBack_LK", index);
    }

    public void OnReceiveNotification(string appInfo)
    {
        Result("OnReceiveNotification", appInfo);
    }

    public void OnReceiveNotificationOffline(string appInfo)
    {
        Result("OnReceiveNotificationOffline", appInfo);
    }

    public void ResultGeTuiCid(string parameter)
    {
        Result("ResultGeTuiCid", parameter);
    }

    public void UseDaylight(string parameter)
    {
        Result("UseDaylight", parameter);
    }

    public void didSceneRotate(string parameter)
    {
        Result("didSceneRotate", parameter);
    }

    public void DeviceID(string parameter)
    {
        // DevID is stored before Result, so a Lua callback can already read it.
        DevID = parameter;
        Result("DeviceID", parameter);
    }

    public void FormId(string parameter)
    {
        // Stored in AppConst before Lua is told, so Lua can read it there.
        AppConst.FormId = parameter;
        Result("FormId", parameter);
    }

    public void MetaLoginBack(string str)
    {
        Result("MetaLoginBack", str);
        // After Lua has seen the result, the same string also starts the 233 login. This needs
        // GameStartUp.Instance to be set.
        GameStartUp.Instance.StartLogin233(str);
    }

    //---------- 不需要设备的功能 ----------
    public void CopyString(string text)
    {
        // Works on every platform without going through the native bridge.
        GUIUtility.systemCopyBuffer = text;
    }

    public void OpenUrl(string url)
    {
        Application.OpenURL(url);
    }

    /// <summary>
    /// 安全区比屏幕小就是刘海屏: 1 是, 0 不是
    /// </summary>
    public int CheckIsNotch()
    {
        Rect safe = Screen.safeArea;
        // Any inset counts. For example, a 1080x2340 screen with a 1080x2260 safe area gives 1.
        return safe.width < Screen.width || safe.height < Screen.height ? 1 : 0;
    }

    /// <summary>
    /// 本地时区是否使用夏令时, 结果像平台一样交给 UseDaylight ("1"/"0")
    /// </summary>
    public void UseDaylightSavingTime()
    {
        // Routed through UseDaylight so Lua receives the answer the same way as a platform result.
        UseDaylight(TimeZoneInfo.Local.SupportsDaylightSavingTime ? "1" : "0");
    }

    /// <summary>
    /// 重新启动游戏: 重建所有管理器
    /// </summary>
    public void ResetApplication()
    {
        // Makes the same AppFacade.Instance.StartUp call that GameStartUp.Start makes.
        AppFacade.Instance.StartUp();
    }
}

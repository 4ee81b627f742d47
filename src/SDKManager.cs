using System;
using FairyGUI;
using LuaInterface;
using UnityEngine;

/// <summary>
/// 平台 SDK 桥接: 请求发往平台, 平台结果通过同名方法回来 (UnitySendMessage)
/// </summary>
public class SDKManager : Manager
{
    public static SDKManager m_instance;

    public string DevID;

    void Awake()
    {
        m_instance = this;
    }

    public bool Isinstall_WX()
    {
        throw new NotImplementedException();
    }

    public void WxLogin(LuaFunction function = null)
    {
        throw new NotImplementedException();
    }

    public void AuthorizeToWx(string str)
    {
        throw new NotImplementedException();
    }

    public void SendText2wx(string roomId, string text, int num, LuaFunction function)
    {
        throw new NotImplementedException();
    }

    public void ActionAudioStateUpdate(string s)
    {
        throw new NotImplementedException();
    }

    public void SendTextResult(string message)
    {
        throw new NotImplementedException();
    }

    public void WxShare(string text, string text2, string text3, string text4, string text5, string text6, string action = "None", LuaFunction function = null, string networkValue = null)
    {
        throw new NotImplementedException();
    }

    public void WxShareImage(string imgName, int num, string text, LuaFunction function = null, int imgByte = 204800)
    {
        throw new NotImplementedException();
    }

    public void ShareToWx(string invataMsg)
    {
        throw new NotImplementedException();
    }

    public void WxShareUrl(string title, string text, string thumbImgName, string imgName, string contentUrl, bool isTimeLine, LuaFunction function = null, int thumbImgByte = 32768)
    {
        throw new NotImplementedException();
    }

    public void ShareUrlResult(string message)
    {
        throw new NotImplementedException();
    }

    public void WxPay(string parameter, LuaFunction function)
    {
        throw new NotImplementedException();
    }

    public void GoToWX()
    {
        throw new NotImplementedException();
    }

    public void GetIMEI()
    {
        throw new NotImplementedException();
    }

    public void IOSsendASAway()
    {
        throw new NotImplementedException();
    }

    public void IOSsendASA(string parameter)
    {
        throw new NotImplementedException();
    }

    public void GetDeviceID()
    {
        throw new NotImplementedException();
    }

    public void DeviceID(string parameter)
    {
        throw new NotImplementedException();
    }

    public void GetFormId()
    {
        throw new NotImplementedException();
    }

    public void FormId(string parameter)
    {
        throw new NotImplementedException();
    }

    public void GetIOSDeviceinfo()
    {
        throw new NotImplementedException();
    }

    public void GetCAID()
    {
        throw new NotImplementedException();
    }

    public void ReturnCAID(string parameter)
    {
        throw new NotImplementedException();
    }

    public void IOSDeviceinfo(string parameter)
    {
        throw new NotImplementedException();
    }

    public void UA_MODEL(string parameter)
    {
        throw new NotImplementedException();
    }

    public void GetSplashInfo()
    {
        throw new NotImplementedException();
    }

    public void SplashInfo(string parameter)
    {
        throw new NotImplementedException();
    }

    public void GetMac()
    {
        throw new NotImplementedException();
    }

    public void GetIMSI()
    {
        throw new NotImplementedException();
    }

    public void GetSerial()
    {
        throw new NotImplementedException();
    }

    public void BindingAliyun(string index)
    {
        throw new NotImplementedException();
    }

    public void SetAliyunNotifictionParam(string index)
    {
        throw new NotImplementedException();
    }

    public void SetCertificationDeviceInfo(string deviceInfo)
    {
        throw new NotImplementedException();
    }

    public void GetUserlocation(LuaFunction function)
    {
        throw new NotImplementedException();
    }

    public void GeDeresult(string err)
    {
        throw new NotImplementedException();
    }

    public void DatePicker()
    {
        throw new NotImplementedException();
    }

    public void UploadPhoto()
    {
        throw new NotImplementedException();
    }

    public void DatePickerInfo(string parameter)
    {
        throw new NotImplementedException();
    }

    public void ChoosePhotoOption(string parameter)
    {
        throw new NotImplementedException();
    }

    public void OnOpenTake(string imgName, int maxEdge, int quality)
    {
        throw new NotImplementedException();
    }

    public void OnOpenTakePhoto(string imageData)
    {
        throw new NotImplementedException();
    }

    public void CopyImageToAlbum(string imgName)
    {
        throw new NotImplementedException();
    }

    public bool getAndroidAudio()
    {
        throw new NotImplementedException();
    }

    public string getAndroidMemory()
    {
        throw new NotImplementedException();
    }

    public string getAndroidMemoryInfo()
    {
        throw new NotImplementedException();
    }

    public string getIOSMemory()
    {
        throw new NotImplementedException();
    }

    public string getIOSMemoryInfo()
    {
        throw new NotImplementedException();
    }

    public string GetPlatformMemory()
    {
        throw new NotImplementedException();
    }

    public string GetPlatformMemoryInfo()
    {
        throw new NotImplementedException();
    }

    public void TouTiaoInit(string index, string index2, int index3)
    {
        throw new NotImplementedException();
    }

    public void TouTiaosetUserUniqueID(string index)
    {
        throw new NotImplementedException();
    }

    public void TouTiaosetRegister()
    {
        throw new NotImplementedException();
    }

    public void TouTiaosetLogin()
    {
        throw new NotImplementedException();
    }

    public void TouTiaosetPurchase(string index, string index2, int index3, bool isSuccess, int index4)
    {
        throw new NotImplementedException();
    }

    public void MetaLogin233()
    {
        throw new NotImplementedException();
    }

    public void MetaLoginBack(string str)
    {
        throw new NotImplementedException();
    }

    public void MetaPay233(string index, string index2, int index3, string index4, string index5, string index6, string index7, string index8, string index9)
    {
        throw new NotImplementedException();
    }

    public void MetaPayBack(string result)
    {
        throw new NotImplementedException();
    }

    public void PlayAD_LK(string index)
    {
        throw new NotImplementedException();
    }

    public void PlayAD_CallBack_LK(string index)
    {
        throw new NotImplementedException();
    }

    public void LoadAD()
    {
        throw new NotImplementedException();
    }

    public void ShowAD(int index, string index2)
    {
        throw new NotImplementedException();
    }

    public void SetChuanshanjiaADMsg(string index)
    {
        throw new NotImplementedException();
    }

    public void UMPay(string idName, int index, int index2)
    {
        throw new NotImplementedException();
    }

    public void UMonProfileSignIn(string peopleID)
    {
        throw new NotImplementedException();
    }

    public void UMsetTAGUserLevel(int index)
    {
        throw new NotImplementedException();
    }

    public void UMonProfileSignOff()
    {
        throw new NotImplementedException();
    }

    public void UMEvent(string idName, string eventName)
    {
        throw new NotImplementedException();
    }

    public void UMAppTrackEvent(string classID, string county)
    {
        throw new NotImplementedException();
    }

    public void UMOnPause()
    {
        throw new NotImplementedException();
    }

    public void UMonResume()
    {
        throw new NotImplementedException();
    }

    public void CopyString(string text)
    {
        throw new NotImplementedException();
    }

    public void SaveQRCodeToAlbum(Texture2D texture)
    {
        throw new NotImplementedException();
    }

    public void InitIosAd(string data, string str)
    {
        throw new NotImplementedException();
    }

    public void IosSaveQRCodeCallBack(string data)
    {
        throw new NotImplementedException();
    }

    public void JumpToWeixin(string data)
    {
        throw new NotImplementedException();
    }

    public void OnReceiveNotification(string appInfo)
    {
        throw new NotImplementedException();
    }

    public void OnReceiveNotificationOffline(string appInfo)
    {
        throw new NotImplementedException();
    }

    public void ScheduleLocalNotification(string title, string content, string actionText, string text, int index)
    {
        throw new NotImplementedException();
    }

    public void CancelLocalNotification(string content)
    {
        throw new NotImplementedException();
    }

    public void CancelTypeLocalNotification(string parameter)
    {
        throw new NotImplementedException();
    }

    public void CancelAllLocalNotification()
    {
        throw new NotImplementedException();
    }

    public void ResetApplication()
    {
        throw new NotImplementedException();
    }

    public void OpenUrl(string url)
    {
        throw new NotImplementedException();
    }

    public int CheckIsNotch()
    {
        throw new NotImplementedException();
    }

    public void SetPhoneModel(string parameter)
    {
        throw new NotImplementedException();
    }

    public void didSceneRotate(string parameter)
    {
        throw new NotImplementedException();
    }

    public void UseDaylightSavingTime()
    {
        throw new NotImplementedException();
    }

    public void UseDaylight(string parameter)
    {
        throw new NotImplementedException();
    }

    public void ResultGeTuiCid(string parameter)
    {
        throw new NotImplementedException();
    }

    public int getObtainWifiInfo()
    {
        throw new NotImplementedException();
    }

    public void onImagePath(string parameter)
    {
        throw new NotImplementedException();
    }

    public void SetUpLoadPng(NTexture texture, string postUrl, string filename, int width, int height, string flag)
    {
        throw new NotImplementedException();
    }

    public void SetUpLoadPng(Texture texture, string postUrl, string filename, int width, int height, string flag)
    {
        throw new NotImplementedException();
    }

    public void SetPlayerUID(string value)
    {
        throw new NotImplementedException();
    }

    public void EventReport(int index, string index2)
    {
        throw new NotImplementedException();
    }
}

using System;
using UnityEngine;
using UnityEngine.UI;

namespace LuaFramework
{
    /// <summary>
    /// 启动/登录界面: 进度条, 提示框, 登录按钮
    /// </summary>
    public class GameStartUp : MonoBehaviour
    {
        public static GameStartUp Instance;

        public bool IsLoading;
        public Text HnitMsg;
        public Text TipLogin;
        public Button WXLogin;
        public Button GuestBtn;
        public GameObject LoginObj;
        public InputField NickNameInput;
        public InputField forceServerInput;
        public GameObject SliderObj;            //进度条
        public Text Hint;                       //进度条文字
        public Toggle ToggleGuide;
        public Text BanHao;                     //版号
        public Text Cur_msg;
        public Transform TipPanel;              //提示框
        public Text TipTitle;
        public Text TipTip;
        public Button TipCancel;
        public Button TipLink;
        public Button TipOk;
        public GameObject CenterGroup;
        public Text warnMsgText;
        public bool is_warnMsg;
        public string warnMsg;
        public int ticker;
        public float TargetValue;               //进度目标值 0~1

        /// <summary>
        /// 版本号图片 (Lua 只读)
        /// </summary>
        public Image SetVersion { get; private set; }

        void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// 提示框: 标题, 内容, 标志, 确定, 取消
        /// </summary>
        public void ShowTipPanel(string title, string text, bool flag, Action ok, Action cancel)
        {
            throw new NotImplementedException();
        }

        public static void RefreshVersion()
        {
            throw new NotImplementedException();
        }

        public static void RefreshBanHao(string banhao)
        {
            throw new NotImplementedException();
        }

        public void ShowLoginObj()
        {
            throw new NotImplementedException();
        }

        public void ResetTicker()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 显示进度条
        /// </summary>
        public void StartLoading(string label)
        {
            throw new NotImplementedException();
        }

        public void HideLoginBtn()
        {
            throw new NotImplementedException();
        }

        public void setHideWXLoginBtn(int hide)
        {
            throw new NotImplementedException();
        }

        public void StartLogin()
        {
            throw new NotImplementedException();
        }

        public void StartLoginCommon()
        {
            throw new NotImplementedException();
        }

        public void StartLogin233(string data)
        {
            throw new NotImplementedException();
        }

        public void ImmediateLogin()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 停服/强制更新: 类型, 地址, 版本
        /// </summary>
        public void ExigenStop(int type, string url, string version)
        {
            throw new NotImplementedException();
        }

        public float CheckMemory()
        {
            throw new NotImplementedException();
        }

        public void OpenAppStore(string url)
        {
            throw new NotImplementedException();
        }

        public void ShowLoadingPanel(float progress)
        {
            throw new NotImplementedException();
        }

        public void ShowLoadingPanel(float progress, string text)
        {
            throw new NotImplementedException();
        }

        public void SetEvent(string eventName)
        {
            throw new NotImplementedException();
        }

        public void CenterGroupActive(bool active)
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Runs the startup and login screen as one scene instance. Awake publishes the static Instance and
 * finds the version image, and Start shows the version, then calls AppFacade.Instance.StartUp.
 * Each frame, Update copies the warning fields into warnMsgText. While the slider object is
 * active, it also moves the shown fill toward TargetValue, then hides the slider and clears
 * IsLoading once the fill reaches 1. The login methods hand a mode string and data to the Lua
 * Network.Login, and ShowTipPanel backs both dialogs of ExigenStop.
 */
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
        /// <summary>
        /// Set in Awake. The static RefreshVersion and RefreshBanHao read it, so Awake must have
        /// run before either is called.
        /// </summary>
        public static GameStartUp Instance;

        public bool IsLoading;
        public Text HnitMsg;
        public Text TipLogin;
        public Button WXLogin;
        public Button GuestBtn;
        public GameObject LoginObj;
        public InputField NickNameInput;
        public InputField forceServerInput;
        public GameObject SliderObj;            //进度条 (上面的 Image 是填充)
        public Text Hint;                       //进度条文字
        public Toggle ToggleGuide;
        public Text BanHao;                     //版号
        public Text Cur_msg;                    //当前消息
        public Transform TipPanel;              //提示框
        public Text TipTitle;
        public Text TipTip;
        public Button TipCancel;
        public Button TipLink;
        public Button TipOk;
        public GameObject CenterGroup;
        public Text warnMsgText;
        /// <summary>
        /// Update reads this every frame to show or hide warnMsgText, and StartLogin clears it.
        /// </summary>
        public bool is_warnMsg;
        /// <summary>
        /// Copied into warnMsgText every frame, even while the text is hidden.
        /// </summary>
        public string warnMsg;
        public int ticker;                      //进度条显示了多少帧
        /// <summary>
        /// StartLoading resets this to 0 and ShowLoadingPanel sets it. showValue is capped at this
        /// value, so the bar only hides itself once the target reaches 1.
        /// </summary>
        public float TargetValue;               //进度目标值 0~1

        private float showValue;                //进度条当前显示的值, 每帧向 TargetValue 走

        /// <summary>
        /// 版本号图片 (Lua 只读), 子对象 "SetVersion", 上面的 Text 显示版本号
        /// </summary>
        public Image SetVersion { get; private set; }

        void Awake()
        {
            Instance = this;
            // Requires a child object named SetVersion that carries an Image, and RefreshVersion
            // later reads a Text from the same object.
            SetVersion = transform.Find("SetVersion").GetComponent<Image>();
        }

        void Start()
        {
            RefreshVersion();
            AppFacade.Instance.StartUp();
        }

        void Update()
        {
            // Done before the slider check so the warning stays current even when no progress bar
            // is shown.
            warnMsgText.gameObject.SetActive(is_warnMsg);
            warnMsgText.text = warnMsg;
            if (!SliderObj.activeSelf)
            {
                return;
            }
            ticker++;
            // The fill gains 2 per second, so at 60 fps each frame adds about 0.033 and going from
            // 0 to 1 takes about 30 frames. Min stops the shown value from passing the target.
            showValue = Mathf.Min(TargetValue, showValue + Time.deltaTime * 2f);   //半秒走满
            SliderObj.GetComponent<Image>().fillAmount = showValue;
            // Only reaching 1 ends loading. A target such as 0.8 leaves the bar visible and
            // IsLoading true.
            if (showValue >= 1f)
            {
                SliderObj.SetActive(false);
                IsLoading = false;
            }
        }

        /// <summary>
        /// 提示框: 标题, 内容, 是否显示链接按钮, 确定, 取消; 按下任一按钮后隐藏
        /// </summary>
        public void ShowTipPanel(string title, string text, bool flag, Action ok, Action cancel)
        {
            TipTitle.text = title;
            TipTip.text = text;
            TipLink.gameObject.SetActive(flag);
            // Clearing first stops callbacks from an earlier call from firing again when the panel
            // is reused.
            TipOk.onClick.RemoveAllListeners();
            TipOk.onClick.AddListener(delegate
            {
                // The panel hides before the callback runs, so a callback that calls ShowTipPanel
                // again leaves the new panel showing.
                TipPanel.gameObject.SetActive(false);
                ok?.Invoke();
            });
            TipCancel.onClick.RemoveAllListeners();
            TipCancel.onClick.AddListener(delegate
            {
                TipPanel.gameObject.SetActive(false);
                cancel?.Invoke();
            });
            TipPanel.gameObject.SetActive(true);
        }

        /// <summary>
        /// 显示版本号: 安装包版本, 更新后是 程序.资源 版本
        /// </summary>
        public static void RefreshVersion()
        {
            // Uses the version string saved under this key when one exists, otherwise the build's
            // Application.version. For example, with nothing saved and version 1.0.3, the label
            // reads v1.0.3.
            Instance.SetVersion.GetComponent<Text>().text = "v" + PlayerPrefs.GetString("renvonor_Farm_Vec", Application.version);
        }

        public static void RefreshBanHao(string banhao)
        {
            Instance.BanHao.text = banhao;
        }

        public void ShowLoginObj()
        {
            LoginObj.SetActive(true);
        }

        public void ResetTicker()
        {
            ticker = 0;
        }

        /// <summary>
        /// 显示进度条: 从 0 开始, 显示值到 1 时进度条自己隐藏
        /// </summary>
        public void StartLoading(string label)
        {
            Hint.text = label;
            TargetValue = 0f;
            showValue = 0f;
            ticker = 0;
            IsLoading = true;
            SliderObj.GetComponent<Image>().fillAmount = 0f;
            SliderObj.SetActive(true);
        }

        public void HideLoginBtn()
        {
            WXLogin.gameObject.SetActive(false);
            GuestBtn.gameObject.SetActive(false);
        }

        public void setHideWXLoginBtn(int hide)
        {
            // 0 shows the button and any other value hides it.
            WXLogin.gameObject.SetActive(hide == 0);
        }

        /// <summary>
        /// 启动完成 (Lua 已经起来): 显示登录界面
        /// </summary>
        public void StartLogin()
        {
            // Clears the warning flag so Update hides warnMsgText on the next frame.
            is_warnMsg = false;
            ShowLoginObj();
        }

        /// <summary>
        /// 普通登录 (昵称), 交给 Lua
        /// </summary>
        public void StartLoginCommon()
        {
            // The first argument selects the login path on the Lua side. Here it is "common", with
            // the typed nickname as data.
            Util.CallMethod("Network", "Login", "common", NickNameInput.text);
        }

        /// <summary>
        /// 233 平台登录, data 是平台返回的登录信息
        /// </summary>
        public void StartLogin233(string data)
        {
            Util.CallMethod("Network", "Login", "233", data);
        }

        /// <summary>
        /// 用已有账号直接登录
        /// </summary>
        public void ImmediateLogin()
        {
            // Hides the login UI first, then asks Lua to log in with empty data.
            LoginObj.SetActive(false);
            Util.CallMethod("Network", "Login", "immediate", "");
        }

        /// <summary>
        /// 停服/强制更新: 类型 (2 = 到商店更新), 地址, 版本. 确定去商店, 取消退出; 其他类型两个按钮都退出
        /// </summary>
        public void ExigenStop(int type, string url, string version)
        {
            // For type 2, OK opens the store URL and Cancel quits. Every other type quits on
            // either button.
            if (type == 2)
            {
                ShowTipPanel("提示", "发现新版本 " + version + ", 请更新后进入游戏", false, delegate { OpenAppStore(url); }, Application.Quit);
            }
            else
            {
                ShowTipPanel("提示", "服务器维护中, 请稍后再来", false, Application.Quit, Application.Quit);
            }
        }

        /// <summary>
        /// 已用内存 (MB)
        /// </summary>
        public float CheckMemory()
        {
            // Counts only the managed heap, read without forcing a collection. For example,
            // 52428800 bytes divided by 1048576 gives 50.
            return GC.GetTotalMemory(false) / (1024f * 1024f);
        }

        public void OpenAppStore(string url)
        {
            Application.OpenURL(url);
        }

        public void ShowLoadingPanel(float progress)
        {
            // Unlike StartLoading, this keeps showValue, so the bar continues from its current
            // fill toward the new target.
            SliderObj.SetActive(true);
            IsLoading = true;
            TargetValue = progress;
        }

        public void ShowLoadingPanel(float progress, string text)
        {
            ShowLoadingPanel(progress);
            Hint.text = text;
        }

        /// <summary>
        /// 当前事件, 显示在消息文字上
        /// </summary>
        public void SetEvent(string eventName)
        {
            Cur_msg.text = eventName;
        }

        public void CenterGroupActive(bool active)
        {
            CenterGroup.SetActive(active);
        }
    }
}

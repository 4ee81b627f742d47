/*
 * Keeps one registry of manager components by type name, builds them on one persistent GameManager
 * object, and routes two named commands. StartUp adds the components in a fixed order; a second
 * call destroys the old object and waits, through a coroutine on GameStartUp, until Unity has
 * finished destroying it before building again. GetManager returns null for names never
 * registered.
 */
using System.Collections;
using System.Collections.Generic;
using UDP;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// 管理器注册表与消息分发 (单例)
    /// </summary>
    public class AppFacade
    {
        private static AppFacade instance;
        private Dictionary<string, object> m_Managers = new Dictionary<string, object>();
        private GameObject gameManager;

        public static AppFacade Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AppFacade();
                }
                return instance;
            }
        }

        /// <summary>
        /// 启动: 在 "GameManager" 对象上添加全部管理器, GameXyFarmManager 最后 (它一醒来就开始启动流程).
        /// 再次调用 (重启) 时先销毁旧对象: 它的 OnDestroy 还要从注册表取到旧的管理器 (卸载旧网络, 关闭旧虚拟机),
        /// 所以等它销毁之后再清空注册表, 重新启动.
        /// </summary>
        public void StartUp()
        {
            if (gameManager != null)
            {
                // Object.Destroy takes effect only at the end of the frame, so the registry stays
                // intact for the old managers' OnDestroy and is cleared only in the later StartUp
                // call.
                Object.Destroy(gameManager);
                // Needs GameStartUp.Instance to exist; the old object is passed in because the
                // field is nulled just below.
                GameStartUp.Instance.StartCoroutine(StartUpAfter(gameManager));
                gameManager = null;
                return;
            }
            m_Managers.Clear();
            gameManager = new GameObject("GameManager");
            // Kept across scene loads.
            Object.DontDestroyOnLoad(gameManager);
            AddManager<ResourceManager>();
            AddManager<PanelManager>();
            AddManager<NetworkManager>();
            AddManager<LuaManager>();
            GameObject sdk = new GameObject("SDKManager");     //平台结果按对象名 "SDKManager" 发回 (UnitySendMessage)
            sdk.transform.SetParent(gameManager.transform);
            AddManager<SDKManager>(sdk);
            AddManager<PurchaseRenvoNorManager>();
            GetManager<ResourceManager>("ResourceManager").Initialize();   //加载 AssetBundle 清单, 之后才能加载包
            AddManager<GameXyFarmManager>();
        }

        private IEnumerator StartUpAfter(GameObject old)
        {
            while (old != null)
            {
                // A destroyed Unity object compares equal to null, so the loop ends on the first
                // frame after destruction.
                yield return null;
            }
            StartUp();
        }

        private void AddManager<T>(GameObject go = null) where T : Component
        {
            // Keyed by class name, so GetManager must be given the type's name; adding the same
            // type again replaces the entry.
            m_Managers[typeof(T).Name] = (go ?? gameManager).AddComponent<T>();
        }

        /// <summary>
        /// 按名字取管理器, 没有注册时返回 null
        /// </summary>
        public T GetManager<T>(string name) where T : class
        {
            object manager;
            if (!m_Managers.TryGetValue(name, out manager))
            {
                return null;
            }
            // A registered object of another type also gives null through as.
            return manager as T;
        }

        /// <summary>
        /// 发送消息命令 (没有处理者的消息名也要接受)
        /// </summary>
        public void SendMessageCommand(string name, object body = null)
        {
            switch (name)
            {
                case "DispatchMessage":     //网络消息交给 Lua: Network.OnSocket(id, buffer)
                    // The body must be a KeyValuePair<int, ByteBuffer>; anything else throws
                    // InvalidCastException.
                    KeyValuePair<int, ByteBuffer> msg = (KeyValuePair<int, ByteBuffer>)body;
                    Util.CallMethod("Network", "OnSocket", msg.Key, msg.Value);
                    break;
                case "UpdateMessage":       //解包/更新进度文字, 显示在启动界面
                    Debug.Log(body);
                    // The body must be a string; other message names fall through and are ignored.
                    GameStartUp.Instance.Cur_msg.text = (string)body;
                    break;
            }
        }
    }
}

using System;
using System.Collections.Generic;

namespace LuaFramework
{
    /// <summary>
    /// 管理器注册表与消息分发 (单例)
    /// </summary>
    public class AppFacade
    {
        private static AppFacade instance;
        private Dictionary<string, object> m_Managers = new Dictionary<string, object>();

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
        /// 按名字取管理器, 没有注册时返回 null
        /// </summary>
        public T GetManager<T>(string name) where T : class
        {
            object manager;
            if (!m_Managers.TryGetValue(name, out manager))
            {
                return null;
            }
            return manager as T;
        }

        /// <summary>
        /// 发送消息命令 (没有处理者的消息名也要接受)
        /// </summary>
        public void SendMessageCommand(string name, object body = null)
        {
            throw new NotImplementedException();
        }
    }
}

using System;

namespace LuaFramework
{
    /// <summary>
    /// 线程事件 (下载在工作线程里进行)
    /// </summary>
    public static class ThreadManager
    {
        public static void AddEvent(ThreadEvent ev, Action<NotiData> func)
        {
            throw new NotImplementedException();
        }
    }
}

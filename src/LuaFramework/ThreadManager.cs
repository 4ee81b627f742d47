using System;
using System.Threading.Tasks;
using UDP;

namespace LuaFramework
{
    /// <summary>
    /// 线程事件 (下载在工作线程里进行)
    /// </summary>
    public static class ThreadManager
    {
        /// <summary>
        /// evParams 是 (url, file): 下载完成后在工作线程里回调, evParam 是文件名
        /// </summary>
        public static void AddEvent(ThreadEvent ev, Action<NotiData> func)
        {
            Task.Run(() =>
            {
                string file = (string)ev.evParams[1];
                HttpDownLoadManager.DownLoad(new DownLoadFileInfo((string)ev.evParams[0], file));
                func(new NotiData { evName = ev.Key, evParam = file });
            });
        }
    }
}

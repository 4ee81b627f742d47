using System;
using System.Collections.Generic;

namespace UDP
{
    /// <summary>
    /// 更新文件下载
    /// </summary>
    public static class HttpDownLoadManager
    {
        public static int CompletedTasks;
        public static int TotalTasks;

        public static void Start(List<DownLoadFileInfo> files)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 每帧调用
        /// </summary>
        public static void Update()
        {
            throw new NotImplementedException();
        }

        public static void Complete()
        {
            throw new NotImplementedException();
        }
    }
}

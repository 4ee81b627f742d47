/*
 * Downloads update files over HTTP into the local data directory. Start launches one background
 * task per file and resets the counters. Update, called every frame on the main thread, adds
 * finished tasks to CompletedTasks and replaces failed ones with a retry after one second, so a
 * file that keeps failing is retried without limit. Complete clears all state. DownLoad is also
 * called directly by ThreadManager.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace UDP
{
    /// <summary>
    /// 更新文件下载: 每个文件在工作线程里下载, Update 在主线程里计数, 失败的一秒后重下
    /// </summary>
    public static class HttpDownLoadManager
    {
        public static int CompletedTasks;
        public static int TotalTasks;

        static readonly HttpClient client = new HttpClient();
        /// <summary>
        /// The tasks never touch this dictionary. Only Start, Update and Complete change it.
        /// </summary>
        static readonly Dictionary<DownLoadFileInfo, Task> running = new Dictionary<DownLoadFileInfo, Task>();

        public static void Start(List<DownLoadFileInfo> files)
        {
            running.Clear();
            CompletedTasks = 0;
            TotalTasks = files.Count;
            foreach (DownLoadFileInfo info in files)
            {
                running[info] = Task.Run(() => DownLoad(info));
            }
        }

        /// <summary>
        /// 每帧调用
        /// </summary>
        public static void Update()
        {
            if (running.Count == 0)
            {
                return;
            }
            // Iterates over a copy of the keys because entries are replaced or removed inside the
            // loop.
            foreach (DownLoadFileInfo info in new List<DownLoadFileInfo>(running.Keys))
            {
                Task task = running[info];
                if (!task.IsCompleted)
                {
                    continue;
                }
                if (task.IsFaulted)
                {
                    Debug.LogWarning("下载失败, 稍后重试: " + info.url + " " + task.Exception.GetBaseException().Message);
                    // The retry task replaces the failed one under the same key, so later frames
                    // check it again.
                    running[info] = Task.Delay(1000).ContinueWith(t => DownLoad(info));
                }
                else
                {
                    running.Remove(info);
                    CompletedTasks++;
                }
            }
        }

        /// <summary>
        /// 全部完成后调用, 没有任务时也可以
        /// </summary>
        public static void Complete()
        {
            running.Clear();
            CompletedTasks = 0;
            TotalTasks = 0;
        }

        /// <summary>
        /// 下载一个文件 (阻塞, 在工作线程里调用)
        /// </summary>
        public static void DownLoad(DownLoadFileInfo info)
        {
            byte[] data = client.GetByteArrayAsync(info.url).GetAwaiter().GetResult();
            string path = LocalPath(info.file);
            // Creates any missing folders for nested relative paths before writing.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
        }

        /// <summary>
        /// 文件在本地的位置: 数据目录下, a.bytes 在上一级
        /// </summary>
        public static string LocalPath(string file)
        {
            // a.bytes is written one level above the data directory, and every other file keeps
            // its relative path under the data directory.
            return file == "a.bytes" ? Util.DataPath + "../a.bytes" : Util.DataPath + file;
        }
    }
}

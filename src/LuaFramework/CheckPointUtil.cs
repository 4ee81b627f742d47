/*
 * Queues analytics events as JSON objects and posts them in batches from a hidden persistent
 * MonoBehaviour. SendToServer starts a batch only when events are queued and no batch is in
 * flight; SendActionQueue snapshots the queue, posts it as one form field and removes the sent
 * entries only after a successful answer, so a failed batch is sent again on a later call. The
 * sending flag and the sender object are static and shared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;
using Object = UnityEngine.Object;

namespace LuaFramework
{
    /// <summary>
    /// 事件打点: 排队后发往服务器
    /// </summary>
    public class CheckPointUtil
    {
        public static Queue<JsonData> CommonActionQueue = new Queue<JsonData>();

        private static MonoBehaviour sender;   //跑发送协程的对象 (本类不是 MonoBehaviour)
        private static bool sending;           //一批正在发送, 服务器应答前不再发同一批

        private class Sender : MonoBehaviour
        {
        }

        public static void PushActionEvent(string action, string value, string extra = "", string logType = "commonlog")
        {
            JsonData info = new JsonData();
            info["action"] = action;
            info["value"] = value;
            info["extra"] = extra;
            info["logtype"] = logType;
            PushEvent(info);
        }

        public static void PushGoldRoadEvent(string action, string value, string extra)
        {
            PushActionEvent(action, value, extra, "goldroad");
        }

        public static void PushEvent(JsonData info)
        {
            CommonActionQueue.Enqueue(info);
        }

        /// <summary>
        /// 在帧循环上发送队列
        /// </summary>
        public static void SendToServer()
        {
            // The sender check lets a new batch start if the sender object was destroyed mid-send,
            // which would leave sending true with no coroutine to clear it.
            if (CommonActionQueue.Count > 0 && !(sending && sender != null))
            {
                Run(SendActionQueue());
            }
        }

        /// <summary>
        /// 把排队的事件作为 JSON 数组 (表单字段 data) 发往 AppConst.EventUrl, 服务器应答后才移出队列
        /// </summary>
        public static IEnumerator SendActionQueue()
        {
            // A snapshot, so events queued during the post are not part of this batch.
            JsonData[] entries = CommonActionQueue.ToArray();
            if (entries.Length == 0)
            {
                yield break;
            }
            JsonData list = new JsonData();
            list.SetJsonType(JsonType.Array);
            foreach (JsonData entry in entries)
            {
                list.Add(entry);
            }
            WWWForm form = new WWWForm();
            form.AddField("data", list.ToJson());
            bool ok = false;
            sending = true;
            // Post runs inside this coroutine; the callback sets ok only when the request reports
            // no error.
            yield return Post(AppConst.EventUrl, form, () => ok = true);
            sending = false;
            if (ok)
            {
                //发送期间新加的事件留在队列里
                foreach (JsonData entry in entries)
                {
                    // Removes only while the head is the same object that was sent, by reference.
                    // Example: queue a, b sent, c added during the post: a and b are removed, c
                    // stays.
                    if (CommonActionQueue.Count > 0 && ReferenceEquals(CommonActionQueue.Peek(), entry))
                    {
                        CommonActionQueue.Dequeue();
                    }
                }
            }
        }

        public static void SendASAs(string url)
        {
            Run(SendIAd(url));
        }

        public static IEnumerator SendIAd(string url)
        {
            // No callback, so the outcome is only logged when there is an error.
            return Post(url, new WWWForm(), null);
        }

        static IEnumerator Post(string url, WWWForm form, Action answered)
        {
            UnityWebRequest request = UnityWebRequest.Post(url, form);
            // Yielding the send operation resumes this coroutine once the request finishes.
            yield return request.SendWebRequest();
            if (string.IsNullOrEmpty(request.error))
            {
                if (answered != null)
                {
                    answered();
                }
            }
            else
            {
                Debug.LogWarning("打点发送失败: " + url + " " + request.error);
            }
            // Releases the request in both the success and the error case.
            request.Dispose();
        }

        static void Run(IEnumerator routine)
        {
            // The host object is created on first use and kept across scenes; SendASAs also comes
            // through here and does not touch the sending flag.
            if (sender == null)
            {
                GameObject go = new GameObject("CheckPointUtil");
                Object.DontDestroyOnLoad(go);
                sender = go.AddComponent<Sender>();
            }
            sender.StartCoroutine(routine);
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

namespace LuaFramework
{
    /// <summary>
    /// 事件打点: 排队后发往服务器
    /// </summary>
    public class CheckPointUtil
    {
        public static Queue<JsonData> CommonActionQueue = new Queue<JsonData>();

        public static void PushActionEvent(string action, string value, string extra = "", string logType = "commonlog")
        {
            throw new NotImplementedException();
        }

        public static void PushGoldRoadEvent(string action, string value, string extra)
        {
            throw new NotImplementedException();
        }

        public static void PushEvent(JsonData info)
        {
            throw new NotImplementedException();
        }

        public static void SendToServer()
        {
            throw new NotImplementedException();
        }

        public static IEnumerator SendActionQueue()
        {
            throw new NotImplementedException();
        }

        public static void SendASAs(string url)
        {
            throw new NotImplementedException();
        }

        public static IEnumerator SendIAd(string url)
        {
            throw new NotImplementedException();
        }
    }
}

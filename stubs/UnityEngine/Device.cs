// Stand-in for Unity's Android bridge (UnityEngine.AndroidJavaClass/AndroidJavaObject) and GUIUtility.systemCopyBuffer: a plain device that logs each call and answers what the host set for that method name, nothing by default.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        // "method(arg1,arg2,...)" for every call that reached the device, in order.
        public static List<string> Calls = new List<string>();
        static readonly Dictionary<string, object> answers = new Dictionary<string, object>();

        readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        // What the device answers to the method (or static field) of that name from now on; null for nothing.
        public static void SetAnswer(string method, object value)
        {
            answers[method] = value;
        }

        public void Call(string methodName, params object[] args)
        {
            Record(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            return Answer<T>(methodName);
        }

        // "currentActivity" and any other object-typed static field give a device object of that name.
        public T GetStatic<T>(string fieldName)
        {
            Debug.Log("device " + className + ": get " + fieldName);
            object value;
            if (answers.TryGetValue(fieldName, out value) || !typeof(T).IsAssignableFrom(typeof(AndroidJavaObject)))
                return Answer<T>(fieldName);
            return (T)(object)new AndroidJavaObject(fieldName);
        }

        void Record(string method, object[] args)
        {
            string line = method + "(" + string.Join(",", args ?? new object[0]) + ")";
            Debug.Log("device " + className + ": " + line);
            Calls.Add(line);
        }

        static T Answer<T>(string method)
        {
            object value;
            if (!answers.TryGetValue(method, out value) || value == null) return default(T);
            if (value is T) return (T)value;
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    public class GUIUtility
    {
        public static string systemCopyBuffer { get; set; }
    }
}

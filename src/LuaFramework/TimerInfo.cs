/*
 * Holds one timer's state: a tick count, stop and delete flags, and the owning Unity object and
 * class name.
 */
using System;
using UnityEngine;

namespace LuaFramework
{
    public class TimerInfo
    {
        public long tick;
        public bool stop;
        public bool delete;
        public UnityEngine.Object target;
        public string className;

        public TimerInfo(string className, UnityEngine.Object target)
        {
            this.className = className;
            this.target = target;
            // tick and stop keep their defaults, 0 and false.
            this.delete = false;
        }
    }
}

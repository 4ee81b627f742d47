/*
 * Event key plus positional parameters for work run off the main thread.
 */
using System.Collections.Generic;

namespace LuaFramework
{
    public class ThreadEvent
    {
        public string Key;
        public List<object> evParams = new List<object>();
    }
}

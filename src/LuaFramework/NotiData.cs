/*
 * Event name and one payload handed to a notification callback.
 */
namespace LuaFramework
{
    public class NotiData
    {
        public string evName;
        public object evParam;
    }
}

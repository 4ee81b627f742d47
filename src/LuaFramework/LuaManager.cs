using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// Lua 虚拟机管理
    /// </summary>
    public class LuaManager : Manager
    {
        private LuaState lua;

        /// <summary>
        /// 启动虚拟机: 脚本在数据目录的 lua/ 下, 注册导出类, 运行 Main.lua
        /// </summary>
        public void InitStart()
        {
            lua = new LuaState();
            lua.AddSearchPath(Util.DataPath + "lua/");
            LuaBinder.Bind(lua);
            lua.DoFile("Main");
        }

        public void DoFile(string filename)
        {
            lua.DoFile(filename);
        }

        /// <summary>
        /// 调用 Lua 函数 (可带模块名 "Network.Start"); 虚拟机没启动, 没有这个函数或出错时返回 null
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args)
        {
            if (lua == null)
            {
                return null;
            }
            LuaFunction func = lua.GetFunction(funcName);
            if (func == null)
            {
                return null;
            }
            object[] result = func.Call(args);
            func.Dispose();
            return result;
        }

        /// <summary>
        /// 关闭虚拟机 (没有启动时也可以调用)
        /// </summary>
        public void Close()
        {
            if (lua != null)
            {
                lua.Dispose();
                lua = null;
            }
        }
    }
}

using System;

namespace LuaFramework
{
    /// <summary>
    /// Lua 虚拟机管理
    /// </summary>
    public class LuaManager : Manager
    {
        /// <summary>
        /// 启动虚拟机
        /// </summary>
        public void InitStart()
        {
            throw new NotImplementedException();
        }

        public void DoFile(string filename)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 关闭虚拟机 (没有启动时也可以调用)
        /// </summary>
        public void Close()
        {
            throw new NotImplementedException();
        }
    }
}

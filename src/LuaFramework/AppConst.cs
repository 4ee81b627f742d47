/*
 * Holds global runtime settings as static fields that other code reads and writes.
 */
namespace LuaFramework
{
    /// <summary>
    /// 运行时设置
    /// </summary>
    public class AppConst
    {
        static string socketAddress;
        public static string SocketAddress                   //游戏服务器地址 (没有设置时用更新服务器下发的IP)
        {
            // A null or empty value falls back to IP on every read, so a later change to IP is
            // picked up.
            get { return string.IsNullOrEmpty(socketAddress) ? IP : socketAddress; }
            set { socketAddress = value; }
        }
        /// <summary>
        /// Stays zero until something sets it.
        /// </summary>
        public static int SocketPort = 0;                    //游戏服务器端口 (由宿主/测试设置)
        public static string FormId = string.Empty;          //平台返回的来源ID
        public static string IP = string.Empty;              //更新服务器下发的IP
        public static string AdList = string.Empty;          //更新服务器下发的广告列表
        public static int IsNotch = 0;                       //是否刘海屏
        public static int Channel = 1000;                    //安装包的渠道号 (打包时设置)
        public static string EventUrl = "https://log.farm.example/event";   //事件打点服务器地址
    }
}

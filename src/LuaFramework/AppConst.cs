namespace LuaFramework
{
    /// <summary>
    /// 运行时设置
    /// </summary>
    public class AppConst
    {
        public static string SocketAddress = string.Empty;   //游戏服务器地址
        public static int SocketPort = 0;                    //游戏服务器端口
        public static string FormId = string.Empty;          //平台返回的来源ID
        public static string IP = string.Empty;              //更新服务器下发的IP
        public static string AdList = string.Empty;          //更新服务器下发的广告列表
        public static int IsNotch = 0;                       //是否刘海屏
    }
}

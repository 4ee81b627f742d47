/*
 * Nests a one-member enum inside SocketClient, which has no other members.
 */
namespace UDP
{
    public class SocketClient
    {
        /// <summary>
        /// 连接类型
        /// </summary>
        public enum TcpInterlinkageType
        {
            Interlinkage_Farm,
        }
    }
}

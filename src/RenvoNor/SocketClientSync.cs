using System;
using UDP;

namespace RenvoNor
{
    /// <summary>
    /// 游戏服务器的 TCP 连接
    /// </summary>
    public class SocketClientSync
    {
        public SocketClient.TcpInterlinkageType tcpType;

        public void SendConnect(string address, int port)
        {
            throw new NotImplementedException();
        }

        public bool GetConnect()
        {
            throw new NotImplementedException();
        }

        public void SendMessage(ByteBuffer buffer)
        {
            throw new NotImplementedException();
        }

        public void Tick()
        {
            throw new NotImplementedException();
        }

        public void Close()
        {
            throw new NotImplementedException();
        }

        public void OnRemove()
        {
            throw new NotImplementedException();
        }
    }
}

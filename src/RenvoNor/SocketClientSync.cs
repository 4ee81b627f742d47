/*
 * Keeps one TCP connection to the game server on the calling thread and reports each state change
 * as an event through NetworkManager.AddEvent. SendConnect drops any old connection, blocks for up
 * to ConnectTimeout, then posts Connect, or Exception through OnError. Tick must be called every
 * frame: it appends newly arrived bytes to received, cuts each complete length-prefixed frame into
 * a ByteBuffer event, and keeps any partial frame for the next call. Drop is the shared reset,
 * used before reconnecting, after errors and on close.
 */
using System;
using System.IO;
using System.Net.Sockets;
using LuaFramework;
using UDP;

namespace RenvoNor
{
    /// <summary>
    /// 游戏服务器的 TCP 连接 (同步: 全在主线程, 连接时等待, Tick 里读取已到的数据)
    /// 连接成功/失败/断开都用 NetworkManager.AddEvent 报告 (Protocal.Connect/Exception/Disconnect)
    /// </summary>
    public class SocketClientSync
    {
        const int ConnectTimeout = 5000;    // 连接超时(毫秒)

        public SocketClient.TcpInterlinkageType tcpType;

        TcpClient client;
        NetworkStream stream;
        byte[] received = new byte[0];      // 收到但还没有拼成整帧的数据

        public void SendConnect(string address, int port)
        {
            Drop();
            try
            {
                client = new TcpClient();
                client.NoDelay = true;
                // Wait blocks the caller for up to 5000 ms. A false result is turned into a
                // TimeoutException, so the catch reports it like any other connect failure.
                if (!client.ConnectAsync(address, port).Wait(ConnectTimeout))
                {
                    throw new TimeoutException("connect timeout");
                }
                stream = client.GetStream();
                NetworkManager.AddEvent(Protocal.Connect, new ByteBuffer(Protocal.Connect, null));
            }
            catch (Exception e)
            {
                OnError(e);
            }
        }

        public bool GetConnect()
        {
            // stream is only set after a completed connect and Drop clears it, so both checks must
            // pass.
            return stream != null && client.Connected;
        }

        public void SendMessage(ByteBuffer buffer)
        {
            if (!GetConnect())
            {
                return;
            }
            try
            {
                byte[] data = buffer.ToBytes();
                stream.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                OnError(e);
            }
        }

        /// <summary>
        /// 每帧调用: 读取已到的数据, 每个完整消息交给 NetworkManager
        /// </summary>
        public void Tick()
        {
            if (!GetConnect())
            {
                return;
            }
            try
            {
                Socket socket = client.Client;
                // A socket that polls readable with zero bytes available means the peer closed the
                // connection, which is reported as Disconnect rather than Exception.
                if (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0)
                {
                    // 服务器关闭了连接
                    Drop();
                    NetworkManager.AddEvent(Protocal.Disconnect, new ByteBuffer(Protocal.Disconnect, null));
                    return;
                }
                int count = socket.Available;
                if (count > 0)
                {
                    int old = received.Length;
                    Array.Resize(ref received, old + count);
                    count = stream.Read(received, old, count);
                    // Read may return fewer bytes than Available reported, so the buffer is
                    // trimmed to the count actually read.
                    Array.Resize(ref received, old + count);
                }
                int offset = 0;
                // A frame needs at least its 8-byte header of length then id. The length covers id
                // plus body, so a whole frame takes 4 + length bytes. For example, length 10 means
                // a 6-byte body and 14 bytes in all.
                while (received.Length - offset >= 8)
                {
                    int length = ByteBuffer.ReadInt(received, offset);
                    // A length below 4 cannot even cover the id, so the stream is treated as
                    // broken and the catch drops the connection.
                    if (length < 4)
                    {
                        throw new IOException("bad message length " + length);
                    }
                    if (received.Length - offset - 4 < length)
                    {
                        break;
                    }
                    byte[] bytes = new byte[length - 4];
                    Array.Copy(received, offset + 8, bytes, 0, bytes.Length);
                    ByteBuffer buffer = new ByteBuffer(ByteBuffer.ReadInt(received, offset + 4), bytes);
                    NetworkManager.AddEvent(buffer.id, buffer);
                    offset += 4 + length;
                }
                if (offset > 0)
                {
                    // Keeps only the unparsed tail, so the next Tick starts reading at a frame
                    // boundary.
                    received = received[offset..];
                }
            }
            catch (Exception e)
            {
                OnError(e);
            }
        }

        /// <summary>
        /// 主动断开
        /// </summary>
        public void Close()
        {
            if (client == null)
            {
                return;
            }
            Drop();
            // Disconnect is only reported when a client existed, while OnRemove drops the
            // connection without any event.
            NetworkManager.AddEvent(Protocal.Disconnect, new ByteBuffer(Protocal.Disconnect, null));
        }

        /// <summary>
        /// 管理器销毁时关闭 (不再报告)
        /// </summary>
        public void OnRemove()
        {
            Drop();
        }

        void OnError(Exception e)
        {
            // The base exception's message is logged, so a timeout wrapped by Wait shows its own
            // text.
            Util.LogWarning("socket " + tcpType + " error: " + e.GetBaseException().Message);
            Drop();
            NetworkManager.AddEvent(Protocal.Exception, new ByteBuffer(Protocal.Exception, null));
        }

        void Drop()
        {
            if (client != null)
            {
                client.Close();
            }
            client = null;
            stream = null;
            received = new byte[0];
        }
    }
}

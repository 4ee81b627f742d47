/*
 * Holds one message id and body, and converts it to the framed big-endian wire format that
 * SocketClientSync also parses.
 */
using System;
using LuaFramework;

namespace UDP
{
    /// <summary>
    /// 网络消息数据: 消息id和内容
    /// 线上格式: 长度(4字节, id+内容), id(4字节), 内容; 整数按 Converter 的网络字节序(大端)
    /// </summary>
    public class ByteBuffer
    {
        public int id;
        public byte[] bytes;

        public ByteBuffer(int id, byte[] bytes)
        {
            this.id = id;
            // A null body becomes empty, so ToBytes and callers never see null.
            this.bytes = bytes ?? new byte[0];
        }

        /// <summary>
        /// 打包成一帧
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] data = new byte[8 + bytes.Length];
            // For example, a 6-byte body with id 3 writes length 10, then id 3, then the body, 14
            // bytes in all.
            WriteInt(data, 0, 4 + bytes.Length);
            WriteInt(data, 4, id);
            Array.Copy(bytes, 0, data, 8, bytes.Length);
            return data;
        }

        static void WriteInt(byte[] data, int offset, int value)
        {
            BitConverter.GetBytes(Converter.GetBigEndian(value)).CopyTo(data, offset);
        }

        public static int ReadInt(byte[] data, int offset)
        {
            return Converter.GetBigEndian(BitConverter.ToInt32(data, offset));
        }
    }
}

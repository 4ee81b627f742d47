namespace UDP
{
    /// <summary>
    /// 网络消息数据
    /// </summary>
    public class ByteBuffer
    {
    }
}

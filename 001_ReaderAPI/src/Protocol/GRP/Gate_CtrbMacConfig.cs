namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 设置控制器物理地址. Body: the MAC address (6 bytes); the reply is the result.
    /// </summary>
    public class Gate_CtrbMacConfig : BaseMessage
    {
        public Gate_CtrbMacConfig(byte[] mac)
        {
            msgBody = mac;
        }
    }
}

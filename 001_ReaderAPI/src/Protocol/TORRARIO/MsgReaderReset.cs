namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// 读写器复位
    /// </summary>
    public class MsgReaderReset : BaseMessage
    {
        /// <summary>
        /// 读写器复位
        /// </summary>
        public MsgReaderReset()
        {
            // No reply is awaited for a reset.
            isReturn = false;
        }
    }
}

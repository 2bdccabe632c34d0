namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// GRP帧结构, LRP's: head 0xA0, the count of the bytes after it, the reader address, the
    /// command, the body and the checksum that makes all bytes sum to 0 (LRP's CRCClass).
    /// </summary>
    public abstract class MessageFrame
    {
        protected byte head = 0xA0;
        protected internal byte address = 0x01;
        protected uint msgType;
        protected byte[] msgBody = new byte[0];

        /// <summary>
        /// The frame as sent.
        /// </summary>
        public byte[] GetMsgBuff()
        {
            return LRP.MessageFrame.GetFrame(head, address, msgType, msgBody);
        }
    }
}

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// Checks on a received frame (see MessageFrame for the layout).
    /// </summary>
    class Common
    {
        /// <summary>
        /// The type is the low 5 bits of byte 1 and all of byte 2. On RS485 the address byte is
        /// appended, giving (type &lt;&lt; 8) + address, as BaseMessage.MessageID does. A frame
        /// shorter than 4 bytes yields uint.MaxValue.
        /// </summary>
        internal static uint GetMessageID(byte[] recvMsg)
        {
            if (recvMsg.Length < 4)
            {
                return uint.MaxValue;
            }
            uint msgId = (uint)((recvMsg[1] & 0x1F) << 8) + recvMsg[2];
            if (IsRS485(recvMsg))
            {
                msgId = (msgId << 8) + recvMsg[3];
            }
            return msgId;
        }

        internal static bool IsRS485(byte[] recvMsg)
        {
            return recvMsg.Length >= 2 && (recvMsg[1] & 0x20) > 0;
        }

        /// <summary>
        /// The header, a length field that accounts for every byte, and the CRC.
        /// </summary>
        internal static bool Validate(byte[] msgbuff)
        {
            if (msgbuff == null || msgbuff.Length < MessageFrame.MsgMinLen || msgbuff[0] != MessageFrame.MsgHeader)
            {
                return false;
            }
            int index = IsRS485(msgbuff) ? 4 : 3;
            if ((msgbuff[index] << 8) + msgbuff[index + 1] + index + 4 != msgbuff.Length)
            {
                return false;
            }
            return Checksum.CheckCRC(msgbuff);
        }
    }
}

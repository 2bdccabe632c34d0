/*
 * Provides shared frame checks for this protocol: reading the message ID, detecting the RS485
 * flag, and checking a complete frame's header, length and CRC.
 */
namespace ReaderAPI.Protocol.TORRARIO
{
    class Common
    {
        /// <summary>
        /// The type is the low five bits of byte 3 followed by byte 4. On RS485, byte 5 is appended
        /// below it. For example, bytes 21 01 05 at offsets 3 to 5 give 0x0101 and then 0x010105. A
        /// buffer shorter than 5 bytes starts from uint.MaxValue.
        /// </summary>
        internal static uint GetMessageID(byte[] recvMsg)
        {
            uint msgId = uint.MaxValue;
            if (recvMsg.Length >= 5)
            {
                msgId = (uint)((recvMsg[3] & 0x1F) << 8) + recvMsg[4];
            }
            if (IsRS485(recvMsg))
            {
                msgId = msgId << 8;
                msgId = msgId + recvMsg[5];
            }
            return msgId;
        }

        internal static bool IsRS485(byte[] recvMsg)
        {
            if (recvMsg.Length < 4)
            {
                return false;
            }
            return (0x20 & recvMsg[3]) > 0 ? true : false;
        }

        /// <summary>
        /// The index walks to the length field: past the header, two more bytes, one extra byte
        /// when the RS485 bit in byte 3 is set, then past the two type bytes. That gives 5, or 6 on
        /// RS485. The total length must equal the body length plus that index plus 4, for the two
        /// length bytes and the two CRC bytes. For example, a plain frame with a 3-byte body is 3 +
        /// 5 + 4 = 12 bytes. Steps that need more bytes than the buffer holds are skipped, but the
        /// CRC check always runs.
        /// </summary>
        internal static bool Validate(byte[] msgbuff)
        {
            int index = 0;
            if (msgbuff.Length >= 1)
            {
                if (msgbuff[index] != MessageFrame.MsgHeader)
                {
                    return false;
                }
                index++;
            }
            //获取消息体长度
            if (msgbuff.Length >= 5)
            {
                index += 2;
                if ((msgbuff[index] & 0x20) > 0)
                {
                    index += 1;
                }
                index += 2;
            }
            if (msgbuff.Length >= index + 2)
            {
                if ((msgbuff[index] << 8) + msgbuff[index + 1] + index + 4 != msgbuff.Length)
                {
                    return false;
                }
            }
            if (!Checksum.CheckCRC(msgbuff))
            {
                return false;
            }
            return true;
        }
    }
}

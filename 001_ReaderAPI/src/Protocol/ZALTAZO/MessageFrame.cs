using System;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// Frame layout and builder shared by all messages: header 0x5A, a 16-bit type (bit 0x20 of
    /// its high byte marks RS485), the address byte on RS485 only, a 16-bit body length, the body,
    /// then a CRC-16/XMODEM over everything between the header and the CRC, high byte first. The
    /// minimum frame is 7 bytes.
    /// </summary>
    public abstract class MessageFrame
    {
        protected static byte msgHeader = 0x5A;
        public static byte MsgHeader
        {
            get { return MessageFrame.msgHeader; }
        }

        protected static byte msgMinLen = 7;
        public static byte MsgMinLen
        {
            get { return MessageFrame.msgMinLen; }
        }

        protected uint msgType;

        protected internal byte address;
        protected ushort bodyLength;
        protected byte[] msgBody;
        protected ushort crc;
        public bool IsRS485 = false;

        /// <summary>
        /// The body, for TORRARIO's messages, which have the same bodies.
        /// </summary>
        internal byte[] MsgBody
        {
            get { return msgBody; }
        }

        public byte[] GetMsgBuff()
        {
            if (msgBody == null)
            {
                msgBody = new byte[0];
            }
            byte[] msgBuff = new byte[msgMinLen + msgBody.Length + (IsRS485 ? 1 : 0)];
            int index = 0;
            msgBuff[index++] = msgHeader;
            // The type's high byte must stay below 0x20, or it collides with the RS485 flag.
            msgBuff[index++] = (byte)(((msgType & 0xFF00) >> 8) + (IsRS485 ? 0x20 : 0));
            msgBuff[index++] = (byte)(msgType & 0xFF);
            if (IsRS485)
            {
                msgBuff[index++] = this.address;
            }
            msgBuff[index++] = (byte)(msgBody.Length >> 8);
            msgBuff[index++] = (byte)(msgBody.Length & 0xFF);
            Array.Copy(msgBody, 0, msgBuff, index, msgBody.Length);
            index += msgBody.Length;

            byte[] crcBuf = new byte[msgBuff.Length - 3];
            Array.Copy(msgBuff, 1, crcBuf, 0, crcBuf.Length);
            Int16 tempCrc = Checksum.CRC_XModem(crcBuf);
            msgBuff[index++] = (byte)((tempCrc >> 8) & 0xFF);
            msgBuff[index] = (byte)(tempCrc & 0xFF);
            return msgBuff;
        }
    }
}

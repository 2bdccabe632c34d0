using System;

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
            byte[] msgBuff = new byte[msgBody.Length + 5];
            msgBuff[0] = head;
            msgBuff[1] = (byte)(msgBody.Length + 3);
            msgBuff[2] = address;
            msgBuff[3] = (byte)msgType;
            Array.Copy(msgBody, 0, msgBuff, 4, msgBody.Length);
            byte[] covered = new byte[msgBuff.Length - 1];
            Array.Copy(msgBuff, covered, covered.Length);
            msgBuff[msgBuff.Length - 1] = LRP.CRCClass.GetCRC(covered);
            return msgBuff;
        }
    }
}

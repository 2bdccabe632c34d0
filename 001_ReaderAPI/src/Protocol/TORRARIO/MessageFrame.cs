/*
 * Defines the frame layout shared by this protocol's messages. It holds the header byte, the
 * minimum frame length, a table of error descriptions, and the per-message fields that the receive
 * setters fill and GetMsgBuff serializes.
 */
using System;
using System.Collections.Generic;

namespace ReaderAPI.Protocol.TORRARIO
{
    public abstract class MessageFrame
    {
        protected static byte msgHeader = 0x5A;
        public static byte MsgHeader
        {
            get { return MessageFrame.msgHeader; }
        }

        protected static byte msgMinLen = 9;
        public static byte MsgMinLen
        {
            get { return MessageFrame.msgMinLen; }
        }

        public static Dictionary<byte, String> ERROR_DICTIONARY = new Dictionary<byte, string>() {
            {0x00 , "错误的类型号"},
            {0x01 , "CRC校验错误"},
            {0x02 , "错误的MID"},
            {0x03 , "协议控制字其他错误"},
            {0x04 , "当前状态无法执行该指令"},
            {0x05 , "指令队列已满"},
            {0x06 , "消息参数不完整"},
            {0x07 , "帧长度超过限制"},
            {0x08 , "其他错误"},
        };

        protected uint msgType;

        protected internal byte address;
        protected ushort bodyLength;
        protected byte[] msgBody;
        protected ushort crc;
        public bool IsRS485 = false;

        /// <summary>
        /// Writes the frame in this order: header, 0x00, 0x01, type high byte, type low byte, an
        /// address byte on RS485, body length high byte first, body, and a CRC-XModem value over
        /// every byte between the header and the CRC. An empty body gives 9 bytes, or 10 on RS485.
        /// </summary>
        public byte[] GetMsgBuff()
        {
            if (msgBody == null)
            {
                // A missing body is replaced by an empty array, and that array stays in msgBody
                // after this call.
                msgBody = new byte[0];
            }
            int offset = 9 + msgBody.Length;
            if (IsRS485)
            {
                offset++;
            }
            byte[] msgBuff = new byte[offset];
            int index = 0;
            msgBuff[index] = msgHeader; index++;

            msgBuff[index] = 0x00; index++;

            msgBuff[index] = 0x01; index++;

            // Bit 0x20 of this byte is the RS485 flag, and readers keep only the low five bits as
            // type. The type's high byte therefore has to stay below 0x20 to round-trip.
            msgBuff[index] = (byte)(((msgType & 0xFF00) >> 8) + (IsRS485 ? 0x20 : 0)); index++;

            msgBuff[index] = (byte)(msgType & 0xFF); index++;
            if (IsRS485)
            {
                msgBuff[index] = this.address; index++;
            }

            msgBuff[index] = (byte)((msgBody.Length & 0xFF00) >> 8); index++;

            msgBuff[index] = (byte)((msgBody.Length & 0x00FF)); index++;

            Array.Copy(msgBody, 0, msgBuff, index, msgBody.Length); index += msgBody.Length;

            // This covers offset minus 3 bytes, starting after the header. For example, a plain
            // frame with a 3-byte body is 12 bytes, so the CRC covers 9 bytes.
            byte[] crcBuf = new byte[offset - 3]; //除了头标识、后面两字节CRC校验以外的消息长度
            Array.Copy(msgBuff, 1, crcBuf, 0, crcBuf.Length);
            Int16 tempCrc = Checksum.CRC_XModem(crcBuf);
            msgBuff[index] = (byte)((tempCrc >> 8) & 0xFF); index++;
            msgBuff[index] = (byte)(tempCrc & 0xFF); index++;

            return msgBuff;
        }
    }
}

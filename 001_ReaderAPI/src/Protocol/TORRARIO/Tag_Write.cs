/*
 * Builds the ISO 18000-63 write-tag command and decodes its reply. The body starts with antenna,
 * memory bank, a two-byte start pointer and a two-byte data length, followed by the data. Tagged
 * blocks come next: 0x01 select data with a two-byte length, 0x02 access password, 0x03 with the
 * block-write byte (always present), and 0x04 with exAnts in the second overload. Writes to EPC
 * memory shift the pointer by one and put a two-byte prefix ahead of the data. StatusCode reports
 * Timeout when rxData is null and otherwise reads the first reply byte, where zero means success;
 * MsgLockTag reuses this reply type.
 */
using ReaderAPI.Core;
using ReaderAPI.EntityClass;
using System;

namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// ISO18K63G写标签
    /// </summary>
    public class MsgWriteTag:BaseMessage
    {
        /// <summary>
        /// ISO18K63G写标签
        /// </summary>
        public MsgWriteTag()
        {
        }
        /// <summary>
        /// ISO18K63G写标签
        /// </summary>
        /// <param name="param"></param>
        public MsgWriteTag(WriteTagParameter param)
        {
            // Four bytes for antenna, bank and pointer, and two for the data length.
            int length = 4 + 2;
            if (param.WriteData != null)
            {
                length += param.WriteData.Length;
            }
            if (param.MemoryBank == MemoryBank.EPCMemory)
            {
                // Room for the two-byte prefix written ahead of EPC data.
                length += 2;
            }
            if (param.SelectTagParameter != null)
            {
                length += 3 + param.SelectTagParameter.Length;
            }
            if (param.AccessPassword != null)
            {
                length += 5;
            }
            // Room for the always-present 0x03 tag and its block-write byte.
            length += (2);
            int offset = 0;
            msgBody = new byte[length];
            // Antenna is a uint, so only its low byte is sent: 256 goes out as 0.
            msgBody[0] = (byte)param.Antenna;
            msgBody[1] = (byte)param.MemoryBank;
            // The pointer is sent big-endian: 0x0102 gives 01 02.
            msgBody[2] = (byte)(param.MemoryBankPtr >> 8);
            msgBody[3] = (byte)(param.MemoryBankPtr & 0xFF);
            offset = 4;
            if (param.WriteData != null)
            {
                int writeDataLength = param.WriteData.Length;
                if (param.MemoryBank == MemoryBank.EPCMemory)
                {
                    // For EPC memory the pointer sent is MemoryBankPtr plus one: 0 goes out as 00
                    // 01.
                    int ptr = param.MemoryBankPtr + 1;
                    msgBody[2] = (byte)(ptr >> 8);
                    msgBody[3] = (byte)(ptr & 0xFF);
                    // Byte 6 holds the data's word count shifted left three, and byte 7 stays
                    // zero. This puts the count in the top five bits of a 16-bit word, as in an
                    // ISO 18000-63 PC word. Example: 12 data bytes are 6 words, so byte 6 is 0x30.
                    // An odd byte count is rounded down.
                    msgBody[6] = (byte)((param.WriteData.Length / 2) << 3);
                    offset += 2;
                    // The length field also covers the prefix: 12 data bytes are sent with length
                    // 14.
                    writeDataLength += 2;
                }
                msgBody[4] = (byte)(writeDataLength >> 8);
                offset++;
                msgBody[5] = (byte)(writeDataLength & 0xFF);
                offset++;
                // The data is copied at offset 6, or at offset 8 after an EPC prefix.
                Array.Copy(param.WriteData, 0, msgBody, offset, param.WriteData.Length);
                offset += param.WriteData.Length;
            }
            if (param.SelectTagParameter != null)
            {
                // Optional blocks follow the data in a fixed order: select, password, then
                // block-write.
                msgBody[offset] = 0x01;
                offset++;
                msgBody[offset] = (byte)((param.SelectTagParameter.Length >> 8) & 0xFF);
                offset++;
                msgBody[offset] = (byte)(param.SelectTagParameter.Length & 0xFF);
                offset++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, offset, param.SelectTagParameter.Length);
                offset += param.SelectTagParameter.Length;
            }
            if (param.AccessPassword != null)
            {
                msgBody[offset] = 0x02;
                offset++;
                // Copies the whole password; the length calculation above reserves four bytes for
                // it.
                Array.Copy(param.AccessPassword, 0, msgBody, offset, param.AccessPassword.Length);
                offset += param.AccessPassword.Length;
            }
            msgBody[offset] = 0x03;
            offset++;
            // Sent even when zero, because the 0x03 block is not optional.
            msgBody[offset] = param.BlockWriteParameter;
            offset++;
        }
        /// <summary>
        /// ISO18K63G写标签
        /// </summary>
        /// <param name="param"></param>
        public MsgWriteTag(WriteTagParameter param,ushort exAnts)
        {
            // Three bytes more than the other overload, for the trailing 0x04 tag and exAnts.
            int length = 4 + 2 + 3;
            if (param.WriteData != null)
            {
                length += param.WriteData.Length;
            }
            if (param.MemoryBank == MemoryBank.EPCMemory)
            {
                length += 2;
            }
            if (param.SelectTagParameter != null)
            {
                length += 3 + param.SelectTagParameter.Length;
            }
            if (param.AccessPassword != null)
            {
                length += 5;
            }
            length += (2);
            int offset = 0;
            msgBody = new byte[length];
            msgBody[0] = (byte)param.Antenna;
            msgBody[1] = (byte)param.MemoryBank;
            msgBody[2] = (byte)(param.MemoryBankPtr >> 8);
            msgBody[3] = (byte)(param.MemoryBankPtr & 0xFF);
            offset = 4;
            if (param.WriteData != null)
            {
                int writeDataLength = param.WriteData.Length;
                if (param.MemoryBank == MemoryBank.EPCMemory)
                {
                    int ptr = param.MemoryBankPtr + 1;
                    msgBody[2] = (byte)(ptr >> 8);
                    msgBody[3] = (byte)(ptr & 0xFF);
                    // Same prefix as in the other overload: the word count sits in the top five
                    // bits of byte 6.
                    msgBody[6] = (byte)((param.WriteData.Length / 2) << 3);
                    offset += 2;
                    writeDataLength += 2;
                }
                msgBody[4] = (byte)(writeDataLength >> 8);
                offset++;
                msgBody[5] = (byte)(writeDataLength & 0xFF);
                offset++;
                Array.Copy(param.WriteData, 0, msgBody, offset, param.WriteData.Length);
                offset += param.WriteData.Length;
            }
            if (param.SelectTagParameter != null)
            {
                msgBody[offset] = 0x01;
                offset++;
                msgBody[offset] = (byte)((param.SelectTagParameter.Length >> 8) & 0xFF);
                offset++;
                msgBody[offset] = (byte)(param.SelectTagParameter.Length & 0xFF);
                offset++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, offset, param.SelectTagParameter.Length);
                offset += param.SelectTagParameter.Length;
            }
            if (param.AccessPassword != null)
            {
                msgBody[offset] = 0x02;
                offset++;
                Array.Copy(param.AccessPassword, 0, msgBody, offset, param.AccessPassword.Length);
                offset += param.AccessPassword.Length;
            }
            msgBody[offset] = 0x03;
            offset++;
            msgBody[offset] = param.BlockWriteParameter;
            offset++;

            // exAnts comes last, big-endian: 0x0102 adds 04 01 02.
            msgBody[offset++] = 0x04;
            msgBody[offset++] = (byte)((exAnts >> 8) & 0xFF);
            msgBody[offset] = (byte)(exAnts & 0xFF);
        }
        /// <summary>
        /// 错误类型
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }
                // The first reply byte decides the result; an empty reply reads as 0.
                if (ReceivedMessage.WriteResult == 0x00)
                {
                    statusCode = MsgStatusCode.Success;
                }
                else
                {
                    statusCode = MsgStatusCode.Failed;
                }
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }
        /// <summary>
        /// 接收到的信息
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }
        /// <summary>
        /// 接收数据详情
        /// </summary>
        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// 接收数据详情
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            /// <summary>
            /// 写标签结果
            /// </summary>
            public byte WriteResult
            {
                get
                {
                    byte result = 0;
                    if (buff.Length >= 1)
                    {
                        result = buff[0];
                    }
                    return result;
                }
            }
            /// <summary>
            /// 错误地址
            /// </summary>
            public ushort WriteFailedAddress
            {
                get
                {
                    ushort result = 0;
                    // An address is reported only when byte 1 is 1 and at least four bytes exist;
                    // otherwise the result is 0. Example: [x, 1, 0x00, 0x10] gives 16.
                    if (buff.Length >= 4 && buff[1] == 1)
                    {
                        result = (ushort)((buff[2] << 8) + buff[3]);
                    }
                    return result;
                }
            }
        }
    }
    /// <summary>
    /// Input for MsgWriteTag: antenna, bank, start pointer and data, plus the optional select data,
    /// access password and block-write byte. The defaults are antenna 1 and EPC memory.
    /// </summary>
    public class WriteTagParameter
    {
        /// <summary>
        /// 天线
        /// </summary>
        public uint Antenna = 1;
        /// <summary>
        /// 标签存储区
        /// </summary>
        public MemoryBank MemoryBank = MemoryBank.EPCMemory;
        /// <summary>
        /// 存储区起始地址
        /// </summary>
        public ushort MemoryBankPtr;
        /// <summary>
        /// 写入数据
        /// </summary>
        public byte[] WriteData;
        /// <summary>
        /// 选标签参数
        /// </summary>
        public byte[] SelectTagParameter;
        /// <summary>
        /// 访问密码
        /// </summary>
        public byte[] AccessPassword;
        /// <summary>
        /// 块写入参数
        /// </summary>
        public byte BlockWriteParameter;
    }
}

/*
 * Builds the request that writes data into one memory bank of tags matching a filter. The body is
 * a four-byte access password, a five-byte filter header with optional filter data, then the bank,
 * the start address, the word count and the data itself, with 16-bit values sent high byte first.
 * The reply is read through ReceivedInfo as a result byte and an error byte, and StatusCode maps
 * it to Timeout, Success or Failed. WriteTagParameter carries the inputs and defaults to the EPC
 * bank.
 */
using System;
using ReaderAPI.EntityClass;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// 写标签
    /// </summary>
    public class MsgWriteTag : BaseMessage
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="param">写卡参数</param>
        public MsgWriteTag(WriteTagParameter param)
        {
            // The 14 fixed bytes are 4 for the password, 5 for the filter header, 1 for the bank,
            // 2 for the address and 2 for the word count. Filter and write data lengths are added,
            // so 4 filter bytes and 8 data bytes give 26.
            int totalLen = 14;
            if (param.TagFilterParame != null && param.TagFilterParame.FilterData != null)
            {
                totalLen += param.TagFilterParame.FilterData.Length;
            }
            if (param.WriteData != null) { totalLen += param.WriteData.Length; }

            int offset = 0;

            msgBody = new byte[totalLen];
            // The password takes four bytes; no password leaves them zero, the default password.
            if (param.AccessPassword != null)
            {
                Array.Copy(param.AccessPassword, 0, msgBody, offset, param.AccessPassword.Length);//访问密码
            }
            offset += 4;
            if (param.TagFilterParame != null)
            {
                // Ptr and Length are split high byte first, like the other 16-bit fields.
                msgBody[offset++] = (byte)param.TagFilterParame.MB;
                msgBody[offset++] = (byte)(param.TagFilterParame.Ptr >> 8);
                msgBody[offset++] = (byte)(param.TagFilterParame.Ptr & 0x00FF);
                msgBody[offset++] = (byte)(param.TagFilterParame.Length >> 8);
                msgBody[offset++] = (byte)(param.TagFilterParame.Length & 0x00FF);
                if (param.TagFilterParame.FilterData != null)
                {
                    Array.Copy(param.TagFilterParame.FilterData, 0, msgBody, offset, param.TagFilterParame.FilterData.Length);
                    offset += param.TagFilterParame.FilterData.Length;
                }
            }
            else
            {
                // Without a filter, the header keeps its zero bytes and the write fields start at
                // byte 9.
                offset += 5;
            }

            // Unlike reads, the start address is sent exactly as given, with no shift for the EPC
            // bank.
            msgBody[offset++] = (byte)param.MemoryBank;
            msgBody[offset++] = (byte)(param.MemoryBankPtr >> 8);
            msgBody[offset++] = (byte)(param.MemoryBankPtr & 0x00FF);
            if (param.WriteData != null)
            {
                // The count is in 16-bit words, so 8 data bytes give a count of 4. The data bytes
                // then follow directly and fill the rest of the body.
                int tmp16 = param.WriteData.Length / 2;
                msgBody[offset++] = (byte)(tmp16 >> 8);
                msgBody[offset++] = (byte)(tmp16 & 0x00FF);
                Array.Copy(param.WriteData, 0, msgBody, offset, param.WriteData.Length);
            }
            else
            {
                // With no data, the word count is zero and nothing follows it.
                msgBody[offset++] = 0;
                msgBody[offset++] = 0;
            }
        }

        /// <summary>
        /// 返回状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // No reply gives Timeout. Otherwise the first reply byte chooses Success or
                // Failed, and the outcome is stored in statusCode.
                if (rxData == null) { return MsgStatusCode.Timeout; }

                if (ReceivedMessage.Result)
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
        /// 读写器返回结果
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) { return null; }
                return new ReceivedInfo(msgBody);
            }
        }

        /// <summary>
        /// 返回结果类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造方法
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 写入结果：1：成功；0：失败；
            /// </summary>
            public bool Result
            {
                get
                {
                    bool ret = false;
                    if (buff.Length >= (0 + 1))
                    {
                        ret = ((buff[0] == 1) ? true : false);
                    }
                    return ret;
                }
            }

            /// <summary>
            /// 错误码
            /// </summary>
            public byte Errflag
            {
                get
                {
                    byte ret = 0;
                    // The error code is the second reply byte, and a reply shorter than two bytes
                    // gives 0.
                    if (buff.Length >= (0 + 2))
                    {
                        ret = buff[1];
                    }
                    return ret;
                }
            }
        }

    }

    /// <summary>
    /// 写标签参数
    /// </summary>
    public class WriteTagParameter
    {
        /// <summary>
        /// 写入区
        /// </summary>
        public MemoryBank MemoryBank = MemoryBank.EPCMemory;

        /// <summary>
        /// 写操作起始地址
        /// </summary>
        public ushort MemoryBankPtr;

        /// <summary>
        /// 待写入的数据
        /// </summary>
        public byte[] WriteData;

        /// <summary>
        /// 数据过滤区
        /// </summary>
        public TagFilterParameter TagFilterParame;

        /// <summary>
        /// 访问密码
        /// </summary>
        public byte[] AccessPassword;
    }
}

/*
 * Builds the request that reads a range from one memory bank of a tag and decodes the reply. The
 * constructor turns ReadTagParameter into a four-byte access password, a five-byte select header
 * with optional match data, and a five-byte read spec made of bank, start address and length. It
 * also keeps the bank in rmb and hands it to each ReceivedInfo. In the reply, byte 0 is the
 * result, byte 1 is the error code, and the bytes from index 4 on are the data read.
 */
using System;
using ReaderAPI.EntityClass;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// 读标签
    /// </summary>
    public class MsgReadTag : BaseMessage
    {
        /// <summary>
        /// Defaults to the EPC bank, which the parameterless constructor leaves in place.
        /// </summary>
        private MemoryBank rmb = MemoryBank.EPCMemory;

        /// <summary>
        /// 构造方法
        /// </summary>
        public MsgReadTag()
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="rtParam">读标签参数</param>
        public MsgReadTag(ReadTagParameter rtParam)
        {
            rmb = rtParam.MemoryBank;

            // The 14 fixed bytes are 4 for the password, 5 for the select header and 5 for the
            // read spec. Match data taken from the select parameter is added on top.
            int totalLen = 14;

            byte[] selTagParam = null;
            if (rtParam.SelectTagParameter != null)
            {
                // The first four bytes of SelectTagParameter are header fields, and anything after
                // them is match data. For example, a 10-byte array yields 6 bytes of match data,
                // while a four-byte array yields none.
                int rtParamLen = rtParam.SelectTagParameter.Length - 4;
                if (rtParamLen > 0)
                {
                    selTagParam = new byte[rtParamLen];//过滤数据
                    Array.Copy(rtParam.SelectTagParameter, 4, selTagParam, 0, rtParamLen);
                }
            }
            if (selTagParam != null) { totalLen += selTagParam.Length; }

            int offset = 0;
            msgBody = new byte[totalLen];
            // No password leaves the four bytes zero, the default password.
            if (rtParam.AccessPassword != null)
            {
                Array.Copy(rtParam.AccessPassword, 0, msgBody, offset, rtParam.AccessPassword.Length);//访问密码
            }
            offset += 4;
            if (rtParam.SelectTagParameter != null)
            {
                // The caller's first three select bytes are copied as they are, a zero is inserted
                // as the fourth header byte, and caller byte 3 goes fifth. The four caller header
                // bytes therefore become five in the body.
                msgBody[offset++] = rtParam.SelectTagParameter[0];
                msgBody[offset++] = rtParam.SelectTagParameter[1];
                msgBody[offset++] = rtParam.SelectTagParameter[2];
                msgBody[offset++] = 0;//匹配长度
                msgBody[offset++] = rtParam.SelectTagParameter[3];
                if (selTagParam != null)
                {
                    Array.Copy(selTagParam, 0, msgBody, offset, selTagParam.Length);
                    offset += selTagParam.Length;
                }
            }
            else
            {
                offset += 5;
            }

            // For the EPC bank, the start address is shifted forward by 2, so a MemoryBankPtr of 0
            // is sent as 2. Other banks use the pointer unchanged.
            int mbp = rtParam.MemoryBankPtr;
            if (rtParam.MemoryBank == MemoryBank.EPCMemory)
            {
                mbp += 2;//跳过CRC和PC（2字节）
            }

            msgBody[offset++] = (byte)rtParam.MemoryBank;
            msgBody[offset++] = (byte)(mbp >> 8);
            msgBody[offset++] = (byte)(mbp & 0x00FF);
            // The length field is two bytes with the high byte fixed at 0, so at most 255 can be
            // requested.
            msgBody[offset++] = 0;
            msgBody[offset++] = rtParam.MemoryBankLen;
        }

        /// <summary>
        /// 返回状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // No reply gives Timeout. Otherwise Result picks Success or Failed, and the
                // outcome is stored in statusCode.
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
                // The bank chosen at construction is passed along with the body.
                return new ReceivedInfo(msgBody, rmb);
            }
        }

        /// <summary>
        /// 返回结果类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            private MemoryBank rmb = MemoryBank.EPCMemory;

            /// <summary>
            /// 构造方法
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff, MemoryBank rmb)
                : base(buff)
            {
                this.rmb = rmb;
            }

            /// <summary>
            /// 读取结果：1：成功；0：失败；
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
                    if (buff.Length >= (0 + 2))
                    {
                        ret = buff[1];
                    }
                    return ret;
                }
            }

            /// <summary>
            /// 返回数据
            /// </summary>
            public byte[] Data
            {
                get
                {
                    byte[] ret = null;
                    // Data needs more than four bytes and starts at index 4, after the result
                    // byte, the error byte and two more bytes. For example, a 12-byte reply gives
                    // 8 data bytes, and a reply of four bytes or fewer gives null.
                    if (buff.Length > 1 + 3)
                    {
                        ret = new byte[buff.Length - 4];
                        Array.Copy(buff, 4, ret, 0, ret.Length);
                    }
                    return ret;
                }
            }

        }

    }
}

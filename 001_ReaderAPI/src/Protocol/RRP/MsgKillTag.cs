/*
 * Builds the request that kills a tag. The body is a four-byte kill password, then a five-byte
 * filter header (memory bank, 16-bit pointer, 16-bit length, each 16-bit value high byte first),
 * then the optional filter data. KillTagParameter supplies the password and the filter. The
 * reply's result and error bytes are decoded by ReceivedInfo, and StatusCode turns them into
 * Timeout, Success or Failed.
 */
using System;
using ReaderAPI.EntityClass;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// 销毁标签
    /// </summary>
    public class MsgKillTag : BaseMessage
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="param">销毁参数</param>
        public MsgKillTag(KillTagParameter param)
        {
            // The 9 fixed bytes are 4 for the password plus 5 for the filter header, and filter
            // data adds its own length. For example, a 12-byte filter gives 21 bytes.
            int totalLen = 9;
            if (param.TagFilterParame != null && param.TagFilterParame.FilterData != null)
            {
                totalLen += param.TagFilterParame.FilterData.Length;
            }

            int offset = 0;
            msgBody = new byte[totalLen];
            // The layout reserves four bytes for the password, matching the four-byte default. The
            // offset then advances by the password's actual length, so the filter header starts
            // right after it.
            Array.Copy(param.KillPassword, 0, msgBody, offset, param.KillPassword.Length);//销毁密码
            offset += param.KillPassword.Length;

            if (param.TagFilterParame != null)
            {
                msgBody[offset++] = (byte)param.TagFilterParame.MB;
                // Ptr and Length are each split high byte first. For example, Ptr 0x0120 becomes
                // 0x01, 0x20.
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
                // Without a filter, the five header bytes keep the zeros from the array
                // allocation. Advancing the offset keeps every later field in its usual position.
                offset += 5;
            }
        }

        /// <summary>
        /// 返回状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // A null rxData means no reply came, which gives Timeout. Otherwise the result
                // byte decides the status, and the outcome is stored in statusCode.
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
            /// 销毁结果：1：成功；0：失败；
            /// </summary>
            public bool Result
            {
                get
                {
                    bool ret = false;
                    if (buff.Length >= (0 + 1))
                    {
                        // Only 1 means the kill succeeded. Zero, any other value, or an empty
                        // reply gives false.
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
                    // The error code is the second byte. A reply shorter than two bytes reports 0.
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
    /// 销毁标签参数
    /// </summary>
    public class KillTagParameter
    {
        /// <summary>
        /// 销毁密码
        /// </summary>
        public byte[] KillPassword = new byte[] { 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// 数据过滤区
        /// </summary>
        public TagFilterParameter TagFilterParame;
    }

}

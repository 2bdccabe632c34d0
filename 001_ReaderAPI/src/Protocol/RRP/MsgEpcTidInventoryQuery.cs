/*
 * Builds the query for the reader's EPC+TID inventory mode and exposes the two-byte reply. Byte 0
 * tells whether the query succeeded, and byte 1 tells whether the mode is enabled. Unlike the
 * config message, it does not override StatusCode, so callers read Result and IsEnable directly.
 */
namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// EPC+TID标签盘点查询
    /// </summary>
    public class MsgEpcTidInventoryQuery : BaseMessage
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public MsgEpcTidInventoryQuery()
        {
            //初始化消息体
            msgBody = new byte[2];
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
            /// 查询结果
            /// </summary>
            public bool Result
            {
                get
                {
                    bool ret = false;
                    if (buff.Length >= (0 + 1))
                    {
                        // Result needs at least one byte; an empty buffer reads as false.
                        ret = (buff[0] == 1 ? true : false);
                    }
                    return ret;
                }
            }


            /// <summary>
            /// EPC+TID模式状态
            /// </summary>
            public bool IsEnable
            {
                get
                {
                    bool ret = false;
                    // IsEnable needs at least two bytes. A one-byte reply reads as disabled even
                    // when Result is true. Only the value 1 means enabled.
                    if (buff.Length >= (1 + 1))
                    {
                        ret = ((buff[1] == 1) ? true : false);
                    }
                    return ret;
                }
            }
        }
    }
}

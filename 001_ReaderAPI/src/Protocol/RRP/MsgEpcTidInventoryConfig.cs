/*
 * Builds the two-byte request that turns the reader's EPC+TID inventory mode on or off and
 * optionally saves the setting. It then reports whether the reader accepted the request. The
 * constructor writes the save flag first and the enable flag second. StatusCode returns Timeout
 * when nothing was received; otherwise it maps the reply's first byte, read through
 * ReceivedInfo.Result, to Success or Failed.
 */
namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// EPC+TID标签盘点配置
    /// </summary>
    public class MsgEpcTidInventoryConfig : BaseMessage
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="isEnable">是否启用EPC+TID模式</param>
        /// <param name="isSave">是否保存设置</param>
        public MsgEpcTidInventoryConfig(bool isEnable, bool isSave)
        {
            msgBody = new byte[2];
            // Byte order matters: byte 0 is the save flag and byte 1 is the enable flag. For
            // example, (isEnable: true, isSave: false) gives {0x00, 0x01}, and swapping the bytes
            // would change what the reader stores.
            msgBody[0] = (byte)(isSave ? 1 : 0);
            msgBody[1] = (byte)(isEnable ? 1 : 0);
        }

        /// <summary>
        /// 返回状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // A null rxData means no reply arrived, so the getter returns Timeout without
                // touching statusCode or the result byte.
                if (rxData == null) { return MsgStatusCode.Timeout; }

                // Every call recomputes the outcome and overwrites statusCode. Any value set
                // through the setter is therefore replaced the next time a reply is present.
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
            /// 配置结果 1：成功； 0：失败；
            /// </summary>
            public bool Result
            {
                get
                {
                    bool ret = false;
                    if (buff.Length >= (0 + 1))
                    {
                        // Only the value 1 counts as success. A 0, any other value, or an empty
                        // buffer gives false.
                        ret = buff[0] == 1;
                    }
                    return ret;
                }
            }
        }

    }

}

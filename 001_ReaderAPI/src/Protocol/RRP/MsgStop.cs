/*
 * Builds the request that halts continuous inventory and reads the reader's one-byte
 * acknowledgement. It sets no body of its own and clears isReturn in its constructor, as the
 * continuous inventory constructors do. StatusCode maps a missing reply to Timeout and the result
 * byte to Success or Failed.
 */
namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// 实时盘点停止
    /// </summary>
    public class MsgStop : BaseMessage
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public MsgStop()
        {
            // This is the same flag that both MsgTagInventory constructors clear.
            isReturn = false;
        }

        /// <summary>
        /// 返回状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // Without rxData the status is Timeout; otherwise it comes from Result and is
                // stored in statusCode.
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
            /// 停止结果 1：成功； 0：失败；
            /// </summary>
            public bool Result
            {
                get
                {
                    bool ret = false;
                    if (buff.Length >= (0 + 1))
                    {
                        // Only 1 counts as stopped. Any other value, or an empty body, is treated
                        // as failure.
                        ret = buff[0] == 1;
                    }
                    return ret;
                }
            }
        }

    }
}

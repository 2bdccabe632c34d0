/*
 * Defines the stop command, which adds no body fields and marks itself as not expecting a reply.
 * It keeps the same one-byte result parsing as the configuration messages, where 0 means Success.
 */
namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    ///////停止操作
    /// </summary>
    public class MsgStop : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MsgStop()
        { 
            // Set in the only constructor, so every MsgStop instance carries this flag.
            this.isReturn = false; //不返回答复
        }

        /// <summary>
        /// 返回的状态码, MsgStatusCode.Success表示成功
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) // 没收到响应消息
                {
                    return MsgStatusCode.Timeout;
                }
                // A present response maps result 0 to Success and anything else to Failed; an
                // empty body reads as 0.
                if (ReceivedMessage.ConfigResult == 0)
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
        /// 解析后的响应消息体, 若为空则表示无响应消息体或指令执行失败
        /// </summary>
        public MsgStop.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                // Builds a new wrapper over the current msgBody on each access; the result is null
                // only when msgBody is null.
                return new MsgStop.ReceivedInfo(msgBody);
            }
        }

        /// <summary>
        /// 已接收的消息信息类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 解析
            /// </summary>
            /// <param name="buff">要解析的字节数组</param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {

            }

            /// <summary>
            /// 参数配置结果
            /// ====================
            /// 0x00	成功
            /// 0x01	失败
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte ret = 0;
                    if (buff.Length >= 1)
                    {
                        // The result is the first byte, or 0 when the buffer is empty.
                        ret = buff[0];
                    }
                    return ret;
                }
            }
        }
    }
}

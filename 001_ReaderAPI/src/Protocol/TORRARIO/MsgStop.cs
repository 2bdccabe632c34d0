/*
 * Builds the stop-tag-communication command, which has an empty body and sets isReturn to false,
 * as the reader reset message does. Its StatusCode reports Timeout when rxData is null. Otherwise
 * it treats a zero first reply byte as success and any other value as failure. Because the result
 * is recomputed from the received bytes on every read, a value stored through the setter is
 * replaced the next time the getter runs.
 */
namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// 停止标签通讯
    /// </summary>
    public class MsgStop:BaseMessage
    {
        /// <summary>
        /// 停止标签通讯
        /// </summary>
        public MsgStop()
        {
            isReturn = false;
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
                // The first byte decides the outcome; an empty body reads as 0 and therefore
                // counts as success.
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
        /// 接收到的信息
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // Returns null while msgBody is unset, so reading ConfigResult through it needs
                // msgBody to be present.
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
            /// 设置结果
            /// </summary>
            public byte ConfigResult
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
        }
    }
}

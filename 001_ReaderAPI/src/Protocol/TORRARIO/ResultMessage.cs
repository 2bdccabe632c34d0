namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// A request whose reply body is one result byte, 0x00 for success, as on ZALTAZO.
    /// </summary>
    public abstract class ResultMessage : BaseMessage
    {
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
                statusCode = ReceivedMessage.ConfigResult == 0 ? MsgStatusCode.Success : MsgStatusCode.Failed;
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }

        /// <summary>
        /// 接收到的信息; before a reply it reads the request body.
        /// </summary>
        public new ZALTAZO.ResultMessage.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.ResultMessage.ReceivedInfo(msgBody);
            }
        }
    }
}

using ReaderAPI.Core;

namespace ReaderAPI.Protocol.VALLEZO
{
    /// <summary>
    /// The connect message (Decode.ConnectMessage): asks the module how many ports it has. The
    /// reply body is the result byte and the port count; success follows the BaseMessage rule.
    /// </summary>
    public class GetPortNumber : BaseMessage
    {
        public GetPortNumber()
        {

        }

        /// <summary>
        /// 返回结果消息通知
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] data = Decode.getRxMessageData(rxData);
                if (data == null)
                {
                    return null;
                }
                return new ReceivedInfo(data);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 模块端口数; 0 when the body holds only the result byte.
            /// </summary>
            public byte portNumber
            {
                get
                {
                    byte count = 0;
                    if (buff.Length > 1)
                    {
                        count = buff[1];
                    }
                    return count;
                }
            }
        }
    }
}

/*
 * Asks the reader for its antenna powers and returns the reply payload as a raw byte array. The
 * constructor sets no body. StatusCode reports Timeout when nothing was received and Success for
 * any reply, and ReceivedInfo.Power returns the payload unchanged.
 */
using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 天线功率查询，查询天线功率
    /// </summary>
    public class PowerQuery: BaseMessage
    {
        
        public PowerQuery()
        {


        }


        /// <summary>
        /// 命令返回信息。
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                
                   
                // The payload is not checked, so Success only means that a reply arrived.
                statusCode = MsgStatusCode.Success;
                
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// 接收到消息类。
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] msgBody = Decode.getRxMessageData(rxData);
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }
        /// <summary>
        /// 内部类，接收到的读取到的数据内容。
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            
            /// <summary>
            /// 功率
            /// </summary>
            public byte[] Power
            {
                get
                {
                    // Nothing is parsed here. The number of values is whatever length the reply
                    // payload has.
                    return buff;
                }
            }

        }

    }
}

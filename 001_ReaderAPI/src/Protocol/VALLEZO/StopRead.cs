/*
 * Sends the stop-read command. With no StatusCode override, the BaseMessage rule judges the reply.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.VALLEZO
{
    public class StopRead : BaseMessage
    {
        public StopRead()
        {

        }
        /// <summary>
        /// 返回结果消息通知
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // Returns null for a frame under 9 bytes, and for a 9-byte frame wraps an empty
                // body.
                byte[] data =Decode.getRxMessageData(rxData) ;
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
            public byte ConfigResult
            {
                get
                {
                    // An empty body yields 0.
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

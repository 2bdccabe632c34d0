/*
 * Sends the factory-reset command and judges its reply by the first body byte.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.VALLEZO
{
    public class FactoryReset : BaseMessage
    {
        public FactoryReset()
        {

        }
        /// <summary>
        /// 获取状态代码。
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            // Null data gives Timeout without storing it. Otherwise the result byte decides: 0 is
            // Success and any other value is Failed. A frame under 9 bytes gives no body and
            // counts as Failed. A 9-byte frame gives an empty body, which ConfigResult reads as 0,
            // so it counts as Success.
            get
            {
                if (rxData == null)//Timeout
                {
                    return MsgStatusCode.Timeout;
                }
                else
                {
                    if (ReceivedMessage != null && ReceivedMessage.ConfigResult == 0)
                    {
                        statusCode = MsgStatusCode.Success;
                    }
                    else
                    {
                        statusCode = MsgStatusCode.Failed;
                    }
                }


                return statusCode;
            }
            set
            {
                statusCode = value;
            }

        }

        /// <summary>
        /// 返回结果消息通知
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // A new ReceivedInfo is built on each read; StatusCode reads this property twice.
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
                    // An empty body yields 0, the same value as a success byte.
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

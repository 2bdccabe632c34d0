/*
 * Sends a serial-number query. StatusCode judges the reply by its first body byte, and comStr
 * decodes the bytes after it as ASCII.
 */
using ReaderAPI.Core;
using System.Text;

namespace ReaderAPI.Protocol.VALLEZO
{
    public class GetSerialNumber : BaseMessage
    {
        public GetSerialNumber()
        {

        }

        /// <summary>
        /// 获取状态代码。
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // A missing reply gives Timeout. A first body byte of 0, or an empty body, gives
                // Success. A frame under 9 bytes gives Failed.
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
            public string comStr
            {
                get
                {
                     // Body {00, 0x53, 0x4E} gives "SN". A body of one byte or less gives "".
                     string msg="";
                    if ( buff.Length > 1)
                    {
                        msg= Encoding.ASCII.GetString(buff,1,buff.Length-1);
                     }
                     return msg;
                }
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

/*
 * Sends a hardware-version query. StatusCode judges the reply by its first body byte, and
 * hardVersion decodes the bytes after it as ASCII.
 */
using ReaderAPI.Core;
using System.Text;

namespace ReaderAPI.Protocol.VALLEZO
{
    public class GetHardVersion : BaseMessage
    {
        public GetHardVersion()
        {

        }

        /// <summary>
        /// 获取状态代码。
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // A missing reply gives Timeout. Otherwise only a body longer than one byte that
                // starts with 0 is Success.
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
            public string hardVersion
            {
                get
                {
                     // Body {00, 0x31, 0x2E, 0x30} gives "1.0". A body of one byte or less gives
                     // "".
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
                    // Unlike the other replies, a body of zero or one byte yields 0x10. A lone 0
                    // byte therefore still counts as Failed.
                    byte result = 0x10;
                    if (buff.Length > 1)
                    {
                        result = buff[0];
                    }
                    return result;
                }
            }

        }
    }
}

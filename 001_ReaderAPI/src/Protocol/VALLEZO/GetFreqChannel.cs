/*
 * Sends a channel query and reads the reply body as a result byte followed by ASCII text. The
 * status is judged by the BaseMessage rule.
 */
using ReaderAPI.Core;
using System.Text;

namespace ReaderAPI.Protocol.VALLEZO
{
    public class GetFreqChannel : BaseMessage
    {
        public GetFreqChannel()
        {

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

            public string channel
            {
                get
                {
                    // Body {00, 0x41, 0x42} gives "AB". A body of one byte or less gives "".
                    string msg="";
                    if ( buff.Length > 1)
                    {
                        msg= Encoding.ASCII.GetString(buff,1,buff.Length-1);
                     }
                     return msg;
                }
            }


        }


    }
}

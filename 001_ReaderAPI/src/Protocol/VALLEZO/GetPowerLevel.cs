/*
 * Sends a power-level query. StatusCode judges the reply by its first body byte, and powerLevel
 * returns the raw bytes after it.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.VALLEZO
{
    public class GetPowerLevel : BaseMessage
    {
        public GetPowerLevel()
        {

        }

        /// <summary>
        /// 获取状态代码。
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // A missing reply gives Timeout. Success needs a body whose first byte is 0, and
                // an empty body also reads as 0. A frame too short to have a body is Failed.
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
                // Each read parses rxData again and returns a fresh ReceivedInfo.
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
            public byte[] powerLevel
            {
                get
                {
                    // Body {00, 0x1E} gives {0x1E}. A body of one byte or less gives null, so
                    // callers must check for null.
                    byte[] data = null;
                    if (buff.Length > 1)
                    {
                        data = new byte[buff.Length - 1];
                        Array.Copy(buff, 1, data, 0, data.Length);
                    }
                    return data;
                }
            }


        }
    }
}

/*
 * Requests the controller's version with an empty body and returns the reply as text.
 */
using ReaderAPI.Core;
using System;
using System.Text;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_CtrbVersionQuery: BaseMessage
    {
        public Gate_CtrbVersionQuery()
        {

        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] pack = Decode.getRxMessageData(rxData);
                if (pack == null)
                {
                    return null;
                }
                return new ReceivedInfo(pack);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {

            }

            public string Version
            {
                get
                {
                    string ret = "";
                    // Byte 0 is skipped and every later byte is decoded as ASCII, so a four-byte
                    // reply yields a three-character string. A reply of one byte or none gives an
                    // empty string.
                    if (buff.Length > 1)
                    {
                        ret = Encoding.ASCII.GetString(buff, 1, buff.Length - 1);
                    }
                    return ret;
                }
            }
        }
    }
}

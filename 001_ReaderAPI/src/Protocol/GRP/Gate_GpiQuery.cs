/*
 * Reads the level of one input port. The request body is the port number, and the reply repeats
 * the port in byte 1 with its level in byte 2.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_GpiQuery: BaseMessage
    {
        public Gate_GpiQuery(byte port)
        {
            msgBody = new byte[1];
            msgBody[0] = port;
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // Each get decodes rxData again and wraps it in a new ReceivedInfo.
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

            public byte Port
            {
                get
                {
                    byte ret = 0x00;
                    // A reply shorter than two bytes reports port 0x00.
                    if (buff.Length >= 2)
                    {
                        ret = buff[1];
                    }
                    return ret;
                }
            }

            public byte Level
            {
                get
                {
                    byte ret = 0x00;
                    // Level needs three bytes; with fewer it reads 0x00, which cannot be told
                    // apart from a real level of 0.
                    if (buff.Length >= 3)
                    {
                        ret = buff[2];
                    }
                    return ret;
                }
            }
        }
    }
}

/*
 * Queries the IrDelay time with an empty body; the value comes back in byte 1 of the reply.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_IrDelayQuery: BaseMessage
    {
        public Gate_IrDelayQuery()
        {
        }
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // Null decoded data gives a null ReceivedInfo.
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

            public byte Time
            {
                get
                {
                    byte ret = 0x00;
                    // A reply shorter than two bytes gives 0x00, which matches a real reading of
                    // 0.
                    if (buff.Length >= 2)
                    {
                        ret = buff[1];
                    }
                    return ret;
                }
            }
        }
    }
}

/*
 * Sends a one-byte time value for the IrDelay setting and reads the reply's first byte as
 * ConfigResult.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_IrDelayConfig: BaseMessage
    {
        public Gate_IrDelayConfig(byte time)
        {
            msgBody = new byte[1];
            // The byte is sent unchanged, and Gate_IrDelayQuery reads it back from reply byte 1.
            msgBody[0] = time;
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

            public byte ConfigResult
            {
                get
                {
                    byte ret = 0x00;
                    if (buff.Length >= 1)
                    {
                        // An empty reply gives 0x00.
                        ret = buff[0];
                    }
                    return ret;
                }
            }
        }
    }
}

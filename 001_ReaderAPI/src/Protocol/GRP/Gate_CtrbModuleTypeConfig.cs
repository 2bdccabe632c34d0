/*
 * Sends a one-byte request that sets the controller's protocol type and exposes the first reply
 * byte as ConfigResult.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_CtrbModuleTypeConfig: BaseMessage
    {
        public Gate_CtrbModuleTypeConfig(ProtocolVersion protocol)
        {
            msgBody = new byte[1];
            // The enum's numeric value is the wire code, so renumbering ProtocolVersion changes
            // what is sent; a value above 255 would keep only its low byte.
            msgBody[0] = (byte)protocol;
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
                    // An empty reply gives 0x00.
                    if (buff.Length >= 1)
                    {
                        ret = buff[0];
                    }
                    return ret;
                }
            }
        }
    }
}

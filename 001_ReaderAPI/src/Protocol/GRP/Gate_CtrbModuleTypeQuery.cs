/*
 * Queries the controller's protocol type with an empty body and reads the answer from byte 1 of
 * the reply.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_CtrbModuleTypeQuery: BaseMessage
    {
        public Gate_CtrbModuleTypeQuery()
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

            public ProtocolVersion Protocol
            {
                get
                {
                    ProtocolVersion ret = ProtocolVersion.Unknown;
                    // Only a reply of exactly two bytes is decoded, and any other length gives
                    // ProtocolVersion.Unknown.
                    if (buff.Length == 2)
                    {
                        // The byte is cast directly, so a code with no named ProtocolVersion
                        // member still comes through as that number.
                        ret = (ProtocolVersion)buff[1];
                    }
                    return ret;
                }
            }
        }
    }
}

/*
 * Asks for the trigger setting of the port named in the one-byte body and rebuilds a
 * Gate_GpiTriggerParameter from the reply, in the order Gate_GpiTriggerConfig sends it.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_GpiTriggerQuery: BaseMessage
    {
        public Gate_GpiTriggerQuery(byte port)
        {
            msgBody = new byte[1];
            msgBody[0] = port;
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // A null decoded packet makes this property null.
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

            public EntityClass.Gate_GpiTriggerParameter Gate_GpoTriggerParam
            {
                get
                {
                    EntityClass.Gate_GpiTriggerParameter ret = null;
                    // Six bytes are needed: byte 0 is not read, and bytes 1 to 3 hold port, start
                    // and stop. A shorter reply gives null.
                    if (buff.Length >= 6)
                    {
                        ret = new EntityClass.Gate_GpiTriggerParameter();
                        ret.Port = buff[1];
                        ret.Start = buff[2];
                        ret.Stop = buff[3];
                        // Delay is big-endian, so the bytes 0x03, 0xE8 give 1000.
                        ret.Delay = (ushort)((buff[4] << 8) + buff[5]);
                    }
                    return ret;
                }
            }
        }
    }
}

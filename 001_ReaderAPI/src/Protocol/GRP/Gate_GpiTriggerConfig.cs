/*
 * Sets how one input port triggers, using a five-byte body of port, start, stop and a two-byte
 * delay, and reports the reply's first byte as ConfigResult.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_GpiTriggerConfig: BaseMessage
    {
        public Gate_GpiTriggerConfig(EntityClass.Gate_GpiTriggerParameter param)
        {
            // This field order must match what Gate_GpiTriggerQuery reads from bytes 1 to 5 of its
            // reply.
            msgBody = new byte[5];
            msgBody[0] = param.Port;
            msgBody[1] = param.Start;
            msgBody[2] = param.Stop;
            // The high byte of Delay goes first, then the low byte, so 1000 (0x03E8) is sent as
            // 0x03, 0xE8.
            msgBody[3] = (byte)((param.Delay & 0xff00) / 256);
            msgBody[4] = (byte)(param.Delay & 0x00ff);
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

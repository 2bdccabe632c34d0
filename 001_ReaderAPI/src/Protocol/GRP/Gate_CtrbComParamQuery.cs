/*
 * Asks for the controller's serial settings with an empty body and decodes the reply: byte 1 holds
 * the baud-rate code and byte 2 the address. Each property checks the length on its own, so a
 * short reply yields defaults rather than an error.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_CtrbComParamQuery: BaseMessage
    {
        public Gate_CtrbComParamQuery()
        {

        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // Decoding runs on every read of this property, so each get builds a new
                // ReceivedInfo.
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

            public BaudRate BaudRate
            {
                get
                {
                    // R115200 is returned both for replies shorter than two bytes and for codes
                    // outside 0x01 to 0x05.
                    BaudRate ret = ReaderAPI.BaudRate.R115200;
                    if (buff.Length >= 2)
                    {
                        // This uses the same code table as Gate_CtrbComParamConfig; for example,
                        // 0x04 reads as R230400.
                        switch (buff[1])
                        {
                            case 0x01:
                                ret = ReaderAPI.BaudRate.R19200;
                                break;
                            case 0x02:
                                ret = ReaderAPI.BaudRate.R38400;
                                break;
                            case 0x03:
                                ret = ReaderAPI.BaudRate.R115200;
                                break;
                            case 0x04:
                                ret = ReaderAPI.BaudRate.R230400;
                                break;
                            case 0x05:
                                ret = ReaderAPI.BaudRate.R460800;
                                break;
                        }
                    }
                    return ret;
                }
            }

            public byte Address
            {
                get
                {
                    byte ret = 0x00;
                    // The address needs three bytes, and a shorter reply gives 0x00.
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

/*
 * Encodes the controller's serial settings as a two-byte request, a baud-rate code followed by the
 * address, and decodes the one-byte reply into ConfigResult. The codes written here are the ones
 * Gate_CtrbComParamQuery reads back.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_CtrbComParamConfig: BaseMessage
    {
        public Gate_CtrbComParamConfig(BaudRate baudrate, byte address)
        {
            msgBody = new byte[2];
            // Each listed rate maps to a code from 0x01 to 0x05. Any other BaudRate value hits no
            // case and leaves byte 0 at its default of 0.
            switch (baudrate)
            {
                case BaudRate.R19200:
                    msgBody[0] = (byte)0x01;
                    break;
                case BaudRate.R38400:
                    msgBody[0] = (byte)0x02;
                    break;
                case BaudRate.R115200:
                    msgBody[0] = (byte)0x03;
                    break;
                case BaudRate.R230400:
                    msgBody[0] = (byte)0x04;
                    break;
                case BaudRate.R460800:
                    msgBody[0] = (byte)0x05;
                    break;
            }
            // The address goes out unchanged in byte 1.
            msgBody[1] = address;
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
                    // An empty reply reads as 0x00, the same value a reply byte of 0 gives, so the
                    // two cannot be told apart here.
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

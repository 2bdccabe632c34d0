/*
 * Sends a caller-built WorkReader setting as the raw message body and reads the reply's first byte
 * as ConfigResult.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_WorkReaderConfig: BaseMessage
    {
        public Gate_WorkReaderConfig(byte[] param)
        {
            // The array is stored by reference, not copied, so changes the caller makes before
            // sending alter the body.
            msgBody = param;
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

/*
 * Builds the two-byte request that switches the gate's buffer mode and reads the first byte of the
 * reply back as ConfigResult. The constructor fills msgBody, and ReceivedMessage later decodes
 * rxData into a ReceivedInfo.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_BufModeConfig: BaseMessage
    {
        public Gate_BufModeConfig(EntityClass.Gate_BufModeInfo bufMode)
        {
            msgBody = new byte[2];
            // 1 enables the mode and 2 disables it.
            msgBody[0] = (byte)(bufMode.IsEnable ? 1 : 2);
            // This byte is 1 only when OffLineDataCount is 0, and 0 otherwise; the count itself is
            // not sent.
            msgBody[1] = (byte)(bufMode.OffLineDataCount == 0 ? 1 : 0);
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
                        ret = buff[0];
                    }
                    return ret;
                }
            }
        }
    }
}

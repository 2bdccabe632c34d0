/*
 * Sets one output port to a level using a two-byte body, port then level, and exposes the first
 * reply byte as ConfigResult.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_GpoConfig: BaseMessage
    {
        public Gate_GpoConfig(byte port, byte level)
        {
            msgBody = new byte[2];
            msgBody[0] = port;
            // Both values go out unchanged, and no range is checked here.
            msgBody[1] = level;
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
                    // ConfigResult is decoded from the stored reply on each access, and an empty
                    // reply gives 0x00.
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

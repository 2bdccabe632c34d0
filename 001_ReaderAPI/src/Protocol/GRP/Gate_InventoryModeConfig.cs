/*
 * Writes the gate's inventory settings for one address in a five-byte body and reports the reply's
 * first byte as ConfigResult.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_InventoryModeConfig: BaseMessage
    {
        public Gate_InventoryModeConfig(EntityClass.GateInventoryModeParameter param)
        {
            msgBody = new byte[5];
            // The order is Address, Mode, Session, Target, Repeat. Gate_InventoryModeQuery reads
            // the same order from reply bytes 1 to 5, so both must change together.
            msgBody[0] = param.Address;
            msgBody[1] = param.Mode;
            msgBody[2] = param.Session;
            msgBody[3] = param.Target;
            msgBody[4] = param.Repeat;
        }
        
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // This returns null when Decode.getRxMessageData yields no data.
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
                    // An empty reply reads as 0x00.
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

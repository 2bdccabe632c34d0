/*
 * Asks for the inventory settings of one address and rebuilds a GateInventoryModeParameter from
 * the reply. The two constructors differ only in the address byte they send.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_InventoryModeQuery: BaseMessage
    {
        public Gate_InventoryModeQuery()
        {
            // Without an argument, the query targets address 0x01.
            msgBody = new byte[1] { 0x01 };
        }
        public Gate_InventoryModeQuery(byte address)
        {
            // The given address is sent unchanged as the only body byte.
            msgBody = new byte[1] { address };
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

            public EntityClass.GateInventoryModeParameter GateInventoryModeParam
            {
                get
                {
                    EntityClass.GateInventoryModeParameter ret = null;
                    // Six bytes are needed. Byte 0 is skipped, and bytes 1 to 5 fill Address,
                    // Mode, Session, Target and Repeat; a shorter reply gives null.
                    if (buff.Length >= 6)
                    {
                        ret = new EntityClass.GateInventoryModeParameter();
                        ret.Address = buff[1];
                        ret.Mode = buff[2];
                        ret.Session = buff[3];
                        ret.Target = buff[4];
                        ret.Repeat = buff[5];
                    }
                    return ret;
                }
            }
        }
    }
}

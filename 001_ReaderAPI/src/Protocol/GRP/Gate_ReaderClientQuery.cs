/*
 * Queries the reader-client setting with an empty body and rebuilds a Gate_ReaderClientParameter.
 * A short reply covers the flag alone, and a full reply adds address and port.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_ReaderClientQuery: BaseMessage
    {
        public Gate_ReaderClientQuery()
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

            public EntityClass.Gate_ReaderClientParameter Gate_ReaderClientParam
            {
                get
                {
                    EntityClass.Gate_ReaderClientParameter ret = null;
                    // A two-byte reply carries only the enable flag in byte 1, and IP and Port
                    // keep their defaults.
                    if (buff.Length == 2)
                    {
                        ret = new EntityClass.Gate_ReaderClientParameter();
                        ret.IsEnable = buff[1] == 1 ? true : false;
                    }
                    else if (buff.Length >= 8)
                    {
                        // With eight or more bytes, bytes 2 to 5 are joined as dotted decimal and
                        // bytes 6 and 7 form a big-endian port, so 0x13, 0x88 gives 5000. Lengths
                        // of 0, 1 and 3 to 7 give null.
                        ret = new EntityClass.Gate_ReaderClientParameter();
                        ret.IsEnable = buff[1] == 1 ? true : false;
                        ret.IP = buff[2].ToString() + "." + buff[3].ToString() + "." + buff[4].ToString() + "." + buff[5].ToString();
                        ret.Port = (UInt16)((buff[6] << 8) + buff[7]);
                    }
                    return ret;
                }
            }
        }
    }
}

/*
 * Reads the people counters with an empty request and rebuilds a Gate_PeopleCountParameter from
 * the reply. The reply has no flag bytes: after byte 0 come Inter, In and Out at four-byte steps,
 * then DisplayMode.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_PeopleCountQuery: BaseMessage
    {
        public Gate_PeopleCountQuery()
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

            public EntityClass.Gate_PeopleCountParameter Gate_PeopleCountParam
            {
                get
                {
                    EntityClass.Gate_PeopleCountParameter ret = null;
                    // The reply needs 14 bytes, 1 + 3 × 4 + 1, and a shorter reply gives null.
                    if (buff.Length >= 14)
                    {
                        ret = new EntityClass.Gate_PeopleCountParameter();
                        // The values are read at offsets 1, 5 and 9 with Util.BytesToInt32, so
                        // byte order follows that helper.
                        ret.Inter = Util.BytesToInt32(buff, 1);
                        ret.In = Util.BytesToInt32(buff, 5);
                        ret.Out = Util.BytesToInt32(buff, 9);
                        ret.DisplayMode = buff[13];
                    }
                    return ret;
                }
            }
        }
    }
}

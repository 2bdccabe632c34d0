/*
 * Queries the EAS setting with an empty body and rebuilds an EasParameter from the reply in the
 * enabled layout that Gate_EasConfig sends.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_EasQuery: BaseMessage
    {
        public Gate_EasQuery()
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

            public EntityClass.EasParameter EasParam
            {
                get
                {
                    EntityClass.EasParameter ret = null;
                    // A reply shorter than two bytes gives null; otherwise a new EasParameter is
                    // returned even when nothing below fills it.
                    if (buff.Length >= 2)
                    {
                        ret = new EntityClass.EasParameter();
                        // A value of 0x02 leaves the object at its defaults.
                        if (buff[1] == 0x02)
                        { }
                        else if (buff[1] == 0x01)
                        {
                            // Enabled data is read only from a reply of exactly 27 bytes: Time
                            // from byte 2, EPC from bytes 3 to 14 and Mask from bytes 15 to 26.
                            // Any other length keeps the defaults.
                            if (buff.Length == 27)
                            {
                                ret.Enable = true;
                                ret.Time = buff[2];
                                Array.Copy(buff, 3, ret.EPC, 0, 12);
                                Array.Copy(buff, 15, ret.Mask, 0, 12);
                            }
                        }
                    }
                    return ret;
                }
            }
        }
    }
}

/*
 * Sends an empty buffer-mode query and turns the reply into a Gate_BufModeInfo. The reply fields
 * start at byte 1, and byte 0 is not read.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_BufModeQuery: BaseMessage
    {
        public Gate_BufModeQuery()
        {

        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // A null from Decode.getRxMessageData is passed on as null.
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

            public EntityClass.Gate_BufModeInfo BufMode
            {
                get
                {
                    EntityClass.Gate_BufModeInfo ret = null;
                    // A reply shorter than four bytes gives null rather than a partly filled
                    // object.
                    if (buff.Length >= 4)
                    {
                        ret = new EntityClass.Gate_BufModeInfo();
                        ret.IsEnable = buff[1] == 1 ? true : false;
                        // The count is big-endian in bytes 2 and 3, so 0x01, 0x2C gives 300.
                        ret.OffLineDataCount = (UInt16)((buff[2] << 8) + buff[3]);
                    }
                    return ret;
                }
            }
        }
    }
}

/*
 * Queries the WorkReader setting with an empty body and returns the reply's bytes after byte 0.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_WorkReaderQuery: BaseMessage
    {
        public Gate_WorkReaderQuery()
        {

        }
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // A null from Decode.getRxMessageData gives null here.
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

            public byte[] ConfigParam
            {
                get
                {
                    byte[] ret = null;
                    // A reply of one byte or none gives null; otherwise the result is a new array,
                    // so 5 reply bytes give 4.
                    if (buff.Length > 1)
                    {
                        ret = new byte[buff.Length - 1];
                        Array.Copy(buff, 1, ret, 0, ret.Length);
                    }
                    return ret;
                }
            }
        }
    }
}

/*
 * Asks for the trigger-frame data of one protocol, named by the single body byte, and splits the
 * reply into protocol and data.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_TriggerFrameQuery: BaseMessage
    {
        public Gate_TriggerFrameQuery(byte protocol)
        {
            msgBody = new byte[1];
            msgBody[0] = protocol;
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

            public EntityClass.Gate_TriggerFrameParameter Gate_TriggerFrameParam
            {
                get
                {
                    EntityClass.Gate_TriggerFrameParameter ret = null;
                    // The reply needs more than two bytes, so a reply with a protocol byte but no
                    // data gives null rather than an empty ConfigData.
                    if (buff.Length > 2)
                    {
                        ret = new EntityClass.Gate_TriggerFrameParameter();
                        ret.Protocol = buff[1];
                        // Everything after byte 1 becomes ConfigData, so a 6-byte reply gives 4
                        // data bytes.
                        ret.ConfigData = new byte[buff.Length - 2];
                        Array.Copy(buff, 2, ret.ConfigData, 0, ret.ConfigData.Length);
                    }
                    return ret;
                }
            }
        }
    }
}

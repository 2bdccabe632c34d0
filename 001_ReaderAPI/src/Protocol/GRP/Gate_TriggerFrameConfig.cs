/*
 * Sends a protocol byte followed by that protocol's trigger-frame data and reads the reply's first
 * byte as ConfigResult.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_TriggerFrameConfig: BaseMessage
    {
        public Gate_TriggerFrameConfig(EntityClass.Gate_TriggerFrameParameter param)
        {
            // The body is one Protocol byte plus the ConfigData length, so three data bytes make a
            // four-byte body. A null ConfigData sends the protocol byte alone.
            int arrayLeghth = 1;
            if(param.ConfigData != null)
            {
                arrayLeghth += param.ConfigData.Length;
            }
            msgBody = new byte[arrayLeghth];
            msgBody[0] = param.Protocol;
            if (param.ConfigData != null)
            {
                // ConfigData is copied as given, and its content is not checked here.
                Array.Copy(param.ConfigData, 0, msgBody, 1, param.ConfigData.Length);
            }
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
                    // An empty reply gives 0x00.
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

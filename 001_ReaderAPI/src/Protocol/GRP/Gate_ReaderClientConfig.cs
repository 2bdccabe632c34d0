/*
 * Builds the seven-byte Gate_ReaderClient setting, an enable flag followed by four address octets
 * and a port, and reads the reply's first byte as ConfigResult.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_ReaderClientConfig: BaseMessage
    {
        public Gate_ReaderClientConfig(EntityClass.Gate_ReaderClientParameter param)
        {
            if (param.IsEnable)
            {
                msgBody = new byte[7];
                int index = 0;
                msgBody[index] = 0x01;
                index++;
                // IP must be dotted text whose parts parse as bytes 0 to 255; byte.Parse throws on
                // anything else, and a fifth part raises IndexOutOfRangeException.
                string[] ipcp = param.IP.Split('.');
                foreach (string str in ipcp)
                {
                    msgBody[index] = byte.Parse(str);
                    index++;
                }
                msgBody[index] = (byte)((param.Port & 0xff00) / 256);
                ++index;
                msgBody[index] = (byte)(param.Port & 0x00ff);
            }
            else
            {
                msgBody = new byte[7];
                // When disabled, the body is 0x02 followed by six zero bytes, and IP and Port are
                // ignored.
                msgBody[0] = 0x02;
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

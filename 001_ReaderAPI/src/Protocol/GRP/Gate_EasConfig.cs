/*
 * Builds the EAS request in one of two layouts, chosen by param.Enable, and reads the reply's
 * first byte as ConfigResult. When enabled, the body is the flag, Time, the EPC bytes and then the
 * Mask bytes; when disabled, it is a fixed 26-byte body.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_EasConfig: BaseMessage
    {
        public Gate_EasConfig(EntityClass.EasParameter param)
        {
            if (param.Enable)
            {
                // The length is two bytes for the flag and Time plus the EPC and Mask lengths, so
                // a 12-byte EPC and a 12-byte Mask give 26, the size of the disabled body.
                int length = 2;
                if (param.EPC != null)
                {
                    length += param.EPC.Length;
                }
                if (param.Mask != null)
                {
                    length += param.Mask.Length;
                }
                msgBody = new byte[length];
                int i = 0;
                // Inside this branch Enable is true, so this line writes 0x01.
                msgBody[i] = (byte)(param.Enable ? 0x01 : 0x02);
                ++i;
                msgBody[i] = param.Time;
                ++i;
                Array.Copy(param.EPC, 0, msgBody, i, param.EPC.Length);
                i += param.EPC.Length;
                Array.Copy(param.Mask, 0, msgBody, i, param.Mask.Length);
                i += param.Mask.Length;
            }
            else
            {
                // Only byte 0 is set, to 0x02, and the other 25 bytes stay zero.
                msgBody = new byte[26];
                msgBody[0] = (byte)(param.Enable ? 0x01 : 0x02);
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

/*
 * Builds the 17-byte request that sets the gate's people counters and display mode, and reads the
 * reply's first byte as ConfigResult. Inter, In and Out each go out as a flag byte followed by the
 * bytes from Util.Int32ToBytes. The last two bytes are a display flag and DisplayMode itself.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_PeopleCountConfig: BaseMessage
    {
        public Gate_PeopleCountConfig(EntityClass.Gate_PeopleCountParameter param)
        {
            msgBody = new byte[17];
            int index = 0;
            // The flag is 0x00 when the value is zero and 0x01 otherwise, and the value follows in
            // either case.
            msgBody[index] = param.Inter == 0 ? (byte)0x00 : (byte)0x01;
            ++index;
            byte[] intarry = Util.Int32ToBytes(param.Inter);
            Array.Copy(intarry, 0, msgBody, index, intarry.Length);
            // The index advances by the array's actual length, so 17 = 3 × (1 + 4) + 2 holds only
            // when each conversion returns four bytes.
            index += intarry.Length;
            msgBody[index] = param.In == 0 ? (byte)0x00 : (byte)0x01;
            ++index;
            byte[] inarry = Util.Int32ToBytes(param.In);
            Array.Copy(inarry, 0, msgBody, index, inarry.Length);
            index += inarry.Length;
            msgBody[index] = param.Out == 0 ? (byte)0x00 : (byte)0x01;
            ++index;
            byte[] outarry = Util.Int32ToBytes(param.Out);
            Array.Copy(outarry, 0, msgBody, index, outarry.Length);
            index += outarry.Length;
            msgBody[index] = param.DisplayMode == 0 ? (byte)0x00 : (byte)0x01;
            ++index;
            // DisplayMode is written raw after its flag, so 2 gives 0x01, 0x02.
            msgBody[index] = param.DisplayMode;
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

/*
 * Carries one numbered chunk of an application update to the controller and decodes the
 * acknowledgement. The request is a 4-byte big-endian serial number followed by the chunk. The
 * reply holds a result byte, the echoed serial number and a status byte, and each property returns
 * 0 or false when the reply is too short for it.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_CtrbUpdataApp: BaseMessage
    {
        public Gate_CtrbUpdataApp(EntityClass.Gate_CtrbUpdataAppPackage package)
        {
            // Four bytes hold the serial number, and a null UpdataPackage sends only these.
            int length = 4;
            if (package.UpdataPackage != null)
            {
                length += package.UpdataPackage.Length;
            }
            msgBody = new byte[length];
            // The shift binds tighter than the mask, so each line takes one byte, highest first:
            // 0x01020304 becomes 01 02 03 04.
            msgBody[0] = (byte)(package.SerialNumber >> 24 & 0x00ff);
            msgBody[1] = (byte)(package.SerialNumber >> 16 & 0x00ff);
            msgBody[2] = (byte)(package.SerialNumber >> 8 & 0x00ff);
            msgBody[3] = (byte)(package.SerialNumber & 0x00ff);
            if (package.UpdataPackage != null)
            {
                Array.Copy(package.UpdataPackage, 0, msgBody, 4, package.UpdataPackage.Length);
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

            public UInt32 SerialNumber
            {
                get
                {
                    UInt32 ret = 0;
                    if (buff.Length >= 5)
                    {
                        // Rebuilds the serial number from bytes 1 to 4, high byte first, which
                        // reverses the request encoding.
                        ret = ((UInt32)buff[1] << 24) + ((UInt32)buff[2] << 16) + ((UInt32)buff[3] << 8) + buff[4];
                    }
                    return ret;
                }
            }

            public bool IsSuccessded
            {
                get
                {
                    bool ret = false;
                    if (buff.Length >= 6)
                    {
                        // Status byte 0 means success; any other value, or a reply shorter than
                        // six bytes, reads as false.
                        ret = buff[5] == 0 ? true : false;
                    }
                    return ret;
                }
            }
        }
    }
}

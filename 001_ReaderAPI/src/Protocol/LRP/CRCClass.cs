/*
 * Builds and checks the one-byte frame checksum: the two's complement of the byte sum, so the
 * bytes of a valid frame, checksum included, add up to 0 modulo 256.
 */
using System;

namespace ReaderAPI.Protocol.LRP
{
    class CRCClass
    {
        public static byte GetCRC(byte[] buff)
        {
            uint i = 0;
            foreach (byte num2 in buff)
            {
                i += num2;
            }
            // Example: A0 04 01 74 00 sums to 0x119. Its low byte 0x19 inverts to 0xE6, and adding
            // one gives 0xE7.
            return (byte)(~((byte)(i & 0xff)) + 1);
        }
        public static bool ValidateCRC(byte[] msgBuff)
        {
            if (msgBuff.Length < 5)
            {
                return false;
            }
            byte[] destinationArray = new byte[msgBuff.Length - 1];
            Array.Copy(msgBuff, 0, destinationArray, 0, destinationArray.Length);
            return (GetCRC(destinationArray) == msgBuff[msgBuff.Length - 1]);
        }
    }
}

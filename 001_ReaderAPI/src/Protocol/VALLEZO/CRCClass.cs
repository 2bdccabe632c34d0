/*
 * Computes a 16-bit CRC with polynomial 0x8005 and initial value 0, one bit at a time, most
 * significant bit first. ValidateCRC applies it to a received frame without its head byte and last
 * two bytes, and compares the result with those two bytes read big-endian.
 */
using System;

namespace ReaderAPI.Protocol.VALLEZO
{
    class CRCClass
    {
        public static ushort GetCRC(byte[] ptr)
        {
            int len, j;
            UInt32 crc = 0;
            for (j = 0; j < ptr.Length; j++)
            {
                for (len = 0x80; len != 0; len >>= 1)
                {
                    if ((crc & 0x8000) != 0)
                    {
                        // Bits above 16 build up in the 32-bit value but never reach the 0x8000
                        // test, so the cast at the end gives the same result as 16-bit arithmetic.
                        crc = (crc << 1) ^ 0x8005;
                    }
                    else
                    {
                        crc <<= 1;
                    }
                    if ((ptr[j] & len) != 0)
                    {
                        crc ^= 0x8005; /* Append next bit */
                    }
                }
            }
            return (ushort)crc;
        }

        public static bool ValidateCRC(byte[] msgBuff)
        {
            // Under 7 bytes there is no room for head, length, code and CRC.
            if (msgBuff.Length < 7)
            {
                return false;
            }
            byte[] dst = new byte[msgBuff.Length - 3];
            Array.Copy(msgBuff, 1, dst, 0, dst.Length);
            ushort crc_calc = (ushort)CRCClass.GetCRC(dst);
            ushort crc_value = (ushort)((msgBuff[msgBuff.Length - 2] << 8) + msgBuff[msgBuff.Length - 1]);
            return crc_calc == crc_value;
        }

    }
}

/*
 * Converts a gate's network settings between dotted strings and a 14-byte frame. Bytes 0–11 hold
 * the IP, subnet and gateway octets, and bytes 12–13 hold the port, high byte first; setData reads
 * such a frame and getData builds one.
 */
using System;

namespace ReaderAPI.EntityClass
{
    public class Gate_IpParameter
    {
        public string IP;
        public UInt16 Port;
        public string Subnet;
        public string Gateway;

        internal void setData(byte[] data)
        {
            // Shorter input is ignored, and the previous field values stay in place.
            if (data.Length < 14)
                return;
            string[] str = new string[3];

            for (int i = 0; i < 12; i++)
            {
                str[i / 4] += data[i].ToString() + ".";
                if (i % 4 == 3)
                    str[i / 4] = str[i / 4].Trim(new char[] { '.' });
            }
            this.IP = str[0];
            this.Subnet = str[1];
            this.Gateway = str[2];
            // The port is big-endian: bytes 0x1F and 0x90 give 31*256+144 = 8080.
            this.Port = (UInt16)((data[12] << 8) + data[13]);
        }

        /// <summary>
        /// Same layout as setData. Throws a FormatException when an address is null or is not four
        /// numbers from 0 to 255.
        /// </summary>
        internal byte[] getData()
        {
            byte[] data = new byte[14];
            try
            {
                // i runs across all three addresses, so the checks at 4, 8 and 12 reject any part
                // with too few or too many octets.
                int i = 0;
                foreach (string str in IP.Split(new char[] { '.' }))
                {
                    data[i] = byte.Parse(str);
                    i++;
                }
                if (i != 4)
                    throw new FormatException();
                foreach (string str in Subnet.Split(new char[] { '.' }))
                {
                    data[i] = byte.Parse(str);
                    i++;
                }
                if (i != 8)
                    throw new FormatException();
                foreach (string str in Gateway.Split(new char[] { '.' }))
                {
                    data[i] = byte.Parse(str);
                    i++;
                }
                if (i != 12)
                    throw new FormatException();

                data[i] = (byte)(this.Port >> 8);
                i++;
                data[i] = (byte)(this.Port & 0xFF);
                i++;
            }
            catch (Exception ex)
            {
                throw new FormatException("IP参数格式错误：" + IP + "/" + Subnet + "/" + Gateway, ex);
            }
            return data;
        }
    }
}

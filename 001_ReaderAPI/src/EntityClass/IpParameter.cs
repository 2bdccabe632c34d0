/*
 * Converts reader network settings between dotted strings and a 12-byte block, with no port. Bytes
 * 0–3 are the IP, 4–7 the subnet and 8–11 the gateway; setData reads a block into the strings and
 * getData rebuilds it.
 */
using System;

namespace ReaderAPI.EntityClass
{
    public class IpParameter
    {
        public string IP;
        public string Subnet;
        public string Gateway;

        internal void setData(byte[] data)
        {
            string[] str = new string[3];

            for (int i = 0; i < data.Length; i++)
            {
                str[i / 4] += data[i].ToString() + ".";
                if (i % 4 == 3)
                    str[i / 4] = str[i / 4].Trim(new char[] { '.' });
            }
            this.IP = str[0];
            this.Subnet = str[1];
            this.Gateway = str[2];
        }

        /// <summary>
        /// Writes the octets of IP, Subnet and Gateway into a 12-byte buffer. Throws a
        /// FormatException when a part is null or is not four numbers from 0 to 255.
        /// </summary>
        internal byte[] getData()
        {
            byte[] data = new byte[12];
            try
            {
                // A single counter across the three parts lets each check confirm exactly four
                // octets per address.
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
            }
            catch (Exception ex)
            {
                // The inner exception is kept, and the message lists all three strings, whichever
                // one failed.
                throw new FormatException("IP参数格式错误：" + IP + "/" + Subnet + "/" + Gateway, ex);
            }
            return data;
        }
    }
}

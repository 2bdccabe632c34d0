/*
 * Queries the reader's information and decodes the reply body into version, name and powered-on
 * time. ReceivedMessage wraps the body that BaseMessage.ReceivedData parsed. Each getter reads
 * fixed offsets in that body and falls back to an empty string or 0 when the body is too short.
 */
using System;
using System.Text;

namespace ReaderAPI.Protocol.TORRARIO
{
    public class MsgReaderInfoQuery : BaseMessage
    {
        public MsgReaderInfoQuery()
        {
        }

        /// <summary>
        /// This returns null until a matching reply has been unpacked into msgBody.
        /// </summary>
        public new ReceivedInfo ReceivedMessage
        {
            get
            {
                if (this.msgBody == null)
                { 
                    return null; 
                }
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// The first two bytes are printed in hex as the leading part. The next two bytes are
            /// formatted as four hex digits, each followed by a dot, and then the dots at both ends
            /// are trimmed. For example, the bytes 00 01 02 03 give "1.0.2.0.3".
            /// </summary>
            public String Version
            {
                get
                {
                    String ret = "";
                    if (buff.Length >= 4)
                    {
                        ret += ((buff[0] << 8) + buff[1]).ToString("X") + ".";
                        String tempStr = ((buff[2] << 8) + buff[3]).ToString("X4");
                        for (int i = 0; i < tempStr.Length; i++)
                        {
                            ret += tempStr.Substring(i, 1) + ".";
                        }
                        ret = ret.Trim(new char[] { '.' });
                    }
                    return ret;
                }
            }

            /// <summary>
            /// Bytes 4 and 5 give the name length, high byte first, and the name is read as ASCII
            /// starting at byte 6. For example, a length of 3 reads bytes 6 to 8. If the buffer is
            /// shorter than that, an empty string is returned.
            /// </summary>
            public String Name
            {
                get
                {
                    String ret = "";
                    if (buff.Length >= 6)
                    {
                        int len = (buff[4] << 8) + buff[5];
                        if (buff.Length >= len + 6)
                        {
                            byte[] tempBuff = new byte[len];
                            Array.Copy(buff, 6, tempBuff, 0, len);
                            ret = System.Text.Encoding.ASCII.GetString(tempBuff);
                        }
                    }
                    return ret;
                }
            }

            /// <summary>
            /// This is the four bytes right after the name, high byte first. A top byte of 0x80 or
            /// more makes the int negative.
            /// </summary>
            public int PoweredOnTime
            {
                get
                {
                    int ret = 0;
                    if (buff.Length >= 6)
                    {
                        int len = (buff[4] << 8) + buff[5];
                        if (buff.Length >= len + 6 + 4)
                        {
                            int index = len + 6;
                            ret = (buff[index] << 24) + (buff[index + 1] << 16) + (buff[index + 2] << 8) + buff[index + 3];
                        }
                    }
                    return ret;
                }
            }
        }
    }
}

/*
 * Queries the gate controller's UTC time. ReceivedMessage extracts the reply's data from rxData
 * with Decode.getRxMessageData and wraps it, and Time turns the eight bytes after the result byte
 * into a DateTime with Util.GetUTC.
 */
using System;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 查询控制器UTC时间: the reply is the result, then the body of Gate_CtrbUtcTimeConfig.
    /// </summary>
    public class Gate_CtrbUtcTimeQuery : BaseMessage
    {
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // Decoded again from rxData on every read; null whenever getRxMessageData yields
                // no data.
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

            /// <summary>
            /// DateTime.MinValue for a reply without the 8 bytes.
            /// </summary>
            public DateTime Time
            {
                get
                {
                    // Needs the result byte plus eight time bytes. For example, a 1-byte reply
                    // holding only the result gives MinValue.
                    if (buff.Length < 9)
                    {
                        return DateTime.MinValue;
                    }
                    byte[] time = new byte[8];
                    // Skips byte 0, the result, and copies bytes 1 to 8.
                    Array.Copy(buff, 1, time, 0, 8);
                    return Util.GetUTC(time);
                }
            }
        }
    }
}

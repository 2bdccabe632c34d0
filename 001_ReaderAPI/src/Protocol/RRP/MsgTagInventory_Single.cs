/*
 * Builds a single inventory request whose body is a 16-bit timeout sent high byte first. It
 * decodes one tag report with the same layout as continuous inventory: the EPC length comes from
 * the upper five bits of byte 0, the EPC starts at index 2, an optional TID follows, RSSI sits in
 * the two bytes before the last, and the antenna is the final byte. Unlike continuous inventory,
 * its constructors leave isReturn unchanged.
 */
using System;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// 单次实时盘点
    /// </summary>
    public class MsgTagInventory_Single : BaseMessage
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public MsgTagInventory_Single()
        {
            // This gives the same body as calling the timeout constructor with 1000: 0x03 is the
            // high byte and 0xE8 the low byte.
            msgBody = new byte[] { 0x03, 0xE8 };//指令中塞入1000ms作为盘点标签超时时间
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="timeout">盘点标签超时时间，0表示超时默认为最大值</param>
        public MsgTagInventory_Single(ushort timeout)
        {
            msgBody = new byte[2];
            // The timeout goes high byte first, e.g. 500 gives 0x01, 0xF4.
            msgBody[0] = (byte)(timeout >> 8);
            msgBody[1] = (byte)(timeout & 0x00FF);//指令中塞入timeout作为盘点标签超时时间
        }

        /// <summary>
        /// 读写器返回结果
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) { return null; }
                return new ReceivedInfo(msgBody);
            }
        }

        /// <summary>
        /// 返回结果类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            private int epcLen;

            /// <summary>
            /// 构造方法
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
                if (buff.Length >= (0 + 1 + 1))
                {
                    // The word count from the upper five bits is doubled to bytes, e.g. 0x40 gives
                    // 8 words, i.e. 16 bytes. Reports under two bytes keep epcLen at 0.
                    epcLen = (buff[0] >> 3) * 2;
                }
            }

            /// <summary>
            /// EPC
            /// </summary>
            public byte[] EPC
            {
                get
                {
                    // A report too short for the EPC yields epcLen zero bytes, not null.
                    byte[] ret = new byte[epcLen];
                    if (buff.Length >= (0 + 2 + epcLen))
                    {
                        Array.Copy(buff, 2, ret, 0, epcLen);
                    }
                    return ret;
                }
            }

            /// <summary>
            /// TID
            /// </summary>
            public byte[] TID
            {
                get
                {
                    byte[] ret = null;
                    // The TID is the span between the EPC and the last three bytes. With a 12-byte
                    // EPC, a 23-byte report gives 6 TID bytes, and 17 bytes or fewer gives null.
                    if (epcLen + 5 < buff.Length)
                    {
                        ret = new byte[buff.Length - epcLen - 5];
                        Array.Copy(buff, 2 + epcLen, ret, 0, ret.Length);
                    }
                    return ret;
                }
            }

            /// <summary>
            /// RSSI,单位：dBm
            /// </summary>
            public double RSSI
            {
                get
                {
                    double ret = 0;
                    if (buff.Length >= (0 + 3))
                    {
                        // buff[len−3] becomes the high byte on little-endian hosts, so 0xFE, 0xD4
                        // gives −300, i.e. −30.0 dBm.
                        ret = BitConverter.ToInt16(new byte[] { buff[buff.Length - 2], buff[buff.Length - 3] }, 0) / 10.0d;
                    }
                    return ret;
                }
            }

            /// <summary>
            /// 天线编号，取值范围：1~16
            /// </summary>
            public byte Antenna
            {
                get
                {
                    byte ret = 0;
                    if (buff.Length >= (0 + 1))
                    {
                        ret = (byte)buff[buff.Length - 1];
                    }
                    return ret;
                }
            }
        }

    }
}

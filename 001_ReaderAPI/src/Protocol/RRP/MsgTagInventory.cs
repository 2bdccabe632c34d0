/*
 * Builds the request for continuous inventory, whose body is a 16-bit count sent high byte first,
 * and decodes each tag report. In a report, the upper five bits of byte 0 give the EPC length in
 * 16-bit words, the EPC starts at index 2, an optional TID follows it, the two bytes before the
 * last hold RSSI in tenths of a dBm, and the final byte is the antenna. The constructor computes
 * the EPC byte length once, and every getter slices the buffer from it.
 */
using System;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// 实时盘点
    /// </summary>
    public class MsgTagInventory : BaseMessage
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public MsgTagInventory()
        {
            // The parameterless form sends a count of zero.
            msgBody = new byte[2];
            msgBody[0] = 0;
            msgBody[1] = (byte)0;
            isReturn = false;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="inventoryCount">盘点次数:0xFFFF为循环运行</param>
        public MsgTagInventory(ushort inventoryCount)
        {
            msgBody = new byte[2];
            // The count goes high byte first, so 0xFFFF gives 0xFF, 0xFF and 300 gives 0x01, 0x2C.
            msgBody[0] = (byte)(inventoryCount >> 8);
            msgBody[1] = (byte)(inventoryCount & 0x00FF);
            isReturn = false;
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
                    // Shifting right by 3 keeps the upper five bits as a word count, which is then
                    // doubled to bytes. For example, 0x30 gives 6 words, i.e. 12 bytes. A report
                    // shorter than two bytes leaves epcLen at 0.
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
                    // If the buffer is too short, the result is epcLen zero bytes rather than
                    // null.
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
                    // The TID is whatever lies between the EPC and the three trailing RSSI and
                    // antenna bytes. With a 12-byte EPC, a 29-byte report gives 29 − 12 − 5 = 12
                    // TID bytes, and a 17-byte report gives null.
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
                        // The two bytes are swapped before BitConverter reads them, so buff[len−3]
                        // is the high byte on little-endian hosts. For example, 0xFF, 0x9C gives
                        // −100, i.e. −10.0 dBm.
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
                        // The antenna is always the last byte, whatever the EPC or TID length.
                        ret = (byte)buff[buff.Length - 1];
                    }
                    return ret;
                }
            }
        }

    }
}

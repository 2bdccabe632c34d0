/*
 * Starts an inventory that runs a given number of rounds and interprets the replies. A tag reply
 * holds the antenna byte, two PC bytes, the EPC and a final RSSI byte whose top bit extends the
 * antenna number. Other reply lengths carry the read rate and the total read count. Properties
 * check for the field length they expect and return 0 or null otherwise.
 */
using System;
using System.Collections.Generic;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 实时按圈盘点的命令类
    /// real time inventory start
    /// </summary>
    public class RealTimeInventory : BaseMessage
    {
        /// <summary>
        /// 实时按圈盘点命令类的构造函数， 用于构造实时按圈盘点数据包
        /// </summary>
        public RealTimeInventory()
        {
            // One round by default.
            msgBody = new byte[1] { 0x01 };
        }
        /// <summary>
        /// 实时按圈盘点命令类的构造函数， 用于构造实时按圈盘点数据包
        /// </summary>
        /// <param name="repeat">盘点圈数.</param>
        public RealTimeInventory(byte repeat)
        {
            msgBody = new byte[1] { repeat };
        }

        /// <summary>
        /// 获得从读写器接收到的数据，
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// 实时按圈盘点命令的应答类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 应答类的构造函数， 用于构造应答数据包
            /// </summary>
            /// <param name="buff">数据体数据</param>
            public ReceivedInfo(Byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 获取实时按圈盘点返回的结果
            /// </summary>
            public Byte Antenna
            {
                get
                {
                    Byte result = 0x00;
                    if (this.buff.Length >= 1)
                    {
                        // The low two bits of the first byte, plus 4 when bit 7 of the last byte
                        // is set, give antennas 0–7; for example 0x01 and 0x90 give 5.
                        result = (Byte)(this.buff[0] & 0x03);
                    }
                    
                    if((this.buff[this.buff.Length-1] & 0x80)!=0)
                    {
                            result += 4;
                    }
                    return result;
                }
            }

            public Byte[] EPC
            {
                get
                {
                    Byte[] epc = null;
                        if (this.buff.Length > 4)
                        {
                            // The EPC is everything after the antenna byte and the two PC bytes,
                            // minus the last RSSI byte; a 16-byte field gives a 12-byte EPC.
                            int i = this.buff.Length - 4;
                            epc = new Byte[i];
                            Array.Copy(this.buff, 3, epc, 0, i);
                        }
                    return epc;
                }
            }
            public int RSSI
            {
                get
                {
                    // The top bit carries the antenna extension, so it is masked off before
                    // indexing the RSSI table.
                    byte arrayIndex = (Byte)(this.buff[this.buff.Length - 1] & 0x7F);
                    return RSSIDictionary.List[arrayIndex];
                }
            }

            /// <summary>
            /// 获取读取速率.
            /// </summary>
            public UInt16 ReadRate
            {
                get
                {
                    UInt16 readRate = 0;
                    // A rate is read only from a 3-byte field, using bytes 1–2 big-endian; other
                    // lengths give 0.
                    if (this.buff.Length == 3)
                    {
                        readRate = (UInt16)((this.buff[1] << 8) + (this.buff[2]));
                    }

                    return readRate;
                }
            }

            /// <summary>
            /// 获取总读取次数.
            /// </summary>
            public UInt32 TotalRead
            {
                get
                {
                    UInt32 totalRead = 0;
                    if (this.buff.Length == 7)
                    {
                        // Read only from a 7-byte field, using bytes 3–6 big-endian; for example
                        // 00 00 01 00 gives 256.
                        totalRead = (UInt32)((this.buff[3] << 24) + (this.buff[4] << 16) + (this.buff[5] << 8) + (this.buff[6]));
                    }

                    return totalRead;
                }
            }
        }
    }
}

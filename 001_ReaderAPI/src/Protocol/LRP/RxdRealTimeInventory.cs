/*
 * Represents a tag record that the reader sends during an inventory and reads its fields from the
 * decoded data. The first byte is the antenna, followed by two PC bytes, the EPC, and an RSSI byte
 * at the end. Unlike RealTimeInventory, it does not use the top bit of the last byte for the
 * antenna.
 */
using System;
using System.Collections.Generic;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 处理盘点中接收到的标签数据类
    /// receive real time inventory tag data
    /// </summary>
    public class RxdRealTimeInventory : BaseMessage
    {
        /// <summary>
        /// 实时按圈盘点命令类的构造函数， 用于构造实时按圈盘点数据包
        /// </summary>
        public RxdRealTimeInventory()
        {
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
        /// 处理盘点中接收到的标签数据类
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
            /// Gets the EPC in the tag.
            /// </summary>
            public Byte[] EPC
            {
                get
                {
                    Byte[] epc = null;
                    if (this.buff.Length > 4)
                    {
                        // Four bytes are not EPC: the antenna byte, the two PC bytes and the RSSI
                        // byte. For example, 16 data bytes give a 12-byte EPC.
                        int epclen = this.buff.Length - 4;
                        epc = new Byte[epclen];
                        Array.Copy(this.buff, 3, epc, 0, epclen);
                    }
                    return epc;
                }
            }
            public  Byte Antenna
            {
                get
                {
                    Byte result = 0x00;
                    if (this.buff.Length >= 1)
                    {
                        // Only the low two bits are kept, giving 0–3.
                        result = (Byte)(this.buff[0] & 0x03);
                    }

                    return result;
                }
            }
            public int RSSI
            {
                get
                {
                    // The whole last byte is used as the index into the RSSI table, without
                    // masking bit 7.
                    return RSSIDictionary.List[this.buff[this.buff.Length - 1]];
                }
            }

        }

    }
}

/*
 * Represents the summary frame that ends an inventory round and decodes its fields. The antenna is
 * in byte 0, the read rate in bytes 1–2 and the total reads in bytes 3–6, all big-endian. Each
 * value falls back to 0 when the data field is too short to hold it.
 */
using System;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 实时按圈盘点结束类
    /// </summary>
    public class RxdRealTimeInventoryStat : BaseMessage
    {
        /// <summary>
        /// 实时按圈盘点命令类的构造函数， 用于构造实时按圈盘点数据包
        /// </summary>
        public RxdRealTimeInventoryStat()
        {
        }
        /// <summary>
        /// 获得从读写器接收到的数据，
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // Null when no reply is stored or the frame has no data bytes.
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// 实时按圈盘点结束的应答类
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
            /// Gets the Antenna.
            /// </summary>
            public Byte Antenna
            {
                get
                {
                    Byte antenna = 0;
                    if (this.buff.Length >= 1)
                    {
                        // The whole first byte is returned, with no bits masked.
                        antenna = this.buff[0];
                    }
                    return antenna;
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
                    // Unlike RealTimeInventory, longer fields are accepted; for example bytes 01
                    // F4 at positions 1–2 give 500.
                    if (this.buff.Length >= 3)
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
                    // Needs at least seven bytes; for example 00 01 00 00 at positions 3–6 gives
                    // 65536.
                    if (this.buff.Length >= 7)
                    {
                        totalRead = (UInt32)((this.buff[3] << 24) + (this.buff[4] << 16) + (this.buff[5] << 8) + (this.buff[6]));
                    }

                    return totalRead;
                }
            }
        }

    }
}

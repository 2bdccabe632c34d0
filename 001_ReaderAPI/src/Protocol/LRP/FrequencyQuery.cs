/*
 * Sends an empty-bodied query for the frequency settings and decodes the reply in the same two
 * layouts that FrequencyConfig sends. When the first data byte is 0x04, the reply carries spacing,
 * count and a 24-bit start value. Otherwise it carries region, start index and end index. Each
 * property returns a fallback when the layout or length does not match.
 */
using System;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 查询频段的命令类
    /// query the reader's current configured working frequency range
    /// </summary>
    public class FrequencyQuery : BaseMessage
    {
        /// <summary>
        /// 频段查询的命令类的构造函数， 用于构造频段查询命令数据包
        /// </summary>
        public FrequencyQuery()
        {
        }

        /// <summary>
        /// 获得或设置频段查询命令状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            // Any reply with data counts as success, because the data holds band settings and not a
            // result code.
            get
            {
                //若报文内容为空， 则报文超时
                if (this.rxData == null)
                {
                    // With no reply at all this is a timeout, and the stored field is left as it
                    // is.
                    return MsgStatusCode.Timeout;
                }

                statusCode = this.ReceivedMessage == null ? MsgStatusCode.Failed : MsgStatusCode.Success;

                return statusCode;
            }

            set
            {
                statusCode = value;
            }
        }

        /// <summary>
        /// 获得从读写器接收到的数据，
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // A frame longer than five bytes yields at least one data byte, so the properties
                // below can read buff[0].
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// 频段查询命令的应答类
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
            /// 获取频段查询返回的结果
            /// </summary>
            public Byte FrequencyBand
            {
                get
                {
                    // Empty data returns 0x04, the same value that marks the six-byte layout.
                    Byte result = 0x04;
                    if (this.buff != null && this.buff.Length != 0)
                    {
                        result = this.buff[0];
                    }

                    return result;
                }
            }

            /// <summary>
            /// 获取频段查询返回的结果
            /// </summary>
            public Byte StartFreqIndex
            {
                get
                {
                    Byte result = 0xFF;
                    // Index fields apply only to the region layout; 0xFF is returned for the 0x04
                    // layout or a short field.
                    if (this.buff != null && this.buff[0] != 0x04 && this.buff.Length > 1)
                    {
                        result = this.buff[1];
                    }

                    return result;
                }
            }

            /// <summary>
            /// 获取频段查询返回的结果
            /// </summary>
            public Byte EndFreqIndex
            {
                get
                {
                    Byte result = 0xFF;
                    // The end index sits at byte 2 and needs at least three bytes.
                    if (this.buff != null && this.buff[0] != 0x04 && this.buff.Length > 2)
                    {
                        result = this.buff[2];
                    }

                    return result;
                }
            }

            public Byte FreqSpace
            {
                get
                {
                    Byte result = 0x00;
                    // Spacing and count apply only to the 0x04 layout; 0 is returned otherwise.
                    if (this.buff != null && this.buff[0] == 0x04 && this.buff.Length > 1)
                    {
                        result = this.buff[1];
                    }

                    return result;
                }
            }

            public Byte FreqQuantity
            {
                get
                {
                    Byte result = 0x00;
                    // The count sits at byte 2 of the 0x04 layout.
                    if (this.buff != null && this.buff[0] == 0x04 && this.buff.Length > 2)
                    {
                        result = this.buff[2];
                    }

                    return result;
                }
            }

            public int StartFreq
            {
                get
                {
                    int result = 0x00;
                    if (this.buff != null && this.buff[0] == 0x04 && this.buff.Length > 5)
                    {
                        // Bytes 3–5 form a big-endian value; for example 0D F6 38 gives 915000.
                        // All six bytes are needed, otherwise 0 is returned.
                        result = (this.buff[3] << 16) + (this.buff[4] << 8) + this.buff[5];
                    }

                    return result;
                }
            }
        }
    }
}

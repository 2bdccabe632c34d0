/*
 * Reads back the reader's frequency setting and splits the reply according to its first byte.
 * ReceivedMessage takes the payload from rxData with Decode.getRxMessageData and wraps it in
 * ReceivedInfo. When byte 0 is 0x04, the payload follows FrequencyConfig's custom layout: step,
 * step count, then a 24-bit start frequency in bytes 3 to 5. Otherwise, bytes 1 and 2 are the
 * start and end indexes of a band. Each property returns a fixed fallback when the layout does not
 * match or the payload is too short: 0xFF for the indexes and 0 for the custom fields.
 */
using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 频率查询
    /// </summary>
    public class FrequencyQuery: BaseMessage
    {
        
        public FrequencyQuery()
        {
            
        }

        /// <summary>
        /// 命令返回信息。
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;


                // Any reply counts as Success, even one with no usable payload. The payload is not
                // inspected here, so each ReceivedInfo field relies on its own fallback.
                statusCode = MsgStatusCode.Success;

                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// 接收到消息类。
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] msgBody = Decode.getRxMessageData(rxData);
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }
        /// <summary>
        /// 内部类，接收到的读取到的数据内容。
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 返回频段值，0x01- China Band 1:920~925MHz
            /// 0x02- China Band 2:840~845MHz
            /// 0x03- US Band:902~928MHz
            /// ，值为4，则返回自定义频率
            /// </summary>
            public byte FrequencyBand
            {
                get
                {
                    // An empty payload reports 4, the custom-frequency value.
                    byte result =4;
                    if (buff != null && buff.Length != 0)
                    {
                       result = buff[0];
                    }
                    return result;
                }
            }

            /// <summary>
            /// 返回起始频率
            /// </summary>
            public byte StartFreqIndex
            {
                get
                {
                    byte result = 0xFF;
                    // This is for the band layout only. Byte 1 is the start index, and 0xFF comes
                    // back when byte 0 is 0x04 or fewer than two bytes arrived.
                    if (buff != null && buff[0] != 0x04 && buff.Length>1)
                    {
                        result = buff[1];
                    }
                    return result;
                }
            }

            /// <summary>
            /// 返回结束频率
            /// </summary>
            public byte EndFreqIndex
            {
                get
                {
                    byte result = 0xFF;
                    if (buff != null && buff[0] != 0x04 && buff.Length > 2)
                    {
                        result = buff[2];
                    }
                    return result;
                }
            }

            /// <summary>
            /// 频率步进
            /// </summary>
            public byte FreqSpace
            {
                get
                {
                    byte result = 0;
                    // This is for the custom layout only, matching FrequencyConfig's six-byte
                    // body: step at byte 1, step count at byte 2. Any other layout gives 0.
                    if (buff != null && buff[0] == 0x04 && buff.Length > 1)
                    {
                        result = buff[1];
                    }
                    return result;
                }
            }
            /// <summary>
            /// 步进个数
            /// </summary>
            public byte FreqQuantity
            {
                get
                {
                    byte result = 0;
                    if (buff != null && buff[0] == 0x04 && buff.Length > 2)
                    {
                        result = buff[2];
                    }
                    return result;
                }
            }

            /// <summary>
            /// 起始频点
            /// </summary>
            public int StartFreq
            {
                get
                {
                    int result = 0;
                    if (buff != null && buff[0] == 0x04 && buff.Length > 5)
                    {
                        // Big-endian 24-bit value from bytes 3 to 5, so at least six bytes are
                        // needed. For example, 0x0D, 0xF6, 0x38 gives 915000, the inverse of
                        // FrequencyConfig's encoding.
                        result = (buff[3] << 16) + (buff[4] <<8) + (buff[5]);
                    }
                    return result;
                }
            }



        }

    }
}

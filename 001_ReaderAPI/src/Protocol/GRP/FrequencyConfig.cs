/*
 * Builds a frequency setting command in one of two layouts and reports whether the reader accepted
 * it. The three-byte form sends a region code followed by start and end bytes. The six-byte form
 * starts with code 0x04 and carries a step, a step count and a 24-bit start frequency. In both
 * cases, once a reply is in rxData, StatusCode reads it through ReceivedMessage and
 * ReceivedInfo.ConfigResult. It gives Timeout with no reply, Success for 0x10 and Failed for any
 * other result.
 */
using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 频率设置
    /// </summary>
    public class FrequencyConfig : BaseMessage
    {
        /// <summary>
        /// 频率配置
        /// </summary>
        /// <param name="region">频率编码区间
        ///值为0x01- China Band 1:920~925MHz
        ///值为0x02- China Band 2:840~845MHz
        ///值为0x03- US Band:902~928MHz
        /// </param>
        /// <param name="startFreq">起始频率</param>
        /// <param name="endFreq">结束频率</param>
        public FrequencyConfig(byte region,byte startFreq, byte endFreq)
        {
            msgBody = new byte[3];
            msgBody[0] = region;
            msgBody[1] = startFreq;
            msgBody[2] = endFreq;
        }

        /// <summary>
        /// 自定义频率配置
        /// </summary>
        /// <param name="startFreq">起始频点，单位kHz</param>
        /// <param name="FreqSpace">频率步进</param>
        /// <param name="FreqQuantity">步进个数</param>
        public FrequencyConfig(int startFreq, byte FreqSpace, byte FreqQuantity)
        {
            // The 0x04 in byte 0 marks the custom layout. FrequencyQuery.ReceivedInfo switches its
            // fields on this same byte.
            msgBody = new byte[6];
            msgBody[0] = 0x04;
            msgBody[1] = FreqSpace;
            msgBody[2] = FreqQuantity;
            // The start frequency goes out as three big-endian bytes, and bits above 23 are
            // dropped. For example, 915000 (0x0DF638) is sent as 0x0D, 0xF6, 0x38.
            msgBody[3] = (byte)(startFreq>>16 & 0xFF);
            msgBody[4] = (byte)(startFreq >> 8 & 0xFF);
            msgBody[5] = (byte)(startFreq  & 0xFF);
        }
        /// <summary>
        /// 命令返回信息。
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;

                // Each read of ReceivedMessage decodes rxData again and builds a new ReceivedInfo.
                // A payload that getRxMessageData cannot extract gives Failed.
                if (ReceivedMessage != null && ReceivedMessage.ConfigResult == 0x10)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;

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
            /// 配置返回值，0x10设置成功，其他值设置失败
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    if (buff.Length >= 1)
                    {
                        result = buff[0];
                    }
                    return result;
                }
            }

        }
    }
}

/*
 * Builds a frequency configuration command in one of two body layouts and reads the reader's
 * one-byte result; FrequencyQuery decodes the same layouts on the way back. A result byte of 0x10
 * counts as success. Any other byte or a missing data field counts as failure, and no reply as
 * Timeout.
 */
using System;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 工作频段设置的命令类
    /// config the reader working frequency range
    /// </summary>
    public class FrequencyConfig : BaseMessage
    {
        /// <summary>
        /// 工作频段设置的命令类的构造函数， 用于构造工作频段设置命令数据包
        /// </summary>
        /// <param name="region">工作频段代码.</param>
        /// <param name="startFreq">起始频点.</param>
        /// <param name="endFreq">终止频点.</param>
        public FrequencyConfig(Byte region, Byte startFreq, Byte endFreq)
        {
            // Three-byte layout: region code, then start index and end index.
            msgBody = new byte[3];
            msgBody[0] = region;
            msgBody[1] = startFreq;
            msgBody[2] = endFreq;
        }
        /// <summary>
        /// 工作频段设置的命令类的构造函数，
        /// </summary>
        /// <param name="startFreq">开始频点值.</param>
        /// <param name="FreqSpace">频点间隔.</param>
        /// <param name="FreqQuantity">频点数量.</param>
        public FrequencyConfig(int startFreq, byte FreqSpace, byte FreqQuantity)
        {
            // Six-byte layout marked by 0x04 in the first byte: spacing, count, then the start
            // value as a big-endian 24-bit number. Example: 0x0DF638 becomes 0D F6 38. The masks
            // drop any bits above 24.
            msgBody = new byte[6];
            msgBody[0] = 0x04;
            msgBody[1] = FreqSpace;
            msgBody[2] = FreqQuantity;
            msgBody[3] = (byte)((startFreq >> 16) & 0xFF);
            msgBody[4] = (byte)((startFreq >> 8) & 0xFF);
            msgBody[5] = (byte)((startFreq) & 0xFF);
        }

        /// <summary>
        /// 获得或设置工作频段设置命令状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            // Reads rebuild the result from the reply and overwrite the stored field. Before a
            // reply, the getter returns Timeout without touching the field.
            get
            {
                //若报文内容为空， 则报文超时
                if (this.rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }

                if (this.ReceivedMessage != null && this.ReceivedMessage.ConfigResult == 0x10)
                {
                    statusCode= MsgStatusCode.Success;
                }
                else
                {
                    statusCode= MsgStatusCode.Failed;
                }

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
                // Frames of five bytes or fewer give null here, which StatusCode reports as
                // Failed.
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// 工作频段设置命令的应答类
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
            /// 获取应答数据的指示结果
            /// </summary>
            public Byte ConfigResult
            {
                get
                {
                    Byte result = 0;
                    // Missing data returns 0, so it does not match 0x10.
                    if (this.buff.Length >= 1)
                    {
                        result = this.buff[0];
                    }

                    return result;
                }
            }
        }
    }
}

/*
 * Sends a one-byte command selecting a link profile number and reads the reader's one-byte result.
 * A result of 0x10 gives Success, other results or no data give Failed, and no reply gives
 * Timeout.
 */
using System;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 射频链路设置的命令类
    /// configure the reader's communication link type
    /// </summary>
    public class RfLinkProfileConfig : BaseMessage
    {
        /// <summary>
        /// 射频链路设置的命令类的构造函数， 用于构造射频链路设置命令数据包
        /// </summary>
        /// <param name="profileID">配置档号.</param>
        public RfLinkProfileConfig(Byte profileID)
        {
            // The profile number is sent as given, with no check on its range.
            msgBody = new byte[] { profileID };
        }

        /// <summary>
        /// 获得或设置设置射频链路参数命令状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            // Once a reply exists, each read recomputes the status and stores it, so the setter's
            // value is replaced on the next read.
            get
            {
                //若报文内容为空， 则报文超时
                if (this.rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }

                // The null test comes first, so ConfigResult is read only when the reply has data;
                // ReceivedMessage decodes the frame afresh on each access.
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
                // Null when rxData is null or the frame has no data between the type byte and the
                // checksum.
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// 设置射频链路参数命令的应答类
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
                    // Returns 0 for empty data.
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

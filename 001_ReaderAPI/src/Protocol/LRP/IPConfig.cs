/*
 * Sends IP settings as a command body produced by IpParameter.getData and checks the reader's
 * one-byte reply. A first data byte of 0x10 means Success. Anything else, or no data field, means
 * Failed, and no reply means Timeout.
 */
using System;
using ReaderAPI.EntityClass;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 设置IP的命令类
    /// configure the reader's IP parameter(IP address,mask,gateway IP address,IP port)
    /// </summary>
    public class IPConfig : BaseMessage
    {
        /// <summary>
        /// IP设置的命令类的构造函数， 用于构造IP设置命令数据包
        /// </summary>
        /// <param name="ipParam">ip参数.</param>
        public IPConfig(IpParameter ipParam)
        {
            // The body is whatever getData returns; IpParameter defines its layout.
            msgBody = ipParam.getData();
        }

        /// <summary>
        /// 获得或设置IP设置命令状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            // The result is derived afresh on each read and stored in statusCode. A value from the
            // setter lasts only until the next read after a reply.
            get
            {
                //若报文内容为空， 则报文超时
                if (this.rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }

                // A null ReceivedMessage short-circuits the test before ConfigResult is read.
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
                // Null when there is no reply or the frame has no data bytes between the type byte
                // and the checksum.
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// IP设置命令的应答类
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
                    // Only the first byte is read; any further bytes are ignored.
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

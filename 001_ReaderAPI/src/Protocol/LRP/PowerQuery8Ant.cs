using System;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 查询每个天线功率的命令类
    /// config the reader's 8 antenna's output power
    /// </summary>
    public class PowerQuery8Ant : BaseMessage
    {
        /// <summary>
        /// 查询每个天线功率的命令类的构造函数， 用于构造查询每个天线功率命令数据包
        /// </summary>
        public PowerQuery8Ant()
        {

        }

        /// <summary>
        /// 获得或设置查询每个天线功率命令状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            // Any reply with data counts as success, because the data holds power values and not a
            // result code.
            get
            {
                //若报文内容为空， 则报文超时
                if (this.rxData == null)
                {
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
                // Null when there is no reply or the reply carries no data bytes.
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// 查询每个天线功率的命令的应答类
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
            public Byte[] Power
            {
                get
                {
                    // The raw data bytes are returned unchanged, and their count depends on the
                    // reply.
                    return this.buff;
                }
            }
        }
    }
}

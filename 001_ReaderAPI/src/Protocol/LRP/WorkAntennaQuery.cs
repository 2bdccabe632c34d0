/*
 * Sends an empty-bodied query for the working antenna and reads the antenna number from the reply.
 * Decode returns this command as both its connect and its disconnect message. StatusCode reports
 * Success for any reply, whatever its content.
 */
using System;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 查询工作天线的命令类
    /// query the reader's current working antenna
    /// </summary>
    public class WorkAntennaQuery : BaseMessage
    {
        /// <summary>
        /// 工作天线查询的命令类的构造函数， 用于构造工作天线查询命令数据包
        /// </summary>
        public WorkAntennaQuery()
        {
        }

        /// <summary>
        /// 获得或设置工作天线查询命令状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            // With no reply, Timeout is returned without changing the stored field.
            get
            {
                //若报文内容为空， 则报文超时
                if (this.rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }

                // The data is not inspected, so even a frame with no data bytes counts as Success.
                statusCode = MsgStatusCode.Success;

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
                // Null when no reply is stored or the frame has five bytes or fewer.
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// 工作天线查询命令的应答类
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
            /// 获取工作天线查询返回的结果
            /// </summary>
            public Byte Antenna
            {
                get
                {
                    Byte result = 0;
                    // The first data byte is the antenna number; 0 is returned when the field is
                    // empty.
                    if (this.buff.Length != 0)
                    {
                        result = this.buff[0];
                    }

                    return result;
                }
            }
        }
    }
}

/*
 * Sends an empty-bodied query for the current link profile and reads the profile number from the
 * first data byte of the reply. No StatusCode override is present here, so status handling is
 * inherited from BaseMessage.
 */
using System;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 查询射频链路参数的命令类
    /// query the reader's communication link type
    /// </summary>
    public class RfLinkProfileQuery : BaseMessage
    {
        /// <summary>
        /// 射频链路参数查询的命令类的构造函数， 用于构造射频链路参数查询命令数据包
        /// </summary>
        public RfLinkProfileQuery()
        {
        }

        /// <summary>
        /// 获得从读写器接收到的数据，
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // Null when no reply has been stored or the frame is five bytes or shorter.
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                // A new ReceivedInfo wraps the data on each access.
                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// 射频链路参数查询命令的应答类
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
            /// 获取射频链路参数查询返回的结果
            /// </summary>
            public Byte ProfileID
            {
                get
                {
                    Byte result = 0;
                    // Returns 0 for null or empty data; any further bytes are ignored.
                    if (this.buff != null && this.buff.Length!=0)
                    {
                        result = this.buff[0];
                    }

                    return result;
                }
            }
        }
    }
}

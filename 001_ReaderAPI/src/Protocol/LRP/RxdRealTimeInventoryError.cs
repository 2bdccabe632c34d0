/*
 * Represents an inventory error frame from the reader and exposes its first data byte as the error
 * code, passed through undecoded.
 */
using System;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 实时按圈盘点错误类
    /// receive real time inventory error
    /// </summary>
    public class RxdRealTimeInventoryError : BaseMessage
    {
        /// <summary>
        /// 实时按圈盘点错误命令类的构造函数， 用于构造实时按圈盘点数据包
        /// </summary>
        public RxdRealTimeInventoryError()
        {
        }
        /// <summary>
        /// 获得从读写器接收到的数据，
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // The data field starts after the type byte and ends before the checksum; null
                // when the frame holds none.
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                // Each access decodes rxData again into a new ReceivedInfo.
                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// 处理错误数据命令的应答类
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
            /// 获取错误码
            /// </summary>
            public Byte ErrCode
            {
                get
                {
                    Byte result = 0x00;
                    // Returns 0 for empty data.
                    if (this.buff.Length >= 1)
                    {
                        result =this.buff[0] ;
                    }
                    return result;
                }
            }
        }
    }
}

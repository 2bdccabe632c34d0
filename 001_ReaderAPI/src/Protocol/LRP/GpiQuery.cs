using System;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// GPI电平查询的命令类
    /// querry the reader's GPI input port current state
    /// </summary>
    public class GpiQuery : BaseMessage
    {
        /// <summary>
        /// GPI电平查询的命令类的构造函数， 用于构造GPI电平查询命令数据包
        /// </summary>
        public GpiQuery()
        {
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
        /// GPI电平查询命令的应答类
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
            /// 获取GPI电平查询命令应答数据的指示结果
            /// </summary>
            public Byte[] GpiLevels
            {
                get
                {
                    // The raw data bytes are returned as they are, with one byte per input in
                    // reply order.
                    return this.buff;
                }
            }
        }
    }
}

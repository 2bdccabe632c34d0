/*
 * Starts real-time inventory with a one-byte repeat setting and decodes the summary the reader
 * sends back. ReceivedMessage takes the payload from rxData, and ReceivedInfo reads it at fixed
 * offsets: antenna at byte 0, a two-byte read rate at bytes 1 and 2, and a four-byte total at
 * bytes 3 to 6. Each field returns 0 when the payload is too short to hold it.
 */
using System;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 实时盘点
    /// </summary>
    public  class RealTimeInventory : BaseMessage
    {
        
        /// <summary>
        /// 实时盘点
        /// </summary>
        /// <param name="repeat">开始实时盘点，此为第一个字节参数，为盘点到的标签重复次数
        ///如果值为0x00，重复存储两次（默认值），直到单步停止实时盘点
        ///如果值为0x01，重复存储一次， 让实时盘点程序自动终止，
        ///如果值为0x02，重复存储两次， 让实时盘点程序自动终止，
        ///如果值为0x03，重复存储三次，让实时盘点程序自动终止，依次类推</param>
        public RealTimeInventory(byte repeat)
        {
            // The repeat byte is the whole body, and no range check is made here.
            msgBody = new byte[] { repeat};            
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
            /// 天线编号（值范围0~4，值为0时表示轮寻未知）
            /// </summary>
            public byte Antenna
            {
                get
                {
                    byte antenna = 0x00;
                    if (buff.Length >= 1)
                        antenna = buff[0];
               
                    return antenna;
                }
            }

            /// <summary>
            /// 读取速率（值范围0~9999）
            /// </summary>
            public ushort ReadRate
            {
                get
                {
                    ushort readRate = 0;
                    if (buff.Length >= 3)
                        readRate =(ushort)((buff[1]<<8)+buff[2]);
                    return readRate;
                }
            }

            /// <summary>
            /// 读取规定时间内存储的标签数量，值范围0~429 4967 295
            /// </summary>
            public UInt32 TotalRead
            {
                get
                {
                    UInt32 totalRead = 0;
                    if (buff.Length >= 7)
                        totalRead = ((UInt32)buff[3] << 24) + ((UInt32)buff[4] << 16) + ((UInt32)buff[5] << 8) + buff[6];
                    return totalRead;
                }
            }

        }

    }
}

using System;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// Lrp协议中定义的命令框架
    /// </summary>
    public abstract class MessageFrame
    {
        #region 成员变量
        #region 命令框架帧结构
        /// <summary>
        /// Every frame starts with 0xA0. Decode.Parse looks for this byte to find frame boundaries.
        /// </summary>
        protected byte head=0xa0;//Message Header(帧头)
        protected internal byte address=0x01;//Reader Address(读写器地址)
        /// <summary>
        /// The count runs from the address through the checksum, which is the total frame size
        /// minus 2.
        /// </summary>
        protected Byte msgLength;//Message Length(指明从Reader Address到Data的字节数)
        protected uint msgType;//   Message Type	(消息类型)
        protected Byte[] msgBody; 	//data组成的命令体
        protected Byte crc;	//Checksum of message(消息的校验码)

        #endregion
        
        #endregion
    }
}

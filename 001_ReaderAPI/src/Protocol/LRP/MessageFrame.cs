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

        /// <summary>
        /// A frame as sent: head, length (address, type, body and checksum), address, type, body,
        /// checksum. GRP frames are built the same way.
        /// </summary>
        internal static Byte[] GetFrame(byte head, byte address, uint type, Byte[] body)
        {
            Byte[] frame = new byte[body.Length + 5];
            frame[0] = head;
            frame[1] = (byte)(body.Length + 3);
            frame[2] = address;
            frame[3] = (byte)type;
            Array.Copy(body, 0, frame, 4, body.Length);
            Byte[] covered = new byte[frame.Length - 1];
            Array.Copy(frame, covered, covered.Length);
            frame[frame.Length - 1] = CRCClass.GetCRC(covered);
            return frame;
        }
    }
}

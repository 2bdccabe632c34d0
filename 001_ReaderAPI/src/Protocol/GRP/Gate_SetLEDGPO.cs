/*
 * Builds a GPO output command aimed at a sub-unit and exposes the one-byte result. The constructor
 * fixes the frame address and packs sub-unit address, GPO number and on/off flag into a three-byte
 * body. ReceivedMessage and ReceivedInfo.ConfigResult give the first reply byte; this class does
 * not map it to a StatusCode.
 */
using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// Gpo输出控制
    /// </summary>
   public class Gate_SetLEDGPO: BaseMessage
    {
        /// <summary>
        /// gpo端口状态设置
        /// </summary>
        /// <param name="addr">子机地址</param>
        /// <param name="gpo">Gpo端口状态</param>
        /// <param name="isOpen">是否开启</param>
        public Gate_SetLEDGPO(byte addr,byte gpo, bool isOpen)
        {
            // The frame's reader address is always set to 0x01, whatever addr is. The addr
            // parameter only goes into body byte 0.
            address = 0x01;
            msgBody = new byte[3];
            msgBody[0] = addr;
            msgBody[1] = gpo;
            // true is sent as 0x01 and false as 0x00.
            msgBody[2] = isOpen ? (byte)0x01 :(byte)0x00;
           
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
            /// 设置端口状态返回值，00设置成功，01设置失败
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // An empty payload yields 0.
                    if (buff.Length >= 1)
                    {
                       result = buff[0];
                    }
                    return result;
                }
            }

        }

    }
}

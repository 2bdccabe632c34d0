using System;
using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    //帧头	0xA0 1byte
    //长度	len 1byte
    //读写器地址	readerAddress 1byte 这个值为设备的“工作站址”
    //命令	CMD 1byte
    //消息体	MsgBody Nbyte
    //校验和	BCC 1byte


    /// <summary>
    ///gpo端口配置，即将要盘点的端口号
    /// </summary>
   public class Gate_InventoryPortConfig: BaseMessage
    {
        /// <summary>
        /// 盘点端口配置
        /// </summary>
        /// <param name="time">循环盘点时间，范围0~100，单位0.1s</param> 
        /// <param name="ports">端口号列表，共40字节</param>
        public Gate_InventoryPortConfig(byte time,byte[] ports)
        {
            // Exactly 40 port bytes are required; null or any other length throws before a body is
            // built.
            if (ports == null || ports.Length != 40)
            {
                throw new System.ArgumentException("Invalid argument");
            }
            else
            {
                // Body layout is the time byte followed by the 40 port bytes, 41 bytes in total.
                msgBody = new byte[41];
                msgBody[0] = time;
                Array.Copy(ports, 0, msgBody, 1, 40);
            }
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
                    // An empty reply reads as 0, the same value as success, so a missing result
                    // byte cannot be told apart from a successful one.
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

/*
 * Queries the gate's inventory port setting and decodes the reply into a loop time and a 40-byte
 * port list. The constructor sends an empty body. After a reply arrives in rxData, ReceivedMessage
 * takes out the payload with Decode.getRxMessageData and wraps it in ReceivedInfo, whose
 * properties copy fixed offsets out of it.
 */
using System;
using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// gpo端口查询
    /// </summary>
   public class Gate_InventoryPortQuery: BaseMessage
    {

        /// <summary>
        /// gpo端口查询
        /// </summary>
        public Gate_InventoryPortQuery()
        {
            // The query takes no parameters, so the body is an empty array rather than null.
            msgBody = new byte[0];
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
            /// 循环盘点时间
            /// </summary>
            public byte InventoryTime
            {
                get
                {
                    byte result = 0;
                    // Byte 0 is not read. The time is byte 1 and the port bytes start at byte 2,
                    // one position later than in the body Gate_InventoryPortConfig sends.
                    if (buff != null && buff.Length>=2)
                    {
                        result = buff[1];
                    }
                    return result;
                }
            }



            /// <summary>
            /// 端口状态
            /// </summary>
            public byte[] InventoryPorts
            {
                get
                {
                    byte[] result =new byte[40];
                    // A body shorter than 42 bytes returns forty zero bytes, not null. The copy
                    // reads offsets 2 to 41.
                    if (buff != null && buff.Length >= 42)
                    {
                        Array.Copy(buff, 2, result, 0,40);
                    }
                    return result;
                }
            }

        }

    }
}

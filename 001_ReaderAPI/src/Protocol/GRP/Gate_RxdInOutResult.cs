using ReaderAPI.Core;
using ReaderAPI.EntityClass;


namespace ReaderAPI.Protocol.GRP
{
    //帧头	0xA0 1byte
    //长度	len 1byte
    //读写器地址	readerAddress 1byte 这个值为设备的“工作站址”
    //命令	CMD 1byte 0x5B
    //消息体	MsgBody Nbyte 这是13byte的信息
    //校验和	BCC 1byte

    /// <summary>
    /// 出入场结果通知
    /// </summary>
    public class Gate_RxdInOutResult : BaseMessageNotification
    {
        
        public Gate_RxdInOutResult()
        {
            
        }
        /// <summary>
        /// 接收到消息类。
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // A null body from the decoder makes the whole reply null.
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
            /// 出入场状态值
            /// </summary>
            public Gate_InOutStateParameter State
            {
                get
                {
                    Gate_InOutStateParameter state = null;

                    // The body must hold at least 13 bytes: three 4-byte counts and one state
                    // byte. A shorter body gives null.
                    if (buff.Length >= 13)
                    {
                        state = new Gate_InOutStateParameter();
                        // The counts sit at offsets 0, 4 and 8, and the state byte at offset 12.
                        state.Inter = Util.BytesToInt32(buff, 0);
                        state.In = Util.BytesToInt32(buff, 4);
                        state.Out = Util.BytesToInt32(buff, 8);
                        state.State = buff[12];
                      
                    }
                    return state;
                }
            }
            
        }

    }
}

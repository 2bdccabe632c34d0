/*
 * Decodes the gate's trigger data notices into a channel and a start/stop flag. ReceivedMessage
 * takes the payload from rxData, and ReceivedInfo.TriggerState maps it onto a
 * Gate_TriggerRxdDataStateParameter.
 */
using ReaderAPI.Core;
using ReaderAPI.EntityClass;


namespace ReaderAPI.Protocol.GRP
{
    //帧头	0xA0 1byte
    //长度	len 1byte
    //读写器地址	readerAddress 1byte 这个值为设备的“工作站址”
    //命令	CMD 1byte 0x6A
    //消息体	MsgBody Nbyte
    //校验和	BCC 1byte


    /// <summary>
    /// 触发数据状态通知
    /// </summary>
    public  class Gate_TriggerRxdDataState : BaseMessageNotification
    {
     
      
        public Gate_TriggerRxdDataState()
        {
           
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
            /// 触发数据状态（触发出入场的通道、0开始1停止）
            /// </summary>
            public Gate_TriggerRxdDataStateParameter TriggerState
            {
                get
                {
                    Gate_TriggerRxdDataStateParameter triggerState = null;
                    // Only a payload of exactly two bytes is parsed. Any other length gives null.
                    if (buff.Length == 2)
                    {
                        triggerState = new Gate_TriggerRxdDataStateParameter();
                        
                        triggerState.Channel = buff[0];
                        // A byte-1 value of 0 sets IsStart to true. A value of 1, or any other
                        // nonzero value, sets it to false.
                        triggerState.IsStart = buff[1] == 0 ? true : false;
                        
                    }

                    return triggerState;
                }
            }

            

        }

    }
}

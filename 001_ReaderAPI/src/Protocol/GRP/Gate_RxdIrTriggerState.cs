/*
 * Decodes the gate's infrared trigger notices into an on/off map keyed by antenna. ReceivedMessage
 * takes the payload from rxData and wraps it in ReceivedInfo. IrState reads the first eight
 * payload bytes, one per antenna, and builds a new dictionary on each read.
 */
using System.Collections.Generic;
using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    //帧头	0xA0 1byte
    //长度	len 1byte
    //读写器地址	readerAddress 1byte 这个值为设备的“工作站址”
    //命令	CMD 1byte 0x5A
    //消息体	MsgBody Nbyte 这是8byte的信息
    //校验和	BCC 1byte

    /// <summary>
    /// 红外触发状态消息
    /// </summary>
    public  class Gate_RxdIrTriggerState : BaseMessageNotification
    {
      
        public Gate_RxdIrTriggerState()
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
            /// 8组天线的打开和关闭（0代表无红外触发或者感应器关闭，1代表有红外触发或者感应器打开）
            /// </summary>
            public Dictionary<byte,bool> IrState
            {
                get
                {
                    Dictionary<byte, bool> irState = null;
                    // Fewer than eight bytes gives null rather than a partial map. Bytes after the
                    // eighth are ignored.
                    if (buff.Length >=8)
                    {
                        // Keys are 1-based: payload byte 0 becomes antenna 1 and byte 7 becomes
                        // antenna 8. Only a byte equal to 1 maps to true; 0, 2 or any other value
                        // maps to false.
                        irState = new Dictionary<byte, bool>();
                        irState.Add(1, buff[0] == 1 ? true : false);
                        irState.Add(2, buff[1] == 1 ? true : false);
                        irState.Add(3, buff[2] == 1 ? true : false);
                        irState.Add(4, buff[3] == 1 ? true : false);
                        irState.Add(5, buff[4] == 1 ? true : false);
                        irState.Add(6, buff[5] == 1 ? true : false);
                        irState.Add(7, buff[6] == 1 ? true : false);
                        irState.Add(8, buff[7] == 1 ? true : false);

                    }
                    return irState;
                }
            }
    
        }

    }
}

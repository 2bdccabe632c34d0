/*
 * Decodes the GPI trigger notices that the gate sends unprompted. ReceivedMessage takes the
 * payload from rxData and wraps it in ReceivedInfo. GpiState then fills a
 * Gate_GpiTriggerStateParameter with port, trigger and level bytes, plus an eight-byte time that
 * Util.GetUTC converts.
 */
using System;
using ReaderAPI.Core;
using ReaderAPI.EntityClass;


namespace ReaderAPI.Protocol.GRP
{
    //帧头	0xA0 1byte
    //长度	len 1byte
    //读写器地址	readerAddress 1byte 这个值为设备的“工作站址”
    //命令	CMD 1byte 0x67
    //消息体	MsgBody Nbyte 这是11byte的信息
    //校验和	BCC 1byte

    /// <summary>
    /// GPI口触发状态通知
    /// </summary>
    public  class Gate_RxdGpiTriggerState : BaseMessageNotification
    {
        
        public Gate_RxdGpiTriggerState()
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
            /// GPI 触发状态
            /// </summary>
            public Gate_GpiTriggerStateParameter GpiState
            {
                get
                {
                    Gate_GpiTriggerStateParameter state = null;

                    // Only a payload of exactly 11 bytes is parsed: three single bytes plus the
                    // eight time bytes. Any shorter or longer payload gives null.
                    if (buff.Length == 11)
                    {
                        state = new Gate_GpiTriggerStateParameter();
                        state.Port = buff[0];
                        state.Trigger = buff[1];
                        state.Level = buff[2];
                        // Bytes 3 to 10 are copied out so that Util.GetUTC receives only the eight
                        // time bytes.
                        byte[] temp = new byte[8];
                        Array.Copy(buff,3,temp,0,8);
                        state.Time = Util.GetUTC(temp);
                       
                      
                    }
                    return state;
                }
            }
            

        }

    }
}

/*
 * Decodes real-time inventory tag reports into EPC, antenna and RSSI. ReceivedMessage takes the
 * payload from rxData. ReceivedInfo treats the last payload byte as the RSSI byte: its top bit
 * also adds to the antenna number, and its other seven bits index the RSSIDictionary.List table.
 * The EPC is the run of bytes between byte 3 and that last byte.
 */
using System;
using System.Collections.Generic;
using ReaderAPI.Core;
using ReaderAPI.Core.Protocol;
using ReaderAPI.Protocol.LRP;


namespace ReaderAPI.Protocol.GRP
{
    //帧头	Header	1byte	A0
    //长度	Len	1byte	Len=(Data域长度)+2
    //读写器地址	ReaderAdr	1byte	0~254
    //指令	Cmd	1byte	
    //数据域	Data	Nbyte	
    //校验和	BCC	1byte	从len一直到data的所有字节的累加和就为校验码
    //数据域  倒数第一字节	Rssi，最高位为1，8bit	1byte	最高位为1时，表示负数，其他位表示RSSI的绝对值


    /// <summary>
    /// 实时盘点
    /// </summary>
    public  class RxdRealTimeInventory : BaseMessage
    {
        
        public RxdRealTimeInventory()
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
            /// 标签EPC值
            /// </summary>
            public byte[] EPC
            {
                get {

                    byte[] epc = null;
                    if(buff.Length >4)
                    {
                        // Bytes 0 to 2 and the last byte are left out of the EPC. For example, a
                        // 16-byte payload gives a 12-byte EPC from bytes 3 to 14. A payload of
                        // four bytes or fewer gives null.
                        int len = buff.Length - 4;
                        epc = new byte[len];
                        Array.Copy(buff,3, epc, 0, len);
              
                    }
                    
                    return epc;
                }
            }


            /// <summary>
            /// 天线编号（值范围0~8，值为0时表示轮寻未知）
            /// </summary>
            public byte Antenna
            {
                get
                {
                    byte antenna = 0x00;
                    if (buff.Length >= 1)
                        antenna = (byte)(buff[0]&0x03);
                    if ((buff[buff.Length-1] & 0x80)>0)
                        antenna+=4;

                    return antenna;
                }
            }

            /// <summary>
            /// 信号强度
            /// </summary>
            public int RSSI
            {
                get
                {
                    byte rssi = buff[buff.Length-1];
                     if (( rssi& 0x80) >0)
                    {
                        // The top bit is cleared so the table index is always 0 to 127, whatever
                        // the antenna flag. For example, 0xC8 looks up entry 0x48.
                        rssi &= 0x7F;

                    }
                    return RSSIDictionary.List[rssi];
                }
            }
        }

    }
}

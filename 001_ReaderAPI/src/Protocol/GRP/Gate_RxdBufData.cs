/*
 * Handles tag data records that the gate pushes on its own, and parses them. When OnExecuting
 * fires, the handler copies two bytes of the received frame into the body after a mode byte of
 * 0x00. ReceivedMessage takes the payload from rxData, and ReceivedInfo parses it in this order: a
 * tag count, a four-byte seconds timestamp, channel and in/out bytes, then a two-byte EPC length.
 * That length fixes the offsets of every later field: EPC, PC, antenna, RSSI and an optional TID
 * block. Each property checks the payload length first and returns 0, null or DateTime.MinValue
 * when it is too short.
 */
using System;
using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    //帧头	0xA0 1byte
    //长度	len 1byte
    //读写器地址	readerAddress 1byte 这个值为设备的“工作站址”
    //命令	CMD 1byte 0x60
    //消息体	MsgBody Nbyte
    //校验和	BCC 1byte

    /// <summary>
    /// 标签数据结果通知
    /// </summary>
    public  class Gate_RxdBufData : BaseMessage
    {
      
        /// <summary>
        /// 主动上传数据，可以通过该方法来设置命令参数。
        /// </summary>
        public Gate_RxdBufData()
        {
            msgBody = new byte[3];
            msgBody[0] = 0x00;//工作模式
            isReturn = false;//不需要上位机进行响应
            // The copy waits for the OnExecuting event because this constructor leaves rxData
            // unset. While rxData is still null the handler skips the copy, so body bytes 1 and 2
            // stay 0.
            this.OnExecuting+=new EventHandler(Gate_RxdBufData_OnExecuting);

        }
        void Gate_RxdBufData_OnExecuting(object sender, EventArgs e)
        {
            // Frame offsets 5 and 6 go into body bytes 1 and 2. By the frame layout above (header,
            // length, address, command), offset 4 is the first payload byte, so these are payload
            // bytes 1 and 2.
            if (rxData != null)
            Array.Copy(rxData,5,msgBody,1,2);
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
            private int epcLen = 0;
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
                // The EPC length is a big-endian word at bytes 8 and 9, and every later offset is
                // shifted by it. For example, 0x00, 0x0C gives 12: EPC at bytes 10 to 21, PC at 22
                // and 23, antenna at 24, RSSI at 25 and 26, TID block from 27. Payloads shorter
                // than 10 bytes keep the length at 0.
                if (buff.Length >= 10) epcLen = (buff[8] << 8) + buff[9];
            }

            /// <summary>
            /// 上传出入场标签数量(第一步缓存模式上传的标签数量)
            /// </summary>
            public ushort TagNUM
            {
                get
                {
                    ushort tagNum = 0;
                    if (buff.Length >= 2)
                    tagNum = (ushort)((buff[0] << 8) + buff[1]);
                    return tagNum;
                }
            }

            /// <summary>
            /// 标签读取时间 ，从GPS获取（为1970年1月1日到现在的秒总和）
            /// </summary>
            public DateTime Time
            {
                get
                {
                    DateTime time = DateTime.MinValue;
                    byte[] temp = null;
                    if (buff.Length >= 6)
                    {
                        temp = new byte[4];
                        Array.Copy(buff, 2, temp, 0, 4);

                        // These are big-endian seconds since the Unix epoch, added to a DateTime
                        // of Unspecified kind. For example, 0x00, 0x00, 0x0E, 0x10 is 3600
                        // seconds, one hour past the epoch.
                        int times = (temp[0] << 24) + (temp[1] << 16) + (temp[2] << 8) + temp[3];
                        time = new DateTime(1970, 1, 1).AddSeconds(times);

                    }

                    return time;
                }
            }


            /// <summary>
            /// 匹配到的通道号
            /// </summary>
            public byte Chanel
            {
                get
                {
                    byte channel = 0;
                    if (buff.Length >= 7)
                        channel = buff[6];
                    return channel;
                }
            }

            /// <summary>
            /// 出入场状态，0入场，1出场，2未知状态
            /// </summary>
            public byte InOutState
            {
                get
                {
                    byte state = 0;
                    if (buff.Length >= 8)
                        state = buff[7];
                    return state;
                }
            }

            /// <summary>
            /// 标签EPC数据
            /// </summary>
            public byte[] EPC
            {
                get
                {
                    byte[] epc = null;

                    // The whole declared EPC must be present, or null is returned. With a length
                    // word of 0 and at least 10 bytes, an empty array comes back.
                    if (buff.Length >= 10+epcLen)
                    {
                         epc = new byte[epcLen];
                        Array.Copy(buff, 10, epc, 0, epc.Length);
                    }
                        
                    return epc;
                }
            }

            /// <summary>
            /// PC协议区数据
            /// </summary>
            public byte[] PC
            {
                get
                {
                    byte[] pc = null;

                    if (buff.Length >= 12 + epcLen)
                    {
                        pc = new byte[2];
                        Array.Copy(buff,10+epcLen,pc, 0, 2);
                    }

                    return pc;
                }
            }

            /// <summary>
            /// 标签天线号
            /// </summary>
            public byte Antenna
            {
                get
                {
                    byte antenna = 0;
                    if (buff.Length >= 13 + epcLen)
                        antenna = buff[12 + epcLen];

                    return antenna;
                }
            }


            /// <summary>
            /// 标签RSSI
            /// </summary>
            public double RSSI
            {
                get
                {
                    double rssi = 0;

                    if (buff.Length >= 15 + epcLen)
                    {
                        // RSSI is a signed 16-bit count of tenths with its high byte first. The
                        // two bytes are placed low byte first for BitConverter.ToInt16, which
                        // matches a little-endian host. For example, 0xFF, 0x9C is -100, returned
                        // as -10.0.
                        byte[] temp = new byte[] { 0x00, buff[13 + epcLen] };
                        temp[0] = buff[14 + epcLen];
                        rssi = (double)System.BitConverter.ToInt16(temp, 0) / 10;
                    }
                        

                    return rssi;
                }
            }

            /// <summary>
            /// 标签TID
            /// </summary>
            public byte[] TID
            {
                get
                {
                    byte[] tid =null;
                    if (buff.Length >= 19 + epcLen)
                    {
                        // The TID block follows RSSI and is read only when it starts with 0x00
                        // then 0x03. The next two bytes are the TID length, big-endian, and the
                        // TID follows them. With an EPC length of 12, the prefix sits at bytes 27
                        // and 28, the length at 29 and 30, and the TID from 31. Any other prefix
                        // gives null.
                        int i = 15 + epcLen;
                        if (buff[i] ==0x00)
                        {
                            i++;
                            if (buff[i] ==0x03)
                            {
                               tid = new byte[(buff[i+1] << 8) + buff[i + 2]];
                               i += 3;
                               Array.Copy(buff,i,tid,0,tid.Length);
                            }
                        }
                    }

                    return tid;
                }
            }
            
            
        }

    }
}

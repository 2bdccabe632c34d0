/*
 * Sends an inventory command with chosen session, target and repeat bytes and interprets the
 * reader's replies, which arrive in several shapes. ReceivedInfo reads one decoded data field. Tag
 * records give antenna, EPC and RSSI, a 7-byte field gives read rate and total reads, and a 1-byte
 * field gives an error code. Each property checks for the shape it expects and returns a fallback
 * otherwise.
 */
using System;
using System.Collections.Generic;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 自定义Session Target方式的盘点命令类
    /// customized session state target inventory
    /// </summary>
    public class CustomizedSessionTargetInventory : BaseMessage
    {
        /// <summary>
        /// 自定义Session Target方式的盘点命令类的构造函数， 用于构造自定义Session Target方式的盘点数据包
        /// </summary>
        public CustomizedSessionTargetInventory()
        {
            // Body of three zero bytes, in the session, target, repeat layout.
            msgBody = new byte[3];

        }
        /// <summary>
        /// 自定义Session Target方式的盘点命令类的构造函数， 用于构造自定义Session Target方式的盘点数据包
        /// </summary>
        /// <param name="session">session值.</param>
        /// <param name="target">target值.</param>
        /// <param name="repeat">盘点圈数.</param>
        public CustomizedSessionTargetInventory(byte session,byte target,byte repeat)
        {
            // Byte order on the wire is session, target, repeat.
            msgBody = new byte[] { session, target, repeat };
        }

        /// <summary>
        /// 获得从读写器接收到的数据，
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// 自定义Session Target方式的盘点命令的应答类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 应答类的构造函数， 用于构造应答数据包
            /// </summary>
            /// <param name="buff">数据体数据</param>
            public ReceivedInfo(Byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 获取自定义Session Target方式的盘点返回的结果
            /// </summary>
            public Byte Antenna
            {
                get
                {
                    Byte result = 0x00;
                    if (this.buff.Length >= 1)
                    {
                        // The low two bits of the first byte give 0–3, and bit 7 of the last byte
                        // adds 4, so the result spans 0–7. Example: first byte 0x02 and last byte
                        // 0x85 give 6.
                        result = (Byte)(this.buff[0] & 0x03);
                    }

                    if ((this.buff[this.buff.Length - 1] & 0x80) !=0)
                    {
                        result += 4;
                    }
                    return result;
                }
            }

            public Byte[] EPC
            {
                get
                {
                    Byte[] epc = null;
                        if (this.buff.Length > 5)
                        {
                            //epc长度=PC中的EPC字数*2
                            int endIndex =(int)( this.buff[1]/8)*2;
                            epc = new Byte[endIndex];
                            Array.Copy(this.buff, 3, epc, 0, endIndex);
                        }
                    return epc;
                }
            }
            public int RSSI
            {
                get
                {
                    // Bit 7 of this byte belongs to Antenna, so only the low seven bits index the
                    // RSSI table.
                    byte arrayIndex =(Byte)(this.buff[this.buff.Length - 1] & 0x7F);
                    return RSSIDictionary.List[arrayIndex];
                }
            }

            /// <summary>
            /// 获取读取速率.
            /// </summary>
            public int ReadRate
            {
                get
                {
                    int readRate = -1;
                    // Only a 7-byte field is read as a summary, with bytes 1–2 as the big-endian
                    // rate; -1 marks any other shape.
                    if (this.buff.Length == 7)
                    {
                        readRate = (UInt16)((this.buff[1] << 8) + (this.buff[2]));
                    }

                    return readRate;
                }
            }

            /// <summary>
            /// 获取总读取次数.
            /// </summary>
            public int TotalRead
            {
                get
                {
                    int totalRead = -1;
                    if (this.buff.Length == 7)
                    {
                        // Bytes 3–6 form a big-endian count; for example 00 00 01 00 gives 256.
                        totalRead = (this.buff[3] << 24) + (this.buff[4] << 16) + (this.buff[5] << 8) + (this.buff[6]);
                    }

                    return totalRead;
                }
            }
        

            /// <summary>
            /// 错误码.
            /// </summary>
            public Byte ErrCode
            {
                get
                {
                    Byte errCode = 0x10;
                    // Only a 1-byte field carries an error code; other shapes return 0x10.
                    if (this.buff.Length == 1)
                    {
                        errCode =this.buff[0] ;
                    }

                    return errCode;
                }
            }
        
        }
    }
}

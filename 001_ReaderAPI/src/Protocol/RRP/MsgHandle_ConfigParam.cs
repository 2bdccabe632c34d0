/*
 * Builds the byte bodies of reader configuration and query messages and decodes the bytes they
 * hold. Each setter packs its constructor arguments into the inherited msgBody at fixed offsets,
 * mostly as big-endian fields. Each class exposes ReceivedMessage, which wraps msgBody in a nested
 * ReceivedInfo whose properties decode the bytes again on every read. Setter classes override
 * StatusCode: it reports Timeout while rxData is null, and otherwise Success or Failed depending
 * on whether the first decoded byte is 0x01, storing the result in statusCode. Each encoder and
 * its matching query decoder use the same bit layout, so changing one means changing the other.
 */
using System;
using System.Collections.Generic;
using System.Net;
using ReaderAPI.EntityClass;

namespace ReaderAPI.Protocol.RRP
{
    #region 37.读取硬件版本

    /// <summary>
    ///读取硬件版本
    /// </summary>
    public class MsgHardwareVersionQuery : BaseMessage
    {
        /// <summary>
        /// 读取硬件版本
        /// </summary>
        public MsgHardwareVersionQuery()
        {
            
        }

        /// <summary>
        /// Builds a new ReceivedInfo around msgBody on every read, so each caller gets a fresh
        /// decoder and nothing is cached; it returns null while msgBody is null.
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            // The wrapper decodes msgBody, not rxData, so its output depends on what msgBody holds
            // when the property is read.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }

            public string Version
            {
                get
                {
                    // Starts as an empty string, which is what callers get back when the body is
                    // too short.
                    string version = "";

                    // Bodies of fewer than three bytes give an empty string rather than a partial
                    // version.
                    if (buff.Length >= 3)
                    {
                        version += "V";
                        for (int i = 0; i < buff.Length; i++)
                        {
                            // Byte.ToString() gives decimal without padding, so 0x0A appears as
                            // "10" and 0x00 as "0".
                            version += buff[i].ToString() + ".";
                        }

                        //去除最后一个"."
                        version = version.Trim('.');
                    }

                    return version;
                }
            }
        }

    }

    #endregion

    #region 38.读取固件版本

    /// <summary>
    ///读取固件版本
    /// </summary>
    public class MsgFirmwareVersionQuery : BaseMessage
    {
        /// <summary>
        /// 读取固件版本
        /// </summary>
        public MsgFirmwareVersionQuery()
        {
           
        }

        /// <summary>
        /// Same wrapper pattern as the hardware version query: it returns a fresh decoder over
        /// msgBody, or null when msgBody is null.
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }

            public string Version
            {
                get
                {
                    string version = "";

                    // As with the hardware version, a body under three bytes gives an empty
                    // string.
                    if (buff.Length >= 3)
                    {
                        version += "V";
                        // Bytes 2, 0, 5 give "V2.0.5" once the final dot is trimmed; the leading
                        // "V" keeps Trim from removing anything at the front.
                        for (int i = 0; i < buff.Length; i++) 
                        {
                            version += buff[i].ToString() + ".";
                        }

                        //去除最后一个"."
                        version = version.Trim('.');
                    }

                    return version;
                }
            }
        }
    }

    #endregion

    #region 1.设置射频功率

    /// <summary>
    ///设置射频功率
    /// </summary>
    public class MsgPowerConfig : BaseMessage
    {
        /// <summary>
        /// 设置射频功率
        /// </summary>
        /// <param name="isOpen">开关</param>
        /// <param name="isSave">掉电保存</param>
        /// <param name="antennaNum">天线号</param>
        /// <param name="readPower">阅读功率</param>
        /// <param name="writePower">写入功率</param>
        public MsgPowerConfig(Boolean isOpen, Boolean isSave, Byte antennaNum, UInt16 readPower, UInt16 writePower)
        {
            // Six-byte body: a flag byte, the antenna number, then read power and write power,
            // each as a big-endian 16-bit value.
            this.msgBody = new Byte[6];
            // Bit 0 is set when isOpen is false, so 0 in this bit means the RF output is on;
            // MsgPowerQuery.IsOpen reads it back with the same inversion.
            msgBody[0] += (Byte)(isOpen ? 0 : 1);
            // The two flags occupy different bits of a byte that starts at zero, so += works like
            // OR: isOpen false and isSave true give 0x01 + 0x02 = 0x03.
            msgBody[0] += (Byte)(isSave ? 2 : 0);
            msgBody[1] = antennaNum;
            // High byte first: a read power of 3000 (0x0BB8) is sent as 0x0B, 0xB8.
            msgBody[2] = (Byte)(readPower >> 8);
            msgBody[3] = (Byte)(readPower & 0xFF);
            // Write power uses the same big-endian split in bytes 4 and 5.
            msgBody[4] = (Byte)(writePower >> 8);
            msgBody[5] = (Byte)(writePower & 0xFF);
        }

        /// <summary>
        /// The getter ignores any value set earlier: with no received data it reports Timeout, and
        /// otherwise it recomputes the status from the decoded Result on each read.
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get 
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                else
                {
                    // The assignment stores the computed code in statusCode and returns it in the
                    // same expression.
                    return statusCode = ReceivedMessage.Result ? MsgStatusCode.Success : MsgStatusCode.Failed;
                }
            }
            // The setter only writes the backing field; the next get overwrites it by recomputing
            // from rxData and ReceivedMessage.
            set
            {
                statusCode = value;
            }
        }

        /// <summary>
        /// Used by StatusCode above, so the Result decoded here decides Success or Failed.
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否设置成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    // An empty body leaves the result false, so it counts as a failure rather than
                    // throwing.
                    if (buff.Length >= 1)
                    {
                        // Only exactly 0x01 means success; 0x00, 0x02 or any other value is a
                        // failure.
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }
        }

    }

    #endregion

    #region 2.读取射频功率

    /// <summary>
    ///读取射频功率
    /// </summary>
    public class MsgPowerQuery : BaseMessage
    {
        /// <summary>
        /// 读取射频功率
        /// </summary>
        public MsgPowerQuery()
        {
          
        }

        /// <summary>
        /// Returns a fresh decoder over msgBody each time, or null when msgBody is null.
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否启动射频
            /// </summary>
            public Boolean IsOpen
            {
                get
                {
                    Boolean isOpen = false;
                    // With a null or empty buffer, IsOpen falls back to false.
                    if (buff != null && buff.Length >= 1)
                    {
                        // The bit is inverted, matching MsgPowerConfig: a first byte of 0x02 has
                        // bit 0 clear, so IsOpen is true.
                        isOpen = (buff[0] & 0x01) > 0 ? false : true;
                    }
                    return isOpen;
                }
            }

            /// <summary>
            /// 掉电保存
            /// </summary>
            public Boolean IsSave
            {
                get
                {
                    Boolean isSave = false;
                    if (buff != null && buff.Length >= 1)
                    {
                        // Bit 1 is the save flag, the same position MsgPowerConfig writes: 0x03
                        // gives IsSave true and IsOpen false.
                        isSave = (buff[0] & 0x02) > 0 ? true : false;
                    }
                    return isSave;
                }
            }

            /// <summary>
            /// 获取天线功率列表
            /// </summary>
            public Dictionary<Byte, PowerInfo> PowerList
            {
                get
                {
                    // A new dictionary is built on every read, so changes a caller makes to it do
                    // not reach the buffer.
                    Dictionary<Byte, PowerInfo> powers = new Dictionary<Byte, PowerInfo>();

                    // After the flag byte, each 5-byte record holds the antenna number, read power
                    // high and low bytes, and write power high and low bytes; records start at
                    // offsets 1, 6, 11 and so on.
                    for (Int32 index = 1; index < buff.Length; index += 5)
                    {
                        PowerInfo power = new PowerInfo();
                        // Reassembles the big-endian pair: bytes 0x0B, 0xB8 give 3000.
                        power.ReadPower = (UInt16)(buff[index + 1] << 8 | buff[index + 2]);
                        power.WritePower = (UInt16)(buff[index + 3] << 8 | buff[index + 4]);
                        // An antenna number of 0 applies one record to antennas 1 to 4, and all
                        // four keys share the same PowerInfo instance, so changing one entry's
                        // fields changes the others.
                        if (buff[index] == 0x00)
                        {
                            //值0，表示对四个天线有效
                            for (Byte j = 1; j <= 4; j++)
                            {
                                // The first record seen for an antenna wins. If the body is 0x02,
                                // then antenna 0 with read 3000, then antenna 2 with read 2000,
                                // antennas 1 to 4 all map to 3000 and the later antenna 2 record
                                // is skipped.
                                if (!powers.ContainsKey(j))
                                {
                                    powers.Add(j, power);
                                }
                            }
                        }
                        else
                        {
                            //其他数字
                            if (!powers.ContainsKey(buff[index]))
                                powers.Add(buff[index], power);
                        }
                    }

                    return powers;
                }
            }

        }
    }

    /// <summary>
    /// 功率信息
    /// </summary>
    public class PowerInfo
    {
        /// <summary>
        /// 阅读功率
        /// </summary>
        public UInt16 ReadPower;

        /// <summary>
        /// 写入功率
        /// </summary>
        public UInt16 WritePower;
    }

    #endregion

    #region 3.设置频点

    /// <summary>
    ///设置频点
    /// </summary>
    public class MsgFreqConfig : BaseMessage
    {
        /// <summary>
        /// 设置频点
        /// </summary>
        /// <param name="freqs">列表</param>
        public MsgFreqConfig(Int32[] freqs)
        {
            // One count byte plus three bytes per frequency; a null array gives a one-byte body
            // holding a count of 0.
            Int32 len = 1;

            if (freqs != null)
            {
                // Three frequencies give 1 + 3 × 3 = 10 bytes.
                len += freqs.Length * 3;
            }

            this.msgBody = new Byte[len];
            // The count is a single byte, so only a count of up to 255 fits without the cast
            // dropping the higher bits.
            msgBody[0] = (Byte)(freqs != null ? freqs.Length : 0);

            if (freqs != null)
            {
                // Frequency i occupies bytes 3i+1 to 3i+3, directly after the count byte.
                for (Int32 index = 0; index < freqs.Length; index++)
                {
                    // Each frequency is sent as a big-endian 24-bit value with bits above 23
                    // dropped: 920125 (0x0E0A3D) becomes 0x0E, 0x0A, 0x3D.
                    msgBody[3 * index + 1] = (Byte)(freqs[index] >> 16 & 0xFF);
                    msgBody[3 * index + 2] = (Byte)(freqs[index] >> 8 & 0xFF);
                    msgBody[3 * index + 3] = (Byte)(freqs[index] & 0xFF);
                }
            }
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                else
                {
                    return statusCode = ReceivedMessage.Result ? MsgStatusCode.Success : MsgStatusCode.Failed;
                }
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否设置成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    if (buff.Length >= 1)
                    {
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }
        }
    }

    #endregion

    #region 4.读取频点

    /// <summary>
    ///读取频点
    /// </summary>
    public class MsgFreqQuery : BaseMessage
    {
        /// <summary>
        /// 读取频点
        /// </summary>
        public MsgFreqQuery()
        {
            
        }

        public ReceivedInfo ReceivedMessage
        {
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 频点列表
            /// </summary>
            public Int32[] FreqList
            {
                get
                {
                    // Stays null when the buffer holds no frequency records, so callers must check
                    // for null rather than an empty array.
                    Int32[] freqs = null;

                    // A buffer of only the leading byte, or an empty or null buffer, gives null.
                    if (buff != null && buff.Length > 1)
                    {
                        // The leading byte is skipped and not used as the count; the array length
                        // comes from the remaining bytes, so 10 bytes give 3 entries.
                        freqs = new Int32[(buff.Length - 1) / 3];
                        // Records start at offsets 1, 4, 7 and so on, mirroring the layout
                        // MsgFreqConfig writes.
                        for (Int32 index = 1; index < buff.Length; index += 3)
                        {
                              // index/3 maps offsets 1, 4, 7 to slots 0, 1, 2; bytes 0x0E, 0x0A,
                              // 0x3D rebuild 920125.
                              freqs[index/3] = (buff[index] << 16) + (buff[index+1] << 8) + buff[index+2];
                        }
                    }

                    return freqs;
                }
            }
        }
    }

    #endregion

    #region 5.Gen2参数设置

    /// <summary>
    ///Gen2参数设置
    /// </summary>
    public class MsgGen2ParamConfig : BaseMessage
    {
        /// <summary>
        /// Gen2参数设置
        /// </summary>
        /// <param name="gen2Param">Gen2Param实例</param>
        public MsgGen2ParamConfig(Gen2Param gen2Param)
        {
            // Eight bytes are allocated but only bytes 0 to 3 are filled; bytes 4 to 7 go out as
            // zero.
            this.msgBody = new Byte[8];

            // Byte 0 layout: Select_Target in bits 7 to 5, Select_Action in bits 4 to 2, truncate
            // in bit 1, auto-Q in bit 0. Fields are added, not masked, so a value wider than its
            // slot spills into the neighbouring field; for example, Select_Action 8 lands in
            // Select_Target's bits.
            msgBody[0] = (Byte)((gen2Param.Select_Target << 5)
                + (gen2Param.Select_Action << 2)
                + (gen2Param.Select_IsTruncate ? 2 : 0)
                + (gen2Param.IsAutoQ ? 1 : 0));

            // StartQ goes in the high nibble and MinQ in the low nibble: StartQ 4 and MinQ 0 give
            // 0x40. Each must be at most 15.
            msgBody[1] = (Byte)((gen2Param.StartQ << 4) + (gen2Param.MinQ));
            // Byte 2 layout: MaxQ in bits 7 to 4, Query_DR in bit 3, Query_M in bits 2 and 1,
            // Query_TRext in bit 0. MaxQ 15, DR 1, M 0, TRext 1 give 0xF9.
            msgBody[2] = (Byte)((gen2Param.MaxQ << 4) + (gen2Param.Query_DR << 3) + (gen2Param.Query_M << 1) + gen2Param.Query_TRext);
            // Byte 3 layout: Query_Sel in bits 7 and 6, Query_Session in bits 5 and 4,
            // Query_Target in bit 3, LinkFrequency in bits 2 to 0.
            msgBody[3] = (Byte)((gen2Param.Query_Sel << 6)
                + (gen2Param.Query_Session << 4)
                + (gen2Param.Query_Target << 3)
                + gen2Param.LinkFrequency);
        }

        /// <summary>
        /// Same rule as the other setters: Timeout without received data, otherwise Success only
        /// when the first decoded byte is 0x01.
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                else
                {
                    return statusCode = ReceivedMessage.Result ? MsgStatusCode.Success : MsgStatusCode.Failed;
                }
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            // Fresh decoder over msgBody on every read, or null when msgBody is null.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否设置成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    // An empty body decodes as failure.
                    if (buff.Length >= 1)
                    {
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }
        }
    }

    /// <summary>
    /// Gen2参数
    /// </summary>
    public class Gen2Param
    {
        /// <summary>
        /// 当前Select指令参数
        /// </summary>
        public Byte Select_Target;

        /// <summary>
        /// 当前Select指令参数
        /// </summary>
        public Byte Select_Action;

        /// <summary>
        /// 当前Select指令参数
        /// </summary>
        public Boolean Select_IsTruncate;

        /// <summary>
        /// 是否自动调整Q
        /// </summary>
        public Boolean IsAutoQ;

        /// <summary>
        /// 起始Q参数
        /// </summary>
        public Byte StartQ;

        /// <summary>
        /// MinQ
        /// </summary>
        public Byte MinQ;

        /// <summary>
        /// MaxQ
        /// </summary>
        public Byte MaxQ;

        /// <summary>
        /// 当前Query指令参数
        /// </summary>
        public Byte Query_DR;

        /// <summary>
        /// 当前Query指令参数
        /// </summary>
        public Byte Query_M;

        /// <summary>
        /// 当前Query指令参数
        /// </summary>
        public Byte Query_TRext;

        /// <summary>
        /// 当前Query指令参数
        /// </summary>
        public Byte Query_Sel;

        /// <summary>
        /// 当前Query指令参数
        /// </summary>
        public Byte Query_Session;

        /// <summary>
        /// 当前Query指令参数
        /// </summary>
        public Byte Query_Target;

        /// <summary>
        /// 当前链路频率
        /// </summary>
        public Byte LinkFrequency;
        
    }

    #endregion

    #region 6.Gen2参数读取 

    /// <summary>
    /// Gen2参数读取
    /// </summary>
    public class MsgGen2ParamQuery : BaseMessage
    {
        /// <summary>
        /// Gen2参数读取
        /// </summary>
        public MsgGen2ParamQuery()
        {
            
        }

        /// <summary>
        /// Returns a new decoder each time; it is null while msgBody is null.
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// Gen2参数
            /// </summary>
            public Gen2Param Gen2Param
            {
                get
                {
                    // Stays null when the buffer is null or under eight bytes, so callers must
                    // check for null.
                    Gen2Param gen2Param = null;

                    // Requires the full eight-byte length even though only bytes 0 to 3 are
                    // decoded, matching the size MsgGen2ParamConfig sends.
                    if (buff != null && buff.Length >= 8)
                    {
                        // A new Gen2Param is built on each read, so editing the result does not
                        // change the buffer.
                        gen2Param = new Gen2Param();
                        // These shifts and masks reverse the layout MsgGen2ParamConfig packs; for
                        // example, byte 0 = 0xA5 gives Target 5, Action 1, truncate false, auto-Q
                        // true.
                        gen2Param.Select_Target = (Byte)(buff[0] >> 5);
                        gen2Param.Select_Action = (Byte)(buff[0] >> 2 & 0x07);
                        gen2Param.Select_IsTruncate = (buff[0] & 0x02) > 0 ? true : false;
                        gen2Param.IsAutoQ = (buff[0] & 0x01) > 0 ? true : false;
                        // Byte 0x40 splits into StartQ 4 and MinQ 0.
                        gen2Param.StartQ = (Byte)(buff[1] >> 4);
                        gen2Param.MinQ = (Byte)(buff[1] & 0x0F);
                        gen2Param.MaxQ = (Byte)(buff[2] >> 4);
                        // Byte 2 = 0xF9 decodes to MaxQ 15, DR 1, M 0 and TRext 1, mirroring the
                        // encoder.
                        gen2Param.Query_DR = (Byte)(buff[2] >> 3 & 0x01);
                        gen2Param.Query_M = (Byte)(buff[2] >> 1 & 0x03);
                        gen2Param.Query_TRext = (Byte)(buff[2] & 0x01);
                        gen2Param.Query_Sel = (Byte)(buff[3] >> 6 );
                        // The mask of 0x03 keeps only bits 5 and 4, after Query_Sel's two high
                        // bits are dropped.
                        gen2Param.Query_Session = (Byte)(buff[3] >> 4 & 0x03);
                        gen2Param.Query_Target = (Byte)(buff[3] >> 3 & 0x01);
                        // LinkFrequency takes the low three bits, so only values 0 to 7
                        // round-trip.
                        gen2Param.LinkFrequency = (Byte)(buff[3] & 0x07);
                    }

                    return gen2Param;
                }
            }  
        }
    }

    #endregion

    #region 7.天线参数设置

    /// <summary>
    ///天线参数设置
    /// </summary>
    public class MsgAntennaConfig : BaseMessage
    {
        /// <summary>
        /// 天线参数设置
        /// </summary>
        /// <param name="antenna">天线</param>
        /// <param name="isSave">掉电保存</param>
        public MsgAntennaConfig(UInt16 antenna, Boolean isSave)
        {
            // Three-byte body: the save flag, then the 16-bit antenna value in big-endian order.
            this.msgBody = new Byte[3];

            msgBody[0] = (Byte)(isSave ? 0x01 : 0x00);
            // The value is split high byte first: 0x0103 becomes 0x01, 0x03, and MsgAntennaQuery
            // reassembles it the same way.
            msgBody[1] = (Byte)(antenna >> 8);
            msgBody[2] = (Byte)(antenna & 0xFF);
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                // Reports Timeout until rxData arrives, then maps the decoded Result to Success or
                // Failed.
                if (rxData == null) return MsgStatusCode.Timeout;
                else
                {
                    return statusCode = ReceivedMessage.Result ? MsgStatusCode.Success : MsgStatusCode.Failed;
                }
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否设置成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    if (buff.Length >= 1)
                    {
                        // Any first byte other than 0x01 counts as failure.
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }
        }
    }

    #endregion

    #region 8.天线参数读取 

    /// <summary>
    ///天线参数读取
    /// </summary>
    public class MsgAntennaQuery : BaseMessage
    {
        /// <summary>
        /// 天线参数读取
        /// </summary>
        public MsgAntennaQuery()
        {
            
        }

        public ReceivedInfo ReceivedMessage
        {
            // Fresh decoder over msgBody on every read, or null when msgBody is null.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 天线端口
            /// </summary>
            public UInt16 Antenna
            {
                get
                {
                    // Defaults to 0 when fewer than two bytes are present.
                    UInt16 antenna = 0;
                    
                    if (buff.Length >= 2)
                    {
                        // Big-endian reassembly: bytes 0x01, 0x03 give 0x0103.
                        antenna = (UInt16)(buff[0] << 8 | buff[1]);

                        // "X2" pads to at least two hex digits, so 0x0103 is logged as "103" and
                        // 0x0005 as "05".
                        ReaderAPI.Log.Debug("Antenna:" + antenna.ToString("X2"));
                    }

                    return antenna;
                }
            }
        }
    }

    #endregion

    #region 9.频率范围设置

    /// <summary>
    /// 频率范围设置
    /// </summary>
    public class MsgFreqAreaConfig : BaseMessage
    {
        /// <summary>
        /// 频率范围设置
        /// </summary>
        /// <param name="freqArea">枚举类型</param>
        /// <param name="isSave">掉电保存</param>
        public MsgFreqAreaConfig(FrequencyArea freqArea, Boolean isSave)
        {
            // Two-byte body: the save flag, then a one-byte area code.
            this.msgBody = new Byte[2];

            msgBody[0] = (Byte)(isSave ? 0x01 : 0x00);

            // The area codes written here must match the table in MsgFreqAreaQuery.FreqArea for
            // values to round-trip.
            switch (freqArea)
            {
                case FrequencyArea.CN1:
                    msgBody[1] = 0x02;
                    break;
                case FrequencyArea.CN2:
                    msgBody[1] = 0x01;
                    break;
                case FrequencyArea.ETSI:
                    msgBody[1] = 0x04;
                    break;
                case FrequencyArea.FCC:
                    msgBody[1] = 0x08;
                    break;
                case FrequencyArea.KR:
                    msgBody[1] = 0x16;
                    break;
                case FrequencyArea.JP:
                    msgBody[1] = 0x32;
                    break;
                // An enum value with no case leaves byte 1 at zero, which no entry in the
                // query-side table maps to.
                default:
                    break;
            }
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                // Timeout without rxData; otherwise the status comes from Result, and is also
                // stored in statusCode.
                if (rxData == null) return MsgStatusCode.Timeout;
                else
                {
                    return statusCode = ReceivedMessage.Result ? MsgStatusCode.Success : MsgStatusCode.Failed;
                }
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            // Fresh decoder over msgBody, or null.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否设置成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    if (buff.Length >= 1)
                    {
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }
        }
    }

    #endregion

    #region 10.频率范围读取 

    /// <summary>
    /// 频率范围读取
    /// </summary>
    public class MsgFreqAreaQuery : BaseMessage
    {
        /// <summary>
        /// 频率范围读取
        /// </summary>
        public MsgFreqAreaQuery()
        {

        }

        public ReceivedInfo ReceivedMessage
        {
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }

            /// <summary>
            /// 是否读取成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    // An empty body gives false, not an exception.
                    if (buff.Length >= 1)
                    {
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }

            /// <summary>
            /// 频率范围
            /// </summary>
            public FrequencyArea FreqArea
            {
                get
                {
                    // FCC is the fallback, so a short buffer or an unrecognised code also reads
                    // back as FCC, indistinguishable from a real FCC reply.
                    FrequencyArea freqArea = FrequencyArea.FCC;

                    // Byte 0 is the Result flag, so the area code is read from byte 1 and a buffer
                    // of one byte or less falls back to the default.
                    if (buff != null && buff.Length > 1)
                    {
                        // This code table is the reverse of the one in MsgFreqAreaConfig; a byte 1
                        // of 0x04 decodes as ETSI.
                        switch (buff[1])
                        {
                            case 0x02:
                                freqArea = FrequencyArea.CN1;
                                break;
                            case 0x01:
                                freqArea = FrequencyArea.CN2;
                                break;
                            case 0x04:
                                freqArea = FrequencyArea.ETSI;
                                break;
                            case 0x08:
                                freqArea = FrequencyArea.FCC;
                                break;
                            case 0x16:
                                freqArea = FrequencyArea.KR;
                                break;
                            case 0x32:
                                freqArea = FrequencyArea.JP;
                                break;
                            default:
                                // Unlisted codes keep the FCC fallback.
                                break;
                        }
                    }
                    
                    return freqArea;
                }
            }

        }
    }

    #endregion

    #region 11.GPIO电平设置

    /// <summary>
    ///GPIO电平设置
    /// </summary>
    public class MsgGpioConfig : BaseMessage
    {
        /// <summary>
        /// GPIO电平设置
        /// </summary>
        /// <param name="gpios">GPIO端口及电平</param>
        public MsgGpioConfig(Dictionary<Byte, Boolean> gpios)
        {
            // Two-byte body: byte 0 is a mask of the ports being set, and byte 1 holds their
            // levels in the same bit positions.
            this.msgBody = new Byte[2];

            // Dictionary keys are unique, so each port's bit is added at most once and += acts as
            // OR. For example, {1: true, 3: false} gives mask 0x05 and levels 0x01.
            foreach (Byte gpioPort in gpios.Keys)
            {
                // Port n maps to bit n−1, for ports 1 to 8.
                switch (gpioPort)
                {
                    case 1:
                        msgBody[0] += 1;
                        // A false level adds nothing, so the port still appears in the mask but
                        // its level bit is 0, which drives it low.
                        msgBody[1] += (Byte)(gpios[gpioPort] ? 0x01 : 0x00);
                        break;
                    case 2:
                        msgBody[0] += 2;
                        msgBody[1] += (Byte)(gpios[gpioPort] ? 0x02 : 0x00);
                        break;
                    case 3:
                        msgBody[0] += 4;
                        msgBody[1] += (Byte)(gpios[gpioPort] ? 0x04 : 0x00);
                        break;
                    case 4:
                        msgBody[0] += 8;
                        msgBody[1] += (Byte)(gpios[gpioPort] ? 0x08 : 0x00);
                        break;
                    case 5:
                        msgBody[0] += 16;
                        msgBody[1] += (Byte)(gpios[gpioPort] ? 0x10 : 0x00);
                        break;
                    case 6:
                        msgBody[0] += 32;
                        msgBody[1] += (Byte)(gpios[gpioPort] ? 0x20 : 0x00);
                        break;
                    case 7:
                        msgBody[0] += 64;
                        msgBody[1] += (Byte)(gpios[gpioPort] ? 0x40 : 0x00);
                        break;
                    case 8:
                        msgBody[0] += 128;
                        msgBody[1] += (Byte)(gpios[gpioPort] ? 0x80 : 0x00);
                        break;
                    // Ports outside 1 to 8 are silently ignored and do not appear in the mask.
                    default:
                        break;
                }
            }    
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                else
                {
                    return statusCode = ReceivedMessage.Result ? MsgStatusCode.Success : MsgStatusCode.Failed;
                }
            }
            set
            {
                // Only sets the field; the getter recomputes from the received data.
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            // Fresh decoder over msgBody, or null.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否设置成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    if (buff.Length >= 1)
                    {
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }
        }
    }

    #endregion

    #region 12.GPIO电平读取

    /// <summary>
    ///GPIO电平读取
    /// </summary>
    public class MsgGpioQuery : BaseMessage
    {
        /// <summary>
        /// GPIO电平读取
        /// </summary>
        /// <param name="gpioPorts">GPIO端口列表</param>
        public MsgGpioQuery(Byte[] gpioPorts)
        {
            // Byte 0 carries the mask of the ports to read; byte 1 is left at zero.
            this.msgBody = new Byte[2];

            // The mask is built by addition, so a port listed twice carries into the next bit: {1,
            // 1} gives 2, which selects port 2 instead of port 1. The list must not contain
            // duplicates.
            foreach (Byte gpioPort in gpioPorts)
            {
                switch (gpioPort)
                {
                    case 1:
                        // Port n contributes bit n−1, the same mapping MsgGpioConfig uses.
                        msgBody[0] += 1;
                        break;
                    case 2:
                        msgBody[0] += 2;
                        break;
                    case 3:
                        msgBody[0] += 4;
                        break;
                    case 4:
                        msgBody[0] += 8;
                        break;
                    case 5:
                        msgBody[0] += 16;
                        break;
                    case 6:
                        msgBody[0] += 32;
                        break;
                    case 7:
                        msgBody[0] += 64;
                        break;
                    case 8:
                        msgBody[0] += 128;
                        break;
                    // Port numbers outside 1 to 8 add nothing to the mask.
                    default:
                        break;
                }
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            // Fresh decoder over msgBody, or null when msgBody is null.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否读取成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    if (buff.Length >= 1)
                    {
                        // Byte 0 is the Result flag; the port mask and levels follow in bytes 1
                        // and 2.
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }

            public Dictionary<Byte, Boolean> GpioInfo
            {
                get
                {
                    // Null is returned for buffers of one byte or less, so callers must check
                    // before enumerating.
                    Dictionary<Byte, Boolean> gpios = null;

                    if (buff != null && buff.Length > 1)
                    {
                        // Only ports whose bit is set in the mask byte (byte 1) get an entry, so
                        // an empty dictionary means no ports were reported.
                        gpios = new Dictionary<byte, bool>();

                        //GPIO1
                        if ((buff[1] & 0x01) > 0)
                        {
                            // Byte 2 holds the levels in the same bit positions as the mask: mask
                            // 0x05 with levels 0x01 gives {1: true, 3: false}.
                            gpios.Add(1, (buff[2] & 0x01) > 0 ? true : false);
                        }

                        //GPIO2
                        if ((buff[1] & 0x02) > 0)
                        {
                            gpios.Add(2, (buff[2] & 0x02) > 0 ? true : false);
                        }

                        //GPIO3
                        if ((buff[1] & 0x04) > 0)
                        {
                            gpios.Add(3, (buff[2] & 0x04) > 0 ? true : false);
                        }

                        //GPIO4
                        if ((buff[1] & 0x08) > 0)
                        {
                            gpios.Add(4, (buff[2] & 0x08) > 0 ? true : false);
                        }

                        //GPIO5
                        if ((buff[1] & 0x10) > 0)
                        {
                            gpios.Add(5, (buff[2] & 0x10) > 0 ? true : false);
                        }

                        //GPIO6
                        if ((buff[1] & 0x20) > 0)
                        {
                            gpios.Add(6, (buff[2] & 0x20) > 0 ? true : false);
                        }

                        //GPIO7
                        if ((buff[1] & 0x40) > 0)
                        {
                            gpios.Add(7, (buff[2] & 0x40) > 0 ? true : false);
                        }

                        //GPIO8
                        if ((buff[1] & 0x80) > 0)
                        {
                            gpios.Add(8, (buff[2] & 0x80) > 0 ? true : false);
                        }
                    }

                    return gpios;
                }
            }
        }
    }

    #endregion

    #region 13.配置射频器件变更参数

    /// <summary>
    ///配置射频器件变更参数
    /// </summary>
    public class MsgRfParamConfig : BaseMessage
    {
        /// <summary>
        /// 配置射频器件变更参数
        /// </summary>
        /// <param name="param">射频器件变更参数值</param>
        /// <param name="isSave">掉电保存</param>
        public MsgRfParamConfig(Byte param, Boolean isSave)
        {
            // Three-byte body: the save flag, a byte always left at zero, and the parameter value.
            this.msgBody = new Byte[3];
            // Byte 0 stays 0 when isSave is false because the new array is zero-filled.
            if (isSave) msgBody[0] = 0x01;
            // The parameter goes in byte 2, the same offset MsgRfParamQuery.RFParam reads.
            msgBody[2] = param;
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                // Timeout without rxData; otherwise Success only when the first decoded byte is
                // 0x01.
                if (rxData == null) return MsgStatusCode.Timeout;
                else
                {
                    return statusCode = ReceivedMessage.Result ? MsgStatusCode.Success : MsgStatusCode.Failed;
                }
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            // Fresh decoder over msgBody, or null.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否设置成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    if (buff.Length >= 1)
                    {
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }
        }
    }

    #endregion

    #region 14.查询射频器件变更参数

    /// <summary>
    /// 查询射频器件变更参数
    /// </summary>
    public class MsgRfParamQuery : BaseMessage
    {
        /// <summary>
        /// 查询射频器件变更参数
        /// </summary>
        public MsgRfParamQuery()
        {
            // Unlike the other queries, this one sends a two-byte body of zeros.
            msgBody = new byte[2];
        }

        public ReceivedInfo ReceivedMessage
        {
            // Fresh decoder over msgBody on every read.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }

            /// <summary>
            /// 是否读取成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    if (buff.Length >= 1)
                    {
                        // Byte 0 is the Result flag; the parameter sits two bytes later.
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }

            public Byte RFParam
            {
                get
                {
                    // Returns 0 when the buffer has fewer than three bytes, which cannot be told
                    // apart from a real value of 0.
                    Byte value = 0;

                    if (buff != null && buff.Length >= 3)
                    {
                        // Reads byte 2, the same offset MsgRfParamConfig writes.
                        value = buff[2];
                    }

                    return value;
                }
            }
        }
    }

    #endregion

    /// <summary>
    ///配置IP参数
    /// </summary>
    public class MsgIpParamConfig : BaseMessage
    {
        /// <summary>
        /// 配置IP参数
        /// </summary>
        /// <param name="remoteIpEndPoint">目标IP地址及端口</param>
        /// <param name="readerIpEndPoint">读写器IP地址及端口</param>
        /// <param name="readerGateway">网关</param>
        /// <param name="mode">工作模式</param>
        public MsgIpParamConfig(IPEndPoint remoteIpEndPoint, IPEndPoint readerIpEndPoint,IPAddress readerGateway, NetWorkMode mode)
        {
            // 18 bytes: the remote IP (4 bytes) and port (2), the reader IP (4) and port (2), the
            // gateway (4), then the mode byte at offset 16. Byte 17 stays zero.
            this.msgBody = new Byte[18];

            Int32 index = 0;
            // The address is split on dots, so only dotted IPv4 text can be parsed; each part must
            // parse as a Byte.
            string[] valeus = remoteIpEndPoint.Address.ToString().Split('.');
            for (Int32 i = valeus.Length - 1; i >= 0; i--)
            {
                msgBody[index++] = Byte.Parse(valeus[i]);
            }
            // Ports go low byte first, unlike the big-endian fields elsewhere: 5000 (0x1388)
            // becomes 0x88, 0x13.
            msgBody[index++] = (Byte)(remoteIpEndPoint.Port & 0xFF);
            msgBody[index++] = (Byte)((remoteIpEndPoint.Port >> 8) & 0xFF);

            // The reader address follows at offset 6, using the same reversed-octet layout.
            valeus = readerIpEndPoint.Address.ToString().Split('.');
            for (Int32 i = valeus.Length - 1; i >= 0; i--)
            {
                msgBody[index++] = Byte.Parse(valeus[i]);
            }
            // The reader port is also little-endian, in bytes 10 and 11.
            msgBody[index++] = (Byte)(readerIpEndPoint.Port & 0xFF);
            msgBody[index++] = (Byte)((readerIpEndPoint.Port >> 8) & 0xFF);

            // The gateway has no port; its reversed octets fill bytes 12 to 15.
            valeus = readerGateway.ToString().Split('.');
            for (Int32 i = valeus.Length - 1; i >= 0; i--)
            {
                msgBody[index++] = Byte.Parse(valeus[i]);
            }

            // After the three addresses and two ports, index is 16, so the mode is cast directly
            // to its numeric value in byte 16.
            msgBody[index] = (Byte)mode;
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                // Reports Timeout until rxData arrives, then Success or Failed from Result.
                if (rxData == null) return MsgStatusCode.Timeout;
                else
                {
                    return statusCode = ReceivedMessage.Result ? MsgStatusCode.Success : MsgStatusCode.Failed;
                }
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            // Fresh decoder over msgBody, or null.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否设置成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    // An empty body counts as failure.
                    if (buff.Length >= 1)
                    {
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }
        }

    }

    #region 20.配置串口参数

    /// <summary>
    ///配置串口参数
    /// </summary>
    public class MsgComParamConfig : BaseMessage
    {
        /// <summary>
        /// 配置串口参数
        /// </summary>
        /// <param name="baudRate">波特率</param>
        public MsgComParamConfig(BaudRate baudRate)
        {
            // One-byte body holding a baud-rate code.
            this.msgBody = new Byte[1];

            // The codes run 0x00 to 0x07 in rising rate order, from 9600 up to 921600.
            switch(baudRate)
            {
                case BaudRate.R9600:
                    msgBody[0] = 0x00;
                    break;
                case BaudRate.R19200:
                    msgBody[0] = 0x01;
                    break;
                case BaudRate.R38400:
                    msgBody[0] = 0x02;
                    break;
                case BaudRate.R57600:
                    msgBody[0] = 0x03;
                    break;
                case BaudRate.R115200:
                    msgBody[0] = 0x04;
                    break;
                case BaudRate.R230400:
                    msgBody[0] = 0x05;
                    break;
                case BaudRate.R460800:
                    msgBody[0] = 0x06;
                    break;
                case BaudRate.R921600:
                    msgBody[0] = 0x07;
                    break;
                // An unlisted enum value leaves the byte at 0x00, which is the same code as 9600.
                default:
                    break;
            }
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                // Timeout without rxData; otherwise the decoded Result decides the status.
                if (rxData == null) return MsgStatusCode.Timeout;
                else
                {
                    return statusCode = ReceivedMessage.Result ? MsgStatusCode.Success : MsgStatusCode.Failed;
                }
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            // Fresh decoder over msgBody, or null.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否设置成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    if (buff.Length >= 1)
                    {
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// 设备硬件复位
    /// </summary>
    public class MsgReaderReset : BaseMessage
    {
        /// <summary>
        /// 设备硬件复位
        /// </summary>
        public MsgReaderReset()
        {
        }

        /// <summary>
        /// Same status rule as the other setters: Timeout with no rxData, otherwise Success only
        /// when the first decoded byte is 0x01.
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                else
                {
                    // Reads ReceivedMessage, which depends on msgBody, and this constructor does
                    // not set msgBody.
                    return statusCode = ReceivedMessage.Result ? MsgStatusCode.Success : MsgStatusCode.Failed;
                }
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            // Returns null while msgBody is null.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否设置成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    if (buff.Length >= 1)
                    {
                        // Exactly 0x01 counts as success.
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }
        }
    }

    /// <summary>
    /// 标签过滤序列参数
    /// </summary>
    public class TagFilterParameter
    {
        /// <summary>
        /// 存储区
        /// </summary>
        public MemoryBank MB;

        /// <summary>
        /// 起始位置，单位bit
        /// </summary>
        public UInt16 Ptr;

        /// <summary>
        /// 长度,单位bit
        /// </summary>
        public UInt16 Length;

        /// <summary>
        /// 过滤序列
        /// </summary>
        public Byte[] FilterData;
    }

    /// <summary>
    /// 配置标签过滤序列
    /// </summary>
    public class MsgTagFilter : BaseMessage 
    {
        /// <summary>
        /// 配置标签过滤序列
        /// </summary>
        /// <param name="isSave">是否掉电保存</param>
        /// <param name="param">标签过滤序列参数</param>
        public MsgTagFilter(Boolean isSave, TagFilterParameter param)
        {
            // A six-byte header, followed by the filter bytes when present.
            Int32 length = 6;

            // A null FilterData sends only the header; the Length field is still sent as given and
            // is not checked against the data length.
            if (param.FilterData != null) length += param.FilterData.Length;

            msgBody = new byte[length];

            // Byte 0 is the save flag.
            msgBody[0] = (Byte)(isSave ? 0x01 : 0x00);

            // Byte 1 is the memory bank's numeric enum value.
            msgBody[1] = (Byte)param.MB;

            // Ptr and Length are big-endian 16-bit values in bit units: Ptr 32 and Length 16
            // become 0x00, 0x20, 0x00, 0x10.
            msgBody[2] = (Byte)(param.Ptr >> 8);

            msgBody[3] = (Byte)(param.Ptr & 0xFF);

            // The length is in bits, while FilterData is whole bytes: a 16-bit filter needs two
            // data bytes.
            msgBody[4] = (Byte)(param.Length >> 8);

            msgBody[5] = (Byte)(param.Length & 0xFF);

            // The filter bytes are copied from offset 6 onward; with data 0xAB, 0xCD the body is
            // eight bytes in total.
            if (param.FilterData != null)
                Array.Copy(param.FilterData, 0, msgBody, 6, param.FilterData.Length);
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                // Timeout without rxData; otherwise Success or Failed from the decoded first byte.
                if (rxData == null) return MsgStatusCode.Timeout;
                else
                {
                    return statusCode = ReceivedMessage.Result ? MsgStatusCode.Success : MsgStatusCode.Failed;
                }
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            // Fresh decoder over msgBody, or null when msgBody is null.
            get { return msgBody != null ? new ReceivedInfo(msgBody) : null; }
        }

        public class ReceivedInfo : Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff) : base(buff) { }
            /// <summary>
            /// 是否设置成功
            /// </summary>
            public Boolean Result
            {
                get
                {
                    Boolean result = false;

                    if (buff.Length >= 1)
                    {
                        // Only 0x01 means the filter was accepted.
                        result = buff[0] == 0x01 ? true : false;
                    }

                    return result;
                }
            }
        }
    }
}

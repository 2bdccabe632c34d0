using System;
using System.Collections.Generic;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// RFID能力查询. The reply is the minimum and the maximum power, the antenna count, then the
    /// frequency bands and the air protocols, each a count byte and that many codes.
    /// </summary>
    public class MsgRfidCapabilityQuery : BaseMessage
    {
        public new ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public byte MinPower
            {
                get { return buff.Length >= 1 ? buff[0] : (byte)0; }
            }

            public byte MaxPower
            {
                get { return buff.Length >= 2 ? buff[1] : (byte)0; }
            }

            public byte AntennaCount
            {
                get { return buff.Length >= 3 ? buff[2] : (byte)0; }
            }

            public byte[] FreqList
            {
                get { return list(3); }
            }

            public byte[] RfidProtocolList
            {
                get
                {
                    byte[] freqList = FreqList;
                    return freqList == null ? null : list(4 + freqList.Length);
                }
            }

            /// <summary>
            /// The codes counted by the byte at index; null when the reply ends before them.
            /// </summary>
            private byte[] list(int index)
            {
                if (buff.Length <= index || buff.Length < index + 1 + buff[index])
                {
                    return null;
                }
                byte[] ret = new byte[buff[index]];
                Array.Copy(buff, index + 1, ret, 0, ret.Length);
                return ret;
            }
        }
    }

    /// <summary>
    /// 功率查询. The reply is a pair per antenna: the antenna (from 1) and its power in dBm.
    /// </summary>
    public class MsgPowerQuery : BaseMessage
    {
        public new ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public Dictionary<byte, byte> PowerList
            {
                get
                {
                    Dictionary<byte, byte> ret = new Dictionary<byte, byte>();
                    for (int i = 0; i + 1 < buff.Length; i += 2)
                    {
                        ret[buff[i]] = buff[i + 1];
                    }
                    return ret;
                }
            }
        }
    }

    /// <summary>
    /// 功率配置. Body: a pair per listed antenna, the antenna (from 1) and its power in dBm;
    /// antennas not listed keep their power.
    /// </summary>
    public class MsgPowerConfig : ResultMessage
    {
        public MsgPowerConfig()
        {
        }

        public MsgPowerConfig(Dictionary<byte, byte> powerList)
        {
            List<byte> body = new List<byte>();
            foreach (KeyValuePair<byte, byte> power in powerList)
            {
                body.Add(power.Key);
                body.Add(power.Value);
            }
            msgBody = body.ToArray();
        }
    }

    /// <summary>
    /// 频段查询. The reply is the FrequencyArea code.
    /// </summary>
    public class MsgFrequencyBandQuery : BaseMessage
    {
        public new ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public EntityClass.FrequencyArea FrequencyBand
            {
                get { return buff.Length >= 1 ? (EntityClass.FrequencyArea)buff[0] : EntityClass.FrequencyArea.FCC; }
            }
        }
    }

    /// <summary>
    /// 频段配置. Body: the FrequencyArea code.
    /// </summary>
    public class MsgFrequencyBandConfig : ResultMessage
    {
        public MsgFrequencyBandConfig()
        {
        }

        public MsgFrequencyBandConfig(EntityClass.FrequencyArea frequencyBand)
        {
            msgBody = new byte[] { (byte)frequencyBand };
        }
    }

    /// <summary>
    /// 频点查询. The reply is 1 when the reader picks the channels itself, else 0, then the
    /// channel numbers of the band.
    /// </summary>
    public class MsgFrequencyQuery : BaseMessage
    {
        public new ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public EntityClass.FrequencyParameter FrequencyParam
            {
                get
                {
                    EntityClass.FrequencyParameter ret = new EntityClass.FrequencyParameter();
                    ret.IsAutoSet = buff.Length >= 1 && buff[0] != 0;
                    ret.FrequencyList = new byte[Math.Max(0, buff.Length - 1)];
                    if (buff.Length >= 1)
                    {
                        Array.Copy(buff, 1, ret.FrequencyList, 0, ret.FrequencyList.Length);
                    }
                    return ret;
                }
            }
        }
    }

    /// <summary>
    /// 频点配置. Body: 1 when the reader picks the channels itself, else 0, then the channel
    /// numbers.
    /// </summary>
    public class MsgFrequencyConfig : ResultMessage
    {
        public MsgFrequencyConfig()
        {
        }

        public MsgFrequencyConfig(EntityClass.FrequencyParameter freqParam)
        {
            byte[] frequencyList = freqParam.FrequencyList ?? new byte[0];
            msgBody = new byte[1 + frequencyList.Length];
            msgBody[0] = (byte)(freqParam.IsAutoSet ? 1 : 0);
            Array.Copy(frequencyList, 0, msgBody, 1, frequencyList.Length);
        }
    }

    /// <summary>
    /// 天线使能配置. Body: the mask of the enabled antennas, bit 0 for antenna 1.
    /// </summary>
    public class MsgAntennaConfig : ResultMessage
    {
        public MsgAntennaConfig()
        {
        }

        public MsgAntennaConfig(byte antennaMask)
        {
            msgBody = new byte[] { antennaMask };
        }
    }

    /// <summary>
    /// 标签上报参数查询. The reply is the repeat filter time (2 bytes, in 10 ms) and the RSSI
    /// threshold.
    /// </summary>
    public class MsgTagReportParamQuery : BaseMessage
    {
        public new ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public ushort repeatTime
            {
                get { return buff.Length >= 2 ? (ushort)((buff[0] << 8) + buff[1]) : (ushort)0; }
            }

            public byte rssi
            {
                get { return buff.Length >= 3 ? buff[2] : (byte)0; }
            }
        }
    }

    /// <summary>
    /// 标签上报参数配置. Body: the repeat filter time (2 bytes, in 10 ms) and the RSSI threshold.
    /// </summary>
    public class MsgTagReportParamConfig : ResultMessage
    {
        public MsgTagReportParamConfig()
        {
        }

        public MsgTagReportParamConfig(ushort repeatTime, byte rssi)
        {
            msgBody = new byte[] { (byte)(repeatTime >> 8), (byte)(repeatTime & 0xFF), rssi };
        }
    }
}

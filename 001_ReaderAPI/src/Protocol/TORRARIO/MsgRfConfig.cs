/*
 * RF-setting messages that reuse ZALTAZO's body encoding. Each query exposes its reply by wrapping
 * msgBody in the ZALTAZO query's ReceivedInfo. Each config constructor builds a ZALTAZO message
 * only to copy its MsgBody, and TORRARIO.ResultMessage judges the one-byte reply. MessageType
 * gives each class name here its code; for example, MsgPowerConfig maps to 0x1203.
 */
using System.Collections.Generic;
using ReaderAPI.EntityClass;

namespace ReaderAPI.Protocol.TORRARIO
{
    // The bodies of these messages are ZALTAZO's: each is built, or read, by the ZALTAZO message
    // of the same name.

    /// <summary>
    /// RFID能力查询
    /// </summary>
    public class MsgRfidCapabilityQuery : BaseMessage
    {
        public new ZALTAZO.MsgRfidCapabilityQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                // Only a null msgBody yields null. Otherwise a ReceivedInfo is built over whatever
                // msgBody holds at the time of the read.
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.MsgRfidCapabilityQuery.ReceivedInfo(msgBody);
            }
        }
    }

    /// <summary>
    /// 功率查询
    /// </summary>
    public class MsgPowerQuery : BaseMessage
    {
        /// <summary>
        /// Same pattern as MsgRfidCapabilityQuery, with ZALTAZO.MsgPowerQuery's parser.
        /// </summary>
        public new ZALTAZO.MsgPowerQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.MsgPowerQuery.ReceivedInfo(msgBody);
            }
        }
    }

    /// <summary>
    /// 功率配置
    /// </summary>
    public class MsgPowerConfig : ResultMessage
    {
        /// <summary>
        /// The dictionary is passed on unchanged; ZALTAZO.MsgPowerConfig alone decides how it
        /// becomes bytes.
        /// </summary>
        public MsgPowerConfig(Dictionary<byte, byte> powerList)
        {
            // Only the ZALTAZO body is kept. The frame, with its TORRARIO type code, is built
            // around it.
            msgBody = new ZALTAZO.MsgPowerConfig(powerList).MsgBody;
        }
    }

    /// <summary>
    /// 频段查询
    /// </summary>
    public class MsgFrequencyBandQuery : BaseMessage
    {
        public new ZALTAZO.MsgFrequencyBandQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.MsgFrequencyBandQuery.ReceivedInfo(msgBody);
            }
        }
    }

    /// <summary>
    /// 频段配置
    /// </summary>
    public class MsgFrequencyBandConfig : ResultMessage
    {
        public MsgFrequencyBandConfig(FrequencyArea frequencyBand)
        {
            // The band's byte encoding is ZALTAZO.MsgFrequencyBandConfig's.
            msgBody = new ZALTAZO.MsgFrequencyBandConfig(frequencyBand).MsgBody;
        }
    }

    /// <summary>
    /// 频点查询
    /// </summary>
    public class MsgFrequencyQuery : BaseMessage
    {
        public new ZALTAZO.MsgFrequencyQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.MsgFrequencyQuery.ReceivedInfo(msgBody);
            }
        }
    }

    /// <summary>
    /// 频点配置
    /// </summary>
    public class MsgFrequencyConfig : ResultMessage
    {
        public MsgFrequencyConfig(FrequencyParameter freqParam)
        {
            // The frequency parameter is encoded by ZALTAZO.MsgFrequencyConfig; this class adds
            // nothing to the body.
            msgBody = new ZALTAZO.MsgFrequencyConfig(freqParam).MsgBody;
        }
    }

    /// <summary>
    /// 标签上报参数查询
    /// </summary>
    public class MsgTagReportParamQuery : BaseMessage
    {
        public new ZALTAZO.MsgTagReportParamQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.MsgTagReportParamQuery.ReceivedInfo(msgBody);
            }
        }
    }

    /// <summary>
    /// 标签上报参数配置
    /// </summary>
    public class MsgTagReportParamConfig : ResultMessage
    {
        public MsgTagReportParamConfig(ushort repeatTime, byte rssi)
        {
            // repeatTime and rssi go into the body in the order and widths
            // ZALTAZO.MsgTagReportParamConfig uses.
            msgBody = new ZALTAZO.MsgTagReportParamConfig(repeatTime, rssi).MsgBody;
        }
    }
}

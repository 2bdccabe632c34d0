// Stand-in for a reader device (see Program.cs): the TORRARIO protocol.
using System;
using System.Collections.Generic;

namespace ReaderStandIn
{
    /// <summary>
    /// TORRARIO: the framing of XmodemSession with the control bytes 00 01, so the type is at
    /// byte 3, with this table of type codes.
    /// </summary>
    public class TorrarioSession : XmodemSession
    {
        public static readonly Dictionary<string, ushort> Codes = new Dictionary<string, ushort>
        {
            { "MsgReaderInfoQuery", 0x1101 },
            { "MsgReaderReset", 0x1102 },
            { "MsgKeepAlive", 0x1103 },
            { "MsgRxdKeepAlive", 0x1104 },
            { "MsgComParamQuery", 0x1105 },
            { "MsgComParamConfig", 0x1106 },
            { "MsgIpParamQuery", 0x1107 },
            { "MsgIpParamConfig", 0x1108 },
            { "MsgRS485ParamQuery", 0x1109 },
            { "MsgRS485ParamConfig", 0x110A },
            { "MsgFirmwareUpgrade", 0x1110 },
            { "MsgBasebandUpgrade", 0x1111 },
            { "MsgRfidCapabilityQuery", 0x1201 },
            { "MsgPowerQuery", 0x1202 },
            { "MsgPowerConfig", 0x1203 },
            { "MsgFrequencyBandQuery", 0x1204 },
            { "MsgFrequencyBandConfig", 0x1205 },
            { "MsgFrequencyQuery", 0x1206 },
            { "MsgFrequencyConfig", 0x1207 },
            { "MsgEpcBasebandParameterQuery", 0x1209 },
            { "MsgEpcBasebandParameterConfig", 0x120A },
            { "MsgTagReportParamQuery", 0x120B },
            { "MsgTagReportParamConfig", 0x120C },
            { "MsgTagInventory", 0x1301 },
            { "MsgStop", 0x1302 },
            { "MsgRxdTagData", 0x1303 },
            { "MsgWriteTag", 0x1304 },
            { "MsgLockTag", 0x1305 },
            { "MsgKillTag", 0x1306 },
            { "MsgGpiQuery", 0x1401 },
            { "MsgGpoConfig", 0x1402 },
            { "MsgWGParamQuery", 0x1403 },
            { "MsgWGParamConfig", 0x1404 },
            { "MsgGpiTriggerConfig", 0x1405 },
            { "MsgGpiTriggerQuery", 0x1406 },
            { "GpiTriggerStartResponse", 0x1407 },
            { "GpiTriggerStopResponse", 0x1408 },
        };

        public TorrarioSession(Device device, Action<byte[]> write)
            : base(device, write, new byte[] { 0x00, 0x01 }, Codes)
        {
        }
    }

    public partial class Device
    {
        /// <summary>
        /// The GPI triggers set, by port: start condition, the triggered command's frame without
        /// header and CRC, stop condition, stop time (2). A query answers them with the command's
        /// length (2) after the start condition.
        /// </summary>
        public Dictionary<byte, byte[]> GpiTriggers = new Dictionary<byte, byte[]>();
    }
}

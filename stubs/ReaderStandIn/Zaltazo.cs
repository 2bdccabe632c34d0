// Stand-in for a reader device (see Program.cs): the ZALTAZO protocol.
using System;
using System.Collections.Generic;

namespace ReaderStandIn
{
    /// <summary>
    /// ZALTAZO: the framing of XmodemSession without control bytes, so the type is at byte 1,
    /// with this table of type codes.
    /// </summary>
    public class ZaltazoSession : XmodemSession
    {
        public static readonly Dictionary<string, ushort> Codes = new Dictionary<string, ushort>
        {
            { "MsgReaderInfoQuery", 0x0101 },
            { "MsgReaderReset", 0x0102 },
            { "MsgKeepAlive", 0x0103 },
            { "MsgRxdKeepAlive", 0x0104 },
            { "MsgComParamQuery", 0x0105 },
            { "MsgComParamConfig", 0x0106 },
            { "MsgIpParamQuery", 0x0107 },
            { "MsgIpParamConfig", 0x0108 },
            { "MsgRS485ParamQuery", 0x0109 },
            { "MsgRS485ParamConfig", 0x010A },
            { "MsgFirmwareUpgrade", 0x0110 },
            { "MsgBasebandUpgrade", 0x0111 },
            { "MsgRfidCapabilityQuery", 0x0201 },
            { "MsgPowerQuery", 0x0202 },
            { "MsgPowerConfig", 0x0203 },
            { "MsgFrequencyBandQuery", 0x0204 },
            { "MsgFrequencyBandConfig", 0x0205 },
            { "MsgFrequencyQuery", 0x0206 },
            { "MsgFrequencyConfig", 0x0207 },
            { "MsgAntennaConfig", 0x0208 },
            { "MsgEpcBasebandParameterQuery", 0x0209 },
            { "MsgEpcBasebandParameterConfig", 0x020A },
            { "MsgTagReportParamQuery", 0x020B },
            { "MsgTagReportParamConfig", 0x020C },
            { "MsgTagInventory", 0x0301 },
            { "MsgStop", 0x0302 },
            { "MsgRxdTagData", 0x0303 },
            { "MsgWriteTag", 0x0304 },
            { "MsgLockTag", 0x0305 },
            { "MsgKillTag", 0x0306 },
            { "MsgGpiQuery", 0x0401 },
            { "MsgGpoConfig", 0x0402 },
            { "MsgWGParamQuery", 0x0403 },
            { "MsgWGParamConfig", 0x0404 },
        };

        public ZaltazoSession(Device device, Action<byte[]> write)
            : base(device, write, new byte[0], Codes)
        {
        }
    }
}

/*
 * Holds two static lookups, filled once by the static constructor. msgClass maps a short class
 * name to its code, and msgType is its inverse, derived from msgClass. Keys must match class names
 * exactly as written, prefix or not. Because msgType is filled with Dictionary.Add, two names
 * sharing one code would throw during type initialisation, so every code must stay unique.
 */
using System;
using System.Collections.Generic;

namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// The message type code of each message class, looked up by class name, and the reverse map.
    /// Codes are 13 bits (MessageFrame keeps bit 0x20 of the high byte for RS485): 0x11xx reader
    /// and link, 0x12xx RF settings, 0x13xx tag operations and reports, 0x14xx I/O.
    /// </summary>
    public class MessageType
    {
        /// <summary>
        /// Class name to code; the only table edited by hand.
        /// </summary>
        public static readonly Dictionary<String, uint> msgClass;
        /// <summary>
        /// Code to class name, used to find the message class for a received code.
        /// </summary>
        public static readonly Dictionary<UInt32, String> msgType;

        static MessageType()
        {
            msgClass = new Dictionary<string, uint>();
            msgClass.Add("MsgReaderInfoQuery", 0x1101);
            msgClass.Add("MsgReaderReset", 0x1102);
            msgClass.Add("MsgKeepAlive", 0x1103);
            // The reader's own heartbeat, which the host sends back without waiting for a reply.
            msgClass.Add("MsgRxdKeepAlive", 0x1104);
            msgClass.Add("MsgComParamQuery", 0x1105);
            msgClass.Add("MsgComParamConfig", 0x1106);
            msgClass.Add("MsgIpParamQuery", 0x1107);
            msgClass.Add("MsgIpParamConfig", 0x1108);
            msgClass.Add("MsgRS485ParamQuery", 0x1109);
            msgClass.Add("MsgRS485ParamConfig", 0x110A);
            msgClass.Add("MsgFirmwareUpgrade", 0x1110);
            msgClass.Add("MsgBasebandUpgrade", 0x1111);

            msgClass.Add("MsgRfidCapabilityQuery", 0x1201);
            msgClass.Add("MsgPowerQuery", 0x1202);
            msgClass.Add("MsgPowerConfig", 0x1203);
            msgClass.Add("MsgFrequencyBandQuery", 0x1204);
            msgClass.Add("MsgFrequencyBandConfig", 0x1205);
            msgClass.Add("MsgFrequencyQuery", 0x1206);
            msgClass.Add("MsgFrequencyConfig", 0x1207);
            // 0x1208 has no entry, so msgType has no name for that code.
            msgClass.Add("MsgEpcBasebandParameterQuery", 0x1209);
            msgClass.Add("MsgEpcBasebandParameterConfig", 0x120A);
            msgClass.Add("MsgTagReportParamQuery", 0x120B);
            msgClass.Add("MsgTagReportParamConfig", 0x120C);

            msgClass.Add("MsgTagInventory", 0x1301);
            msgClass.Add("MsgStop", 0x1302);
            // The tag reports that follow MsgTagInventory (0x1301). They arrive unrequested as
            // notifications, not as replies.
            msgClass.Add("MsgRxdTagData", 0x1303);
            msgClass.Add("MsgWriteTag", 0x1304);
            msgClass.Add("MsgLockTag", 0x1305);
            msgClass.Add("MsgKillTag", 0x1306);

            msgClass.Add("MsgGpiQuery", 0x1401);
            msgClass.Add("MsgGpoConfig", 0x1402);
            msgClass.Add("MsgWGParamQuery", 0x1403);
            msgClass.Add("MsgWGParamConfig", 0x1404);
            msgClass.Add("MsgGpiTriggerConfig", 0x1405);
            msgClass.Add("MsgGpiTriggerQuery", 0x1406);
            // These two names lack the Msg prefix. A lookup by class name only finds them if their
            // classes carry the same names.
            msgClass.Add("GpiTriggerStartResponse", 0x1407);
            msgClass.Add("GpiTriggerStopResponse", 0x1408);

            msgType = new Dictionary<uint, string>();
            // Deriving the inverse here keeps the two tables consistent; a new message needs only
            // a msgClass entry.
            foreach (string type in msgClass.Keys)
            {
                msgType.Add(msgClass[type], type);
            }
        }
    }
}

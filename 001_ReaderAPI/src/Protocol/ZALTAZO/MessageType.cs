/*
 * Builds, once per process, two lookup tables between message class names and the 13-bit type
 * codes that go in a frame. Decode masks the RS485 flag off the received type, looks the code up
 * in msgType and creates the class of that name by reflection. So each name must be exactly a
 * class name in this namespace, and each code may appear only once.
 */
using System;
using System.Collections.Generic;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// The message type code of each message class, looked up by class name, and the reverse map.
    /// Codes are 13 bits (the frame keeps bit 0x20 of the high byte for RS485): 0x01xx reader and
    /// link, 0x02xx RF settings, 0x03xx tag operations and reports, 0x04xx I/O.
    /// </summary>
    public class MessageType
    {
        public static readonly Dictionary<String, uint> msgClass;
        /// <summary>
        /// Example: a frame beginning 5A 23 03 has its high byte masked to 0x03, giving 0x0303 and
        /// so "MsgRxdTagData".
        /// </summary>
        public static readonly Dictionary<UInt32, String> msgType;

        /// <summary>
        /// A duplicate key in either Add throws, and the type then fails to initialize on every
        /// later use.
        /// </summary>
        static MessageType()
        {
            msgClass = new Dictionary<string, uint>();
            msgClass.Add("MsgReaderInfoQuery", 0x0101);
            msgClass.Add("MsgReaderReset", 0x0102);
            msgClass.Add("MsgKeepAlive", 0x0103);
            msgClass.Add("MsgRxdKeepAlive", 0x0104);
            msgClass.Add("MsgComParamQuery", 0x0105);
            msgClass.Add("MsgComParamConfig", 0x0106);
            msgClass.Add("MsgIpParamQuery", 0x0107);
            msgClass.Add("MsgIpParamConfig", 0x0108);
            msgClass.Add("MsgRS485ParamQuery", 0x0109);
            msgClass.Add("MsgRS485ParamConfig", 0x010A);
            msgClass.Add("MsgFirmwareUpgrade", 0x0110);
            msgClass.Add("MsgBasebandUpgrade", 0x0111);

            msgClass.Add("MsgRfidCapabilityQuery", 0x0201);
            msgClass.Add("MsgPowerQuery", 0x0202);
            msgClass.Add("MsgPowerConfig", 0x0203);
            msgClass.Add("MsgFrequencyBandQuery", 0x0204);
            msgClass.Add("MsgFrequencyBandConfig", 0x0205);
            msgClass.Add("MsgFrequencyQuery", 0x0206);
            msgClass.Add("MsgFrequencyConfig", 0x0207);
            msgClass.Add("MsgAntennaConfig", 0x0208);
            msgClass.Add("MsgEpcBasebandParameterQuery", 0x0209);
            msgClass.Add("MsgEpcBasebandParameterConfig", 0x020A);
            msgClass.Add("MsgTagReportParamQuery", 0x020B);
            msgClass.Add("MsgTagReportParamConfig", 0x020C);

            msgClass.Add("MsgTagInventory", 0x0301);
            msgClass.Add("MsgStop", 0x0302);
            msgClass.Add("MsgRxdTagData", 0x0303);
            msgClass.Add("MsgWriteTag", 0x0304);
            msgClass.Add("MsgLockTag", 0x0305);
            msgClass.Add("MsgKillTag", 0x0306);

            msgClass.Add("MsgGpiQuery", 0x0401);
            msgClass.Add("MsgGpoConfig", 0x0402);
            msgClass.Add("MsgWGParamQuery", 0x0403);
            msgClass.Add("MsgWGParamConfig", 0x0404);

            // Built from msgClass so the two maps always agree; two names sharing one code would
            // throw at this Add.
            msgType = new Dictionary<uint, string>();
            foreach (string type in msgClass.Keys)
            {
                msgType.Add(msgClass[type], type);
            }
        }
    }
}

using System;
using System.Collections.Generic;

namespace ReaderAPI.Protocol.VALLEZO
{
    /// <summary>
    /// Message codes by short class name, and the reverse map. A reply carries the code of its
    /// request. SearchModule's code has a non-zero low byte, which GreetMessage.StatusCode needs.
    /// </summary>
    public class MessageType
    {
        public static readonly Dictionary<String, uint> msgClass;
        public static readonly Dictionary<UInt32, String> msgType;

        static MessageType()
        {
            msgClass = new Dictionary<string, uint>();
            msgClass.Add("SearchModule", 0x0001);
            msgClass.Add("GetPortNumber", 0x0002);
            msgClass.Add("GetProductModel", 0x0003);
            msgClass.Add("GetSerialNumber", 0x0004);
            msgClass.Add("GetHardVersion", 0x0005);
            msgClass.Add("GetSoftVersion", 0x0006);
            msgClass.Add("GetPowerLevel", 0x0007);
            msgClass.Add("GetFreqPoint", 0x0008);
            msgClass.Add("GetFreqChannel", 0x0009);
            msgClass.Add("FactoryReset", 0x000A);
            msgClass.Add("ReStart", 0x000B);
            msgClass.Add("StopRead", 0x000C);

            // Reverse map from code to class name, used to find the reply type for a received
            // code.
            msgType = new Dictionary<uint, string>();
            foreach (string type in msgClass.Keys)
            {
                msgType.Add(msgClass[type], type);
            }
        }
    }
}

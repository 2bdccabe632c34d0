/*
 * Holds two static lookup tables between LRP message class names and their command codes, filled
 * once by the static constructor before first use. BaseMessageNotification's constructor reads
 * msgClass with the short type name, so each key must match a class name exactly, case included.
 */
using System;
using System.Collections.Generic;

namespace ReaderAPI.Protocol.LRP
{
     public class MessageType
     {
         public static readonly Dictionary<String, uint> msgClass;
         public static readonly Dictionary<UInt32, String> msgType;
         static MessageType()
         {
             msgClass = new Dictionary<string, uint>();
             // Dictionary.Add throws on a repeated key, so each name may appear only once; an
             // exception in a static constructor makes the whole type unusable afterwards.
             msgClass.Add("ResetReader", 0x70);
             msgClass.Add("ComBaudrateConfig", 0x71);
             msgClass.Add("IPConfig", 0x5C);
             msgClass.Add("IPQuery", 0x5D);
             msgClass.Add("GpoConfig", 0x61);
             msgClass.Add("GpiQuery", 0x60);//0x60
             msgClass.Add("RfLinkProfileConfig", 0x69);
             msgClass.Add("RfLinkProfileQuery", 0x6A);
             msgClass.Add("GroupConfig", 0x6C);
             msgClass.Add("GroupQuery", 0x6D);
             msgClass.Add("ReaderAddressConfig", 0x73);
             msgClass.Add("WorkAntennaConfig", 0x74);
             msgClass.Add("WorkAntennaQuery", 0x75);
             msgClass.Add("PowerConfig", 0x76);
             msgClass.Add("PowerQuery", 0x77);
             msgClass.Add("PowerQuery8Ant", 0x97);
             msgClass.Add("FrequencyConfig", 0x78);
             msgClass.Add("FrequencyQuery", 0x79);
             msgClass.Add("ReadTag", 0x81);
             msgClass.Add("WriteTag", 0x82);
             msgClass.Add("LockTag", 0x83);
             msgClass.Add("KillTag", 0x84);
             msgClass.Add("EpcMatchConfig", 0x85);
             msgClass.Add("EpcMatchQuery", 0x86);
             msgClass.Add("RealTimeInventory", 0x89);
             // Some codes are wider than one byte, such as 0x8900 and 0x8904; they are stored as
             // uint like the rest.
             msgClass.Add("RxdRealTimeInventory", 0x8900);
             msgClass.Add("RxdRealTimeInventoryError", 0x8904);
             msgClass.Add("FastInventory", 0x8A);
             msgClass.Add("CustomizedSessionTargetInventory", 0x8B);
             msgClass.Add("FastTidConfig", 0x8C);
             msgClass.Add("FastTidSaveAndConfig", 0x8D);
             msgClass.Add("FastTidQuery", 0x8E);
             msgClass.Add("WriteTagBlock", 0x94);
             msgClass.Add("UpdateStartByNet", 0xF0);
             msgClass.Add("UpdateStartByCom", 0xF1);
             msgClass.Add("UpdateComData", 0xF2);
             msgClass.Add("UpdateGetCtrlBoardVer", 0xF3);

             msgType = new Dictionary<uint, string>();
             // Builds the reverse map from code to name; because Add is used, two names sharing
             // one code would throw, so codes must be unique too.
             foreach (string type in msgClass.Keys)
             {
                 msgType.Add(msgClass[type], type);
             }
         }
     }
}

/*
 * Holds a two-way lookup between message class names and their command codes. The static
 * constructor adds the entries to msgClass name by name, then walks it to build msgType, the
 * reverse map from code to name. Both maps are static readonly, so they are built once and shared.
 * readonly fixes only the field references; the dictionaries' contents can still be changed
 * through them.
 */
using System.Collections.Generic;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    public class MessageType
    {
        /// <summary>
        /// Static field initializers run before this body, so both dictionaries already exist when
        /// Add is called.
        /// </summary>
        static MessageType()
        {
            // These codes match the CMD bytes noted in the frame headers of the classes with the
            // same names, for example Gate_RxdIrTriggerState 0x5A, Gate_RxdBufData 0x60 and
            // ScanTID 0x81.
            msgClass.Add("Gate_PassingMessages", 0xA1);
            msgClass.Add("Gate_RxdTagData", 0xA3);
            msgClass.Add("Gate_CtrbRestart", 0xF0);
            msgClass.Add("Gate_CtrbUtcTimeConfig", 0xF1);
            msgClass.Add("Gate_CtrbUtcTimeQuery", 0xF2);
            msgClass.Add("Gate_CtrbLinkConfirm", 0xF3);
            msgClass.Add("Gate_CtrbMacConfig", 0xF4);
            msgClass.Add("Gate_CtrbMacQuery", 0xF5);
            msgClass.Add("Gate_CtrbIPConfig", 0xF6);
            msgClass.Add("Gate_CtrbIPQuery", 0xF7);
            msgClass.Add("Gate_CtrbDefaultParam", 0xF8);
            msgClass.Add("Gate_CtrbModuleTypeConfig", 0xF9);
            msgClass.Add("Gate_CtrbModuleTypeQuery", 0xFA);
            msgClass.Add("Gate_CtrbUpdataApp", 0xFB);
            msgClass.Add("Gate_CtrbComParamConfig", 0xFC);
            msgClass.Add("Gate_CtrbComParamQuery", 0xFD);
            msgClass.Add("Gate_CtrbVersionQuery", 0xFE);
            msgClass.Add("Gate_EasConfig", 0x50);
            msgClass.Add("Gate_EasQuery", 0x51);
            msgClass.Add("Gate_WorkReaderConfig", 0x52);
            msgClass.Add("Gate_WorkReaderQuery", 0x53);
            msgClass.Add("Gate_IrDelayConfig", 0x55);
            msgClass.Add("Gate_IrDelayQuery", 0x56);
            msgClass.Add("Gate_ManualInventory", 0x57);
            msgClass.Add("Gate_InventoryModeConfig", 0x58);
            msgClass.Add("Gate_InventoryModeQuery", 0x59);
            msgClass.Add("Gate_RxdIrTriggerState", 0x5A);
            msgClass.Add("Gate_RxdInOutResult", 0x5B);
            msgClass.Add("Gate_PeopleCountConfig", 0x5C);
            msgClass.Add("Gate_PeopleCountQuery", 0x5D);
            msgClass.Add("Gate_BufModeConfig", 0x5E);
            msgClass.Add("Gate_BufModeQuery", 0x5F);
            msgClass.Add("Gate_RxdBufData", 0x60);
            msgClass.Add("Gate_ReaderClientConfig", 0x61);
            msgClass.Add("Gate_ReaderClientQuery", 0x62);
            msgClass.Add("Gate_GpoConfig", 0x63);
            msgClass.Add("Gate_GpiQuery", 0x64);
            msgClass.Add("Gate_GpiTriggerConfig", 0x65);
            msgClass.Add("Gate_GpiTriggerQuery", 0x66);
            msgClass.Add("Gate_RxdGpiTriggerState", 0x67);
            msgClass.Add("Gate_TriggerFrameConfig", 0x68);
            msgClass.Add("Gate_TriggerFrameQuery", 0x69);
            msgClass.Add("Gate_TriggerRxdDataState", 0x6A);
            msgClass.Add("ScanTID", 0x81);
            // Reader settings that the gate takes itself, with the codes of their LRP copies.
            msgClass.Add("ComBaudrateConfig", 0x71);
            msgClass.Add("ReaderAddressConfig", 0x73);
            foreach (string k in msgClass.Keys)
            {
                // Dictionary.Add throws on a duplicate key, so every code in msgClass must be
                // unique. Otherwise this loop throws during type initialization, and MessageType
                // becomes unusable through a TypeInitializationException.
                msgType.Add(msgClass[k], k);
            }
        }
        public static readonly Dictionary<string, uint> msgClass = new Dictionary<string, uint>();                
        /// <summary>
        /// Reverse of msgClass. Only the loop in the static constructor fills it.
        /// </summary>
        public static readonly Dictionary<uint, string> msgType = new Dictionary<uint, string>();
    }
}

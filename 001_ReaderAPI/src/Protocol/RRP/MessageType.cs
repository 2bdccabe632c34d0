/*
 * Builds two static lookup tables of reader message kinds the first time the type is used.
 * msgClass maps a message name to its MsgInfo, and msgType maps each request ID and each response
 * ID to that same MsgInfo, so a received ID byte can be resolved back to its message. The static
 * constructor fills msgClass first and then derives msgType from it. If the constructor completes,
 * msgType holds exactly twice as many entries as msgClass. In every entry shown, the response ID
 * is the request ID plus one.
 */
using System.Collections.Generic;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public class MessageType
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public MessageType()
        {
        }

        /// <summary>
        /// 消息类型静态全局变量，根据消息名称查找对应消息信息
        /// </summary>
        public static readonly Dictionary<string, MsgInfo> msgClass = new Dictionary<string, MsgInfo>();
        /// <summary>
        /// 消息类型静态全局变量，根据消息ID查找对应消息信息
        /// </summary>
        public static readonly Dictionary<byte, MsgInfo> msgType = new Dictionary<byte, MsgInfo>();

        /// <summary>
        /// 静态构造
        /// </summary>
        static MessageType()
        {
            // Dictionary.Add throws on a repeated key, so each name may appear only once. A
            // repeated name makes the static constructor fail, and the whole type becomes
            // unusable.
            msgClass.Add("MsgHardwareVersionQuery", new MsgInfo("MsgHardwareVersionQuery", 0x00, 0x01));
            msgClass.Add("MsgFirmwareVersionQuery", new MsgInfo("MsgFirmwareVersionQuery", 0x02, 0x03));

            msgClass.Add("MsgPowerConfig", new MsgInfo("MsgPowerConfig", 0x10, 0x11));
            msgClass.Add("MsgPowerQuery", new MsgInfo("MsgPowerQuery", 0x12, 0x13));
            msgClass.Add("MsgFreqConfig", new MsgInfo("MsgFreqConfig", 0x14, 0x15));
            msgClass.Add("MsgFreqQuery", new MsgInfo("MsgFreqQuery", 0x16, 0x17));
            msgClass.Add("MsgGen2ParamConfig", new MsgInfo("MsgGen2ParamConfig", 0x20, 0x21));
            msgClass.Add("MsgGen2ParamQuery", new MsgInfo("MsgGen2ParamQuery", 0x22, 0x23));
            msgClass.Add("MsgAntennaConfig", new MsgInfo("MsgAntennaConfig", 0x28, 0x29));
            msgClass.Add("MsgAntennaQuery", new MsgInfo("MsgAntennaQuery", 0x2A, 0x2B));
            msgClass.Add("MsgFreqAreaConfig", new MsgInfo("MsgFreqAreaConfig", 0x2C, 0x2D));
            msgClass.Add("MsgFreqAreaQuery", new MsgInfo("MsgFreqAreaQuery", 0x2E, 0x2F));
            msgClass.Add("MsgGpioConfig", new MsgInfo("MsgGpioConfig", 0x46, 0x47));
            msgClass.Add("MsgGpioQuery", new MsgInfo("MsgGpioQuery", 0x48, 0x49));
            msgClass.Add("MsgRfParamConfig", new MsgInfo("MsgRfParamConfig", 0x52, 0x53));
            msgClass.Add("MsgRfParamQuery", new MsgInfo("MsgRfParamQuery", 0x54, 0x55));
            msgClass.Add("MsgIpParamConfig", new MsgInfo("MsgIpParamConfig", 0x58, 0x59));
            msgClass.Add("MsgComParamConfig", new MsgInfo("MsgComParamConfig", 0x66, 0x67));
            msgClass.Add("MsgReaderReset", new MsgInfo("MsgReaderReset", 0x68, 0x69));
            msgClass.Add("MsgTagFilter", new MsgInfo("MsgTagFilter", 0x6E, 0x6F));
            msgClass.Add("MsgEpcTidInventoryConfig", new MsgInfo("MsgEpcTidInventoryConfig", 0x70, 0x71));
            msgClass.Add("MsgEpcTidInventoryQuery", new MsgInfo("MsgEpcTidInventoryQuery", 0x72, 0x73));

            // The order of the Add calls has no effect on lookups. MsgStop's pair 0x8C/0x8D is
            // listed here even though it follows the kill pair 0x8A/0x8B numerically.
            msgClass.Add("MsgStop", new MsgInfo("MsgStop", 0x8C, 0x8D));

            msgClass.Add("MsgTagInventory_Single", new MsgInfo("MsgTagInventory_Single", 0x80, 0x81));
            msgClass.Add("MsgTagInventory", new MsgInfo("MsgTagInventory", 0x82, 0x83));
            msgClass.Add("MsgReadTag", new MsgInfo("MsgReadTag", 0x84, 0x85));
            msgClass.Add("MsgWriteTag", new MsgInfo("MsgWriteTag", 0x86, 0x87));
            msgClass.Add("MsgLockTag", new MsgInfo("MsgLockTag", 0x88, 0x89));
            msgClass.Add("MsgKillTag", new MsgInfo("MsgKillTag", 0x8A, 0x8B));

            // This entry is resolved through msgType like the others, so 0xFE and 0xFF are
            // reserved for it.
            msgClass.Add("RXDErrMsg", new MsgInfo("RXDErrMsg", 0xFE, 0xFF));

            // Each request ID and each response ID becomes its own key in msgType, and Add throws
            // on duplicates. No two entries may therefore share any ID. For example, a new message
            // that used 0x81 as its request ID would clash with MsgTagInventory_Single's response
            // ID.
            foreach (string key in msgClass.Keys)
            {
                msgType.Add(msgClass[key].RequestID, msgClass[key]);
                msgType.Add(msgClass[key].ResponeseID, msgClass[key]);
            }
        }

        /// <summary>
        /// 消息类
        /// </summary>
        public class MsgInfo
        {
            /// <summary>
            /// 消息名称
            /// </summary>
            public string Name;
            /// <summary>
            /// 请求ID
            /// </summary>
            public byte RequestID;
            /// <summary>
            /// 响应通信ID
            /// </summary>
            public byte ResponeseID;

            /// <summary>
            /// 构造方法
            /// </summary>
            /// <param name="Name"></param>
            /// <param name="RequestID"></param>
            /// <param name="ResponeseID"></param>
            public MsgInfo(string Name, byte RequestID, byte ResponeseID)
            {
                this.Name = Name;
                this.RequestID = RequestID;
                this.ResponeseID = ResponeseID;
            }
        }
    }
}

using System;
using ReaderAPI.Core;
using ReaderAPI.EntityClass;
namespace ReaderAPI.Protocol.LRP
{
    //===================configuration start ==============================
    /// <summary>
    /// config the reader grouping size
    /// </summary>
    public partial class GroupConfig : ResultMessage
    {
        public GroupConfig(byte group)
        {
            msgBody = new byte[] { group };
        }
    }

    /// <summary>
    /// Query the reader grouping size
    /// </summary>
    public partial class GroupQuery : BaseMessage
    {
        /// <summary>
        /// Any reply counts as success: its one data byte is the group.
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get { return this.rxData == null ? MsgStatusCode.Timeout : MsgStatusCode.Success; }
            set { statusCode = value; }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);
                return receivedDataField == null ? null : new ReceivedInfo(receivedDataField);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff)
                : base(buff)
            {
            }

            public Byte Group
            {
                get { return this.buff[0]; }
            }
        }
    }

    //===================configuration end ================================

    //===================card operation start ==============================
    /// <summary>
    /// Read tag. Body: bank, word pointer (2 bytes), word count, access password (4 bytes), then
    /// the select parameter if any. Each tag read answers with its own frame: tag count (2
    /// bytes), bank, PC (2 bytes), EPC, data length, data, antenna (from 0); a frame with one
    /// data byte is an error code.
    /// </summary>
    public partial class ReadTag : BaseMessage
    {
        internal ReadTagParameter readParam;
        private ReceivedInfo received;
        private byte[] receivedFrom;

        public ReadTag()
        {
        }

        public ReadTag(ReadTagParameter param)
        {
            readParam = param;
            byte[] select = param.SelectTagParameter ?? new byte[0];
            msgBody = new byte[8 + select.Length];
            msgBody[0] = (byte)param.MemoryBank;
            msgBody[1] = (byte)(param.MemoryBankPtr >> 8);
            msgBody[2] = (byte)param.MemoryBankPtr;
            msgBody[3] = param.MemoryBankLen;
            if (param.AccessPassword != null)
            {
                Array.Copy(param.AccessPassword, 0, msgBody, 4, Math.Min(4, param.AccessPassword.Length));
            }
            Array.Copy(select, 0, msgBody, 8, select.Length);
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (this.rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }
                statusCode = this.ReceivedMessage == null || this.ReceivedMessage.TagData == null ? MsgStatusCode.Failed : MsgStatusCode.Success;
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// The same instance while the reply stays the same, so SetTagData sticks.
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);
                if (receivedDataField == null)
                {
                    return null;
                }
                if (received == null || receivedFrom != this.rxData)
                {
                    received = new ReceivedInfo(receivedDataField);
                    receivedFrom = this.rxData;
                }
                return received;
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            private RxdTagData tagData;

            public ReceivedInfo(Byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// How many tags answer the read; an error frame counts as the one answer.
            /// </summary>
            public int TagCount
            {
                get { return this.buff.Length == 1 ? 1 : (this.buff[0] << 8) + this.buff[1]; }
            }

            /// <summary>
            /// The tag this frame reports, with antennas counted from 1; null for an error frame.
            /// </summary>
            public RxdTagData TagData
            {
                get
                {
                    if (tagData == null && this.buff.Length > 1)
                    {
                        int epcLength = (this.buff[3] >> 3) * 2;
                        byte[] epc = new byte[epcLength];
                        Array.Copy(this.buff, 5, epc, 0, epcLength);
                        byte[] data = new byte[this.buff[5 + epcLength]];
                        Array.Copy(this.buff, 6 + epcLength, data, 0, data.Length);
                        tagData = new RxdTagData();
                        tagData.EPC = epc;
                        tagData.Antenna = (byte)(this.buff[this.buff.Length - 1] + 1);
                        if (this.buff[2] == (byte)MemoryBank.TIDMemory)
                        {
                            tagData.TID = data;
                        }
                        else if (this.buff[2] == (byte)MemoryBank.UserMemory)
                        {
                            tagData.UserData = data;
                        }
                    }
                    return tagData;
                }
            }

            public void SetTagData(RxdTagData tag)
            {
                tagData = tag;
            }
        }
    }

    /// <summary>
    /// write tag
    /// </summary>
    public partial class WriteTag : BaseMessageNotification
    {
    }

    /// <summary>
    /// lock tag
    /// </summary>
    public partial class LockTag : ResultMessage
    {
        /// <summary>
        /// Body: access password (4 bytes), memory, lock type, then the select parameter if any.
        /// </summary>
        public LockTag(LockTagParameter param)
        {
            msgBody = withPassword(param.AccessPassword, new byte[] { (byte)param.LockMemory, (byte)param.LockType }, param.SelectTagParameter);
        }

        /// <summary>
        /// A 4-byte password (zeros when null), then each part that is not null.
        /// </summary>
        internal static byte[] withPassword(byte[] password, params byte[][] parts)
        {
            System.Collections.Generic.List<byte> body = new System.Collections.Generic.List<byte>(new byte[4]);
            if (password != null)
            {
                for (int i = 0; i < Math.Min(4, password.Length); i++)
                {
                    body[i] = password[i];
                }
            }
            foreach (byte[] part in parts)
            {
                if (part != null)
                {
                    body.AddRange(part);
                }
            }
            return body.ToArray();
        }
    }

    /// <summary>
    /// kill tag
    /// </summary>
    public partial class KillTag : ResultMessage
    {
        /// <summary>
        /// Body: kill password (4 bytes), then the select parameter if any.
        /// </summary>
        public KillTag(KillTagParameter param)
        {
            msgBody = LockTag.withPassword(param.KillPassword, param.SelectTagParameter);
        }
    }

    /// <summary>
    /// config the selected epc matching parameter
    /// </summary>
    public partial class EpcMatchConfig : ResultMessage
    {
        /// <summary>
        /// Body: mode (0 sets the match, 1 clears it), EPC length, EPC.
        /// </summary>
        public EpcMatchConfig(byte mode, byte[] epc)
        {
            msgBody = new byte[2 + epc.Length];
            msgBody[0] = mode;
            msgBody[1] = (byte)epc.Length;
            Array.Copy(epc, 0, msgBody, 2, epc.Length);
        }
    }

    /// <summary>
    /// query the selected epc matching condition
    /// </summary>
    public partial class EpcMatchQuery : BaseMessageNotification
    {
    }
    //===================card operation end ================================

    //===================inventory start ==============================
    /// <summary>
    /// fast inventory start inventory
    /// </summary>
    public partial class FastInventory : BaseMessage
    {
        public FastInventory()
        {
        }

        /// <summary>
        /// Body: antenna mask (bit 0 is antenna 0), session, target, repeat. The reader answers
        /// with a frame per tag read, as CustomizedSessionTargetInventory's, then a 6-byte end
        /// frame: total reads (2 bytes), read time in ms (4 bytes).
        /// </summary>
        public FastInventory(byte antennaMask, GateInventoryModeParameter param)
        {
            msgBody = new byte[] { antennaMask, param.Session, param.Target, param.Repeat };
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);
                return receivedDataField == null ? null : new ReceivedInfo(receivedDataField);
            }
        }

        public class ReceivedInfo : CustomizedSessionTargetInventory.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// The read time of the end frame; 0 for a tag frame.
            /// </summary>
            public int ReadTime
            {
                get { return this.buff.Length == 6 ? Util.BytesToInt32(this.buff, 2) : 0; }
            }
        }
    }
    

    //===================inventory end ================================

    //===================fast tid start ==============================
    /// <summary>
    /// config parameters in fast tid mode,C_SINGAL-singel tag,C_MUTIL2.mutil tag
    /// </summary>
    public partial class FastTidConfig : BaseMessageNotification
    {
    }
    /// <summary>
    /// saving the fasttid and session target and config them
    /// </summary>
    public partial class FastTidSaveAndConfig : BaseMessageNotification
    {
    }
    /// <summary>
    /// query reader for fast tid parameters
    /// </summary>
    public partial class FastTidQuery : BaseMessageNotification
    {
    }
    //===================fast tid end ================================

    //===================tag operation cont'd start ==============================
    /// <summary>
    /// write tag block command
    /// </summary>
    public partial class WriteTagBlock : ResultMessage
    {
        /// <summary>
        /// Body: access password (4 bytes), bank, word pointer (2 bytes), word count, the data
        /// padded to whole words, then the select parameter if any. In the EPC bank the pointer
        /// counts from the EPC, which is written with its new PC one word before it.
        /// </summary>
        public WriteTagBlock(WriteTagParameter param)
        {
            int pointer = param.MemoryBankPtr;
            int offset = 0;
            if (param.MemoryBank == MemoryBank.EPCMemory)
            {
                pointer += 1;
                offset = 2;
            }
            byte[] data = new byte[offset + (param.WriteData.Length + 1) / 2 * 2];
            Array.Copy(param.WriteData, 0, data, offset, param.WriteData.Length);
            if (offset > 0)
            {
                data[0] = (byte)((data.Length - offset) / 2 << 3);
            }
            byte[] address = { (byte)param.MemoryBank, (byte)(pointer >> 8), (byte)pointer, (byte)(data.Length / 2) };
            msgBody = LockTag.withPassword(param.AccessPassword, address, data, param.SelectTagParameter);
        }
    }
    //===================tag operation cont'd end ================================

    //===================device firmware upgrade start ==============================
    /// <summary>
    /// the start upgrade command over ethernet
    /// </summary>
    public partial class UpdateStartByNet : BaseMessageNotification 
    {
    }

    /// <summary>
    /// receive data from reader by serial port
    /// 
    /// </summary>
    public partial class UpdateStartByCom : BaseMessageNotification
    {
    }
    
    /// <summary>
    /// begin transfer application code file
    /// </summary>
    public partial class UpdateComData : BaseMessageNotification 
    {
    }
    /// <summary>
    /// transfer of application code files completed
    /// </summary>
    public partial class UpdateGetCtrlBoardVer : BaseMessageNotification
    {
    }
    //===================device firmware upgrade end ================================

}

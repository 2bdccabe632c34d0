using System;
using System.Collections.Generic;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// 盘点标签. Body: the antenna mask's bits 0-7 (bit 0 for antenna 1), 1 to read until MsgStop
    /// or 0 for one round, then the blocks that are set, each a tag byte, a 2-byte length and the
    /// data: 01 the select parameter, 02 the TID parameter, 03 the user data parameter; last, with
    /// the extended form, 04 and bits 8-23 of the mask (2 bytes). The reply is the result; the
    /// tags come as MsgRxdTagData.
    /// </summary>
    public class MsgTagInventory : ResultMessage
    {
        public MsgTagInventory()
        {
        }

        public MsgTagInventory(EntityClass.ScanTagParameter param)
            : this(param, null)
        {
        }

        public MsgTagInventory(EntityClass.ScanTagParameter param, ushort exAnts)
            : this(param, (ushort?)exAnts)
        {
        }

        private MsgTagInventory(EntityClass.ScanTagParameter param, ushort? exAnts)
        {
            List<byte> body = new List<byte>() { (byte)param.Antenna, (byte)(param.IsLoop ? 1 : 0) };
            AddBlock(body, 0x01, param.SelectTagParameter);
            AddBlock(body, 0x02, param.TidParameter);
            AddBlock(body, 0x03, param.UserDataParameter);
            if (exAnts != null)
            {
                body.Add(0x04);
                body.Add((byte)(exAnts >> 8));
                body.Add((byte)(exAnts & 0xFF));
            }
            msgBody = body.ToArray();
        }
    }

    /// <summary>
    /// 标签数据上报. Body: the EPC's length (2 bytes), the EPC, the PC (2 bytes), the antenna (from
    /// 1), the RSSI in 0.1 dBm (2 bytes, signed), a flag (0 when the asked banks were read), then
    /// the banks read, each a tag byte, a 2-byte length and the data: 03 the TID, 04 the user
    /// data.
    /// </summary>
    public class MsgRxdTagData : BaseMessage
    {
        public new ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            private int epcLength
            {
                get { return buff.Length >= 2 ? (buff[0] << 8) + buff[1] : 0; }
            }

            /// <summary>
            /// Where the antenna is: after the EPC and the PC.
            /// </summary>
            private int antennaIndex
            {
                get { return 2 + epcLength + 2; }
            }

            public byte[] EPC
            {
                get { return part(2, epcLength); }
            }

            public byte Antenna
            {
                get { return buff.Length > antennaIndex ? buff[antennaIndex] : (byte)0; }
            }

            public double RSSI
            {
                get { return buff.Length > antennaIndex + 2 ? (short)((buff[antennaIndex + 1] << 8) + buff[antennaIndex + 2]) / 10.0 : 0; }
            }

            public byte[] TID
            {
                get { return block(0x03); }
            }

            public byte[] UserData
            {
                get { return block(0x04); }
            }

            private byte[] part(int index, int length)
            {
                if (index + length > buff.Length)
                {
                    return null;
                }
                byte[] ret = new byte[length];
                Array.Copy(buff, index, ret, 0, length);
                return ret;
            }

            private byte[] block(byte tag)
            {
                for (int i = antennaIndex + 4; i + 3 <= buff.Length; i += 3 + (buff[i + 1] << 8) + buff[i + 2])
                {
                    if (buff[i] == tag)
                    {
                        return part(i + 3, (buff[i + 1] << 8) + buff[i + 2]);
                    }
                }
                return null;
            }
        }
    }

    /// <summary>
    /// 写标签. Body: the antenna mask's bits 0-7, the bank, the word pointer (2 bytes) and the
    /// data's length in bytes (2 bytes), then the data. For the EPC bank the write starts one
    /// word later, at the PC, and the data is led by a PC that holds the EPC's word count. Then
    /// the blocks: 01 the select parameter (2-byte length and data), 02 the access password (4
    /// bytes), 03 the block write parameter (1 byte), and with the extended form 04 and bits 8-23
    /// of the mask (2 bytes). The reply is the result, a flag and the word address where the
    /// write failed.
    /// </summary>
    public class MsgWriteTag : BaseMessage
    {
        public MsgWriteTag()
        {
        }

        public MsgWriteTag(EntityClass.WriteTagParameter param)
            : this(param, null)
        {
        }

        public MsgWriteTag(EntityClass.WriteTagParameter param, ushort exAnts)
            : this(param, (ushort?)exAnts)
        {
        }

        private MsgWriteTag(EntityClass.WriteTagParameter param, ushort? exAnts)
        {
            byte[] data = param.WriteData ?? new byte[0];
            int ptr = param.MemoryBankPtr;
            if (param.MemoryBank == EntityClass.MemoryBank.EPCMemory)
            {
                ptr++;
                byte[] withPc = new byte[data.Length + 2];
                withPc[0] = (byte)((data.Length / 2) << 3);
                Array.Copy(data, 0, withPc, 2, data.Length);
                data = withPc;
            }
            List<byte> body = new List<byte>() { (byte)param.Antenna, (byte)param.MemoryBank, (byte)(ptr >> 8), (byte)(ptr & 0xFF), (byte)(data.Length >> 8), (byte)(data.Length & 0xFF) };
            body.AddRange(data);
            ResultMessage.AddBlock(body, 0x01, param.SelectTagParameter);
            if (param.AccessPassword != null)
            {
                byte[] password = new byte[4];
                Array.Copy(param.AccessPassword, password, Math.Min(4, param.AccessPassword.Length));
                body.Add(0x02);
                body.AddRange(password);
            }
            body.Add(0x03);
            body.Add(param.BlockWriteParameter);
            if (exAnts != null)
            {
                body.Add(0x04);
                body.Add((byte)(exAnts >> 8));
                body.Add((byte)(exAnts & 0xFF));
            }
            msgBody = body.ToArray();
        }

        /// <summary>
        /// 返回的状态码, MsgStatusCode.Success表示成功
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) // 没收到响应消息
                {
                    return MsgStatusCode.Timeout;
                }
                statusCode = ReceivedMessage.WriteResult == 0 ? MsgStatusCode.Success : MsgStatusCode.Failed;
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }

        public new ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 写标签结果: 0x00 成功
            /// </summary>
            public byte WriteResult
            {
                get { return buff.Length >= 1 ? buff[0] : (byte)0; }
            }

            /// <summary>
            /// 错误地址, when the flag after the result is 1.
            /// </summary>
            public ushort WriteFailedAddress
            {
                get { return buff.Length >= 4 && buff[1] == 1 ? (ushort)((buff[2] << 8) + buff[3]) : (ushort)0; }
            }
        }
    }
}

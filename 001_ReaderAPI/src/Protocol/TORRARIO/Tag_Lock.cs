/*
 * Builds the lock-tag command: antenna, memory to lock and lock type, then optional blocks, each
 * led by a tag byte. Tag 0x01 carries select data with a two-byte big-endian length, 0x02 the
 * access password, and 0x03, in the overload that takes exAnts, those two bytes. Null blocks are
 * left out entirely. The reply is read through MsgWriteTag's ReceivedInfo, so StatusCode checks
 * its WriteResult, the first reply byte, and reports Timeout when rxData is null.
 */
using System;

namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// 锁标签
    /// </summary>
    public class MsgLockTag : BaseMessage
    {
        /// <summary>
        /// 锁标签
        /// </summary>
        public MsgLockTag()
        {
        }
        /// <summary>
        /// 锁标签
        /// </summary>
        /// <param name="param"></param>
        public MsgLockTag(LockTagParameter param)
        {
            // The three fixed bytes: antenna, lock memory and lock type.
            int length = 3;
            if (param.SelectTagParameter != null)
            {
                length += 3 + param.SelectTagParameter.Length;
            }
            if (param.AccessPassword != null)
            {
                // A tag byte plus four password bytes. The copy below uses the array's own length,
                // so this assumes a four-byte password.
                length += 5;
            }
            int offset = 0;
            msgBody = new byte[length];
            // Example: antenna 1 with 8 select bytes and a password gives 3 + 11 + 5 = 19 bytes.
            msgBody[0] = param.Antenna;
            msgBody[1] = (byte)param.LockMemory;
            msgBody[2] = (byte)param.LockType;
            offset = 3;
            if (param.SelectTagParameter != null)
            {
                msgBody[offset] = 0x01;
                offset++;
                // Big-endian length of the select data: 8 bytes give 00 08.
                msgBody[offset] = (byte)((param.SelectTagParameter.Length >> 8) & 0xFF);
                offset++;
                msgBody[offset] = (byte)(param.SelectTagParameter.Length & 0xFF);
                offset++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, offset, param.SelectTagParameter.Length);
                offset += param.SelectTagParameter.Length;
            }
            if (param.AccessPassword != null)
            {
                // The password block follows the select block when both are present; with no
                // select data it starts at offset 3.
                msgBody[offset] = 0x02;
                offset++;
                Array.Copy(param.AccessPassword, 0, msgBody, offset, param.AccessPassword.Length);
                offset += param.AccessPassword.Length;
            }
        }
        /// <summary>
        /// 锁标签
        /// </summary>
        /// <param name="param"></param>
        public MsgLockTag(LockTagParameter param,ushort exAnts)
        {
            // Three bytes more than the other overload, for the trailing 0x03 tag and exAnts; the
            // 19-byte example above becomes 22.
            int length = 3+3;
            if (param.SelectTagParameter != null)
            {
                length += 3 + param.SelectTagParameter.Length;
            }
            if (param.AccessPassword != null)
            {
                length += 5;
            }
            int offset = 0;
            msgBody = new byte[length];
            msgBody[0] = param.Antenna;
            msgBody[1] = (byte)param.LockMemory;
            msgBody[2] = (byte)param.LockType;
            offset = 3;
            if (param.SelectTagParameter != null)
            {
                msgBody[offset] = 0x01;
                offset++;
                msgBody[offset] = (byte)((param.SelectTagParameter.Length >> 8) & 0xFF);
                offset++;
                msgBody[offset] = (byte)(param.SelectTagParameter.Length & 0xFF);
                offset++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, offset, param.SelectTagParameter.Length);
                offset += param.SelectTagParameter.Length;
            }
            if (param.AccessPassword != null)
            {
                msgBody[offset] = 0x02;
                offset++;
                Array.Copy(param.AccessPassword, 0, msgBody, offset, param.AccessPassword.Length);
                offset += param.AccessPassword.Length;
            }

            // The antenna block always comes last. Example: exAnts 0x0001 adds 03 00 01.
            msgBody[offset++] = 0x03;
            msgBody[offset++] = (byte)((exAnts >> 8) & 0xFF);
            msgBody[offset] = (byte)(exAnts & 0xFF);
        }
        /// <summary>
        /// 错误类型
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }
                // WriteResult is the first reply byte; an empty reply reads as 0 and counts as
                // success.
                if (ReceivedMessage.WriteResult == 0x00)
                {
                    statusCode = MsgStatusCode.Success;
                }
                else
                {
                    statusCode = MsgStatusCode.Failed;
                }
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }
        /// <summary>
        /// 接收到的信息
        /// </summary>
        public MsgWriteTag.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                // Wraps the body in MsgWriteTag.ReceivedInfo, which also exposes
                // WriteFailedAddress.
                return new MsgWriteTag.ReceivedInfo(msgBody);
            }
        }
        /// <summary>
        /// 接收数据详情
        /// </summary>
        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// 接收数据详情
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            /// <summary>
            /// 锁标签结果
            /// </summary>
            public byte LockResult
            {
                get
                {
                    byte result = 0;
                    // An empty buffer yields 0.
                    if (buff.Length >= 1)
                    {
                        result = buff[0];
                    }
                    return result;
                }
            }
        }
    }
    /// <summary>
    /// 锁标签参数
    /// </summary>
    public class LockTagParameter
    {
        /// <summary>
        /// 天线
        /// </summary>
        public byte Antenna = 1;
        /// <summary>
        /// 锁的存储器
        /// </summary>
        public LockMemory LockMemory;
        /// <summary>
        /// 锁操作类型
        /// </summary>
        public LockType LockType;
        /// <summary>
        /// 选标签参数
        /// </summary>
        public byte[] SelectTagParameter;
        /// <summary>
        /// 访问密码
        /// </summary>
        public byte[] AccessPassword;
    }
}

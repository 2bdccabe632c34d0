/*
 * Builds the request that locks or unlocks one memory area of a tag. The body is a four-byte
 * access password, the five-byte filter header with optional filter data, and a three-byte lock
 * payload. The payload is a 20-bit value computed from LockTagParameter's LockMemory and LockType:
 * it selects one area and sets that area's two action bits. The reply is read through
 * ReceivedInfo, and StatusCode maps it to Timeout, Success or Failed.
 */
using System;
using ReaderAPI.EntityClass;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// 锁标签
    /// </summary>
    public class MsgLockTag : BaseMessage
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="param">锁定参数</param>
        public MsgLockTag(LockTagParameter param)
        {
            // The 12 fixed bytes are 4 for the password, 5 for the filter header and 3 for the
            // lock payload. Filter data is added on top, so an 8-byte filter gives 20 bytes.
            int totalLen = 12;
            if (param.TagFilterParame != null && param.TagFilterParame.FilterData != null)
            {
                totalLen += param.TagFilterParame.FilterData.Length;
            }

            int offset = 0;
            msgBody = new byte[totalLen];
            // No password leaves the four bytes zero, the default password.
            if (param.AccessPassword != null)
            {
                Array.Copy(param.AccessPassword, 0, msgBody, offset, param.AccessPassword.Length);//访问密码
            }
            // The offset always moves four bytes, whatever the password's length, so the filter
            // header always starts at byte 4.
            offset += 4;

            if (param.TagFilterParame != null)
            {
                msgBody[offset++] = (byte)param.TagFilterParame.MB;
                // The pointer and length go high byte first, e.g. Ptr 0x0010 becomes 0x00, 0x10.
                msgBody[offset++] = (byte)(param.TagFilterParame.Ptr >> 8);
                msgBody[offset++] = (byte)(param.TagFilterParame.Ptr & 0x00FF);
                msgBody[offset++] = (byte)(param.TagFilterParame.Length >> 8);
                msgBody[offset++] = (byte)(param.TagFilterParame.Length & 0x00FF);
                if (param.TagFilterParame.FilterData != null)
                {
                    Array.Copy(param.TagFilterParame.FilterData, 0, msgBody, offset, param.TagFilterParame.FilterData.Length);
                    offset += param.TagFilterParame.FilterData.Length;
                }
            }
            else
            {
                // Without a filter, the header stays zero-filled, and the lock payload still lands
                // in the last three bytes.
                offset += 5;
            }

            int lockMask = 0;//20位：高10位为掩码，低10位为操作
            byte privilege = 0;

            // The privilege is two bits wide. A LockType not listed here leaves it 0, which
            // encodes the same as UnLock.
            switch (param.LockType)
            {
                case LockType.UnLock:
                    privilege = 0;//0b00
                    break;
                case LockType.Lock:
                    privilege = 0x02;//0b10
                    break;
                case LockType.PermanentUnLock:
                    privilege = 0x01;//0b01
                    break;
                case LockType.PermanentLock:
                    privilege = 0x03;//0b11
                    break;
            }

            // Each area owns two mask bits, and its two action bits sit exactly ten positions
            // lower. Example: EPC with Lock gives 0x0C000 + (0x02 << 4) = 0x0C020, so mask bits
            // 14–15 and action bits 4–5 are set. A LockMemory not listed here leaves lockMask at
            // 0, and then no area is selected.
            switch (param.LockMemory)
            {
                case LockMemory.KillPassword:
                    lockMask += 0xC0000;//0b1100 0000 0000 0000 0000
                    lockMask += (privilege << 8);
                    break;
                case LockMemory.AccessPassword:
                    lockMask += 0x30000;//0b0011 0000 0000 0000 0000
                    lockMask += (privilege << 6);
                    break;
                case LockMemory.EPC:
                    lockMask += 0x0C000;//0b0000 1100 0000 0000 0000
                    lockMask += (privilege << 4);
                    break;
                case LockMemory.TID:
                    lockMask += 0x03000;//0b0000 0011 0000 0000 0000
                    lockMask += (privilege << 2);
                    break;
                case LockMemory.User:
                    lockMask += 0x00C00;//0b0000 0000 1100 0000 0000
                    lockMask += privilege;
                    break;
            }

            // The 20-bit value is sent high byte first in the body's final three bytes. For
            // example, 0x0C020 becomes 0x00, 0xC0, 0x20.
            msgBody[offset++] = (byte)((lockMask >> 16) & 0xFF);
            msgBody[offset++] = (byte)((lockMask >> 8) & 0xFF);
            msgBody[offset++] = (byte)(lockMask & 0xFF);
        }

        /// <summary>
        /// 返回状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // No reply gives Timeout. Otherwise the first reply byte decides between Success
                // and Failed, and the outcome is stored in statusCode.
                if (rxData == null) { return MsgStatusCode.Timeout; }

                if (ReceivedMessage.Result)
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
        /// 读写器返回结果
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) { return null; }
                return new ReceivedInfo(msgBody);
            }
        }

        /// <summary>
        /// 返回结果类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造方法
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 锁定结果：1：成功；0：失败；
            /// </summary>
            public bool Result
            {
                get
                {
                    bool ret = false;
                    if (buff.Length >= (0 + 1))
                    {
                        ret = ((buff[0] == 1) ? true : false);
                    }
                    return ret;
                }
            }

            /// <summary>
            /// 错误码
            /// </summary>
            public byte Errflag
            {
                get
                {
                    byte ret = 0;
                    // The error code is the second reply byte. A shorter reply yields 0.
                    if (buff.Length >= (0 + 2))
                    {
                        ret = buff[1];
                    }
                    return ret;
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
        /// 锁定区
        /// </summary>
        public LockMemory LockMemory;

        /// <summary>
        /// 锁定方式
        /// </summary>
        public LockType LockType;

        /// <summary>
        /// 数据过滤区
        /// </summary>
        public TagFilterParameter TagFilterParame;

        /// <summary>
        /// 访问密码
        /// </summary>
        public byte[] AccessPassword;
    }
}

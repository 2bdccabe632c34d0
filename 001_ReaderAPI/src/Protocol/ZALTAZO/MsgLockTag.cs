/*
 * Builds lock-tag request bodies from a LockTagParameter. The body holds antenna, memory bank and
 * lock type bytes, then optional select, access password and extra-antenna blocks tagged 1, 2 and
 * 3 in that order. StatusCode and ReceivedMessage parse the response with MsgWriteTag.ReceivedInfo
 * and count WriteResult 0 as Success. The nested ReceivedInfo declared here offers LockResult over
 * the same first byte.
 */
using System;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// ////锁定标签
    /// </summary>
    public class MsgLockTag : BaseMessage
    {
        /// <summary>
        /// 锁定标签构造函数
        /// </summary>
        public MsgLockTag()
            : base()
        {
        }

        /// <summary>
        /// 锁定标签消息体
        /// </summary>
        /// <param name="param">锁定参数类</param>
        public MsgLockTag(LockTagParameter param)
            : base()
        {
            int bodyLen = 3; // 天线号(1)+内存库(1)+锁定类型(1)
            // 计算选择参数长度
            if (param.SelectTagParameter != null)
            {
                // A select block costs a tag byte, two length bytes and the data.
                bodyLen += 3 + param.SelectTagParameter.Length;
            }
            // 计算访问密码长度
            if (param.AccessPassword != null)
            {
                // The password block is sized as a tag byte plus four bytes, so AccessPassword is
                // expected to hold at most four bytes.
                bodyLen += 5;
            }
            // 填充消息体
            int pos = 0;
            msgBody = new byte[bodyLen];
            msgBody[0] = param.Antenna;
            // Each enum is narrowed to a single byte.
            msgBody[1] = (byte)param.LockMemory;
            msgBody[2] = (byte)param.LockType;
            // Optional blocks start at offset 3, select first and then password, so they always
            // appear in this fixed order.
            pos = 3;
            if (param.SelectTagParameter != null)
            {
                msgBody[pos] = 1;
                pos++;
                msgBody[pos] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff);
                pos++;
                msgBody[pos] = (byte)(param.SelectTagParameter.Length & 0xff);
                pos++;
                System.Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
                pos += param.SelectTagParameter.Length;
            }

            if (param.AccessPassword != null)
            {
                // Tag 2 marks the password. Unlike the select block it carries no length field;
                // its size comes from the four bytes reserved in bodyLen.
                msgBody[pos] = 2;
                pos++;
                System.Array.Copy(param.AccessPassword, 0, msgBody, pos, param.AccessPassword.Length);
                pos += param.AccessPassword.Length;
            }
        }

        /// <summary>
        /// 锁定标签消息体
        /// </summary>
        /// <param name="param">锁定参数</param>
        /// <param name="exAnts">额外天线</param>
        public MsgLockTag(LockTagParameter param, ushort exAnts)
            : base()
        {
            int bodyLen = 6; // 天线号(1)+内存库(1)+锁定类型(1) + 额外标志(1)+ 额外天线(2)
            // 计算选择参数长度
            if (param.SelectTagParameter != null)
            {
                // Example: an 8-byte select parameter and a password give 6 + 11 + 5 = 22 bytes.
                bodyLen += 3 + param.SelectTagParameter.Length;
            }
            // 计算访问密码长度
            if (param.AccessPassword != null)
            {
                bodyLen += 5;
            }
            // 填充消息体
            int pos = 0;
            msgBody = new byte[bodyLen];
            msgBody[0] = param.Antenna;
            msgBody[1] = (byte)param.LockMemory;
            msgBody[2] = (byte)param.LockType;
            pos = 3;
            if (param.SelectTagParameter != null)
            {
                msgBody[pos] = 1;
                pos++;
                msgBody[pos] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff);
                pos++;
                msgBody[pos] = (byte)(param.SelectTagParameter.Length & 0xff);
                pos++;
                System.Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
                pos += param.SelectTagParameter.Length;
            }

            if (param.AccessPassword != null)
            {
                msgBody[pos] = 2;
                pos++;
                System.Array.Copy(param.AccessPassword, 0, msgBody, pos, param.AccessPassword.Length);
                pos += param.AccessPassword.Length;
            }

            // The extra-antenna block uses tag 3, after the password block's tag 2. It is always
            // appended last, with the high byte of exAnts first.
            msgBody[pos++] = 3;
            msgBody[pos++] = (byte)((exAnts >> 8) & 0xff);
            msgBody[pos] = (byte)(exAnts & 0xff);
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
                // Success needs WriteResult 0 from the MsgWriteTag parse; any other value gives
                // Failed.
                if (ReceivedMessage.WriteResult == 0)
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
        /// 解析后的响应消息体, 若为空则表示无响应消息体或指令执行失败
        /// </summary>
        public MsgWriteTag.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                // Returns MsgWriteTag.ReceivedInfo, not this class's nested ReceivedInfo, so
                // LockResult is reached only by constructing the nested class directly.
                return new MsgWriteTag.ReceivedInfo(msgBody);
            }
        }

        /// <summary>
        /// 已接收的消息信息类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 解析
            /// </summary>
            /// <param name="buff">要解析的字节数组</param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 写标签结果
            /// ====================
            /// 01H:命令成功
            /// 09H:标签功能有错误
            /// 0AH:读写器功能有错误
            /// </summary>
            public byte LockResult
            {
                get
                {
                    byte ret = 0;
                    if (buff.Length >= 1)
                    {
                        // The first byte of the body, or 0 for an empty buffer.
                        ret = buff[0];
                    }
                    return ret;
                }
            }
        }
    }

    /// <summary>
    /// 锁定参数类
    /// </summary>
    public class LockTagParameter
    {
        /// <summary>
        /// 内存库
        /// </summary>
        public LockMemory LockMemory;
        /// <summary>
        /// 锁定类型
        /// </summary>
        public LockType  LockType;
        /// <summary>
        /// 选择参数
        /// </summary>
        public byte[] SelectTagParameter;
        /// <summary>
        /// 访问密码
        /// </summary>
        public byte[] AccessPassword;
        /// <summary>
        /// 天线号
        /// </summary>
        public byte Antenna = 1;
    }
}

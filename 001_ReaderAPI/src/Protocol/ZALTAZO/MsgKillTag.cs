/*
 * Builds kill-tag request bodies from a KillTagParameter and reports the kill outcome. The body
 * starts with the antenna number and four password bytes. A select block tagged 1 may follow, and
 * the two-argument constructor also appends an extra-antenna block tagged 2. StatusCode reads
 * KillResult from the first byte of the parsed body and treats 0 as Success.
 */
using System;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// /销毁标签
    /// </summary>
    public class MsgKillTag : BaseMessage
    {
        /// <summary>
        /// 销毁标签构造函数
        /// </summary>
        public MsgKillTag()
            : base()
        {

        }

        /// <summary>
        /// 销毁标签消息体
        /// </summary>
        /// <param name="param">要销毁的参数类</param>
        public MsgKillTag(KillTagParameter param)
            : base()
        {
            // Five fixed bytes: one antenna byte and four password bytes. A select block adds a
            // tag byte, a two-byte length and the data, so a 6-byte select parameter makes the
            // body 14 bytes.
            int bodyLen = 5;
            // 计算选择参数长度
            if (param.SelectTagParameter != null)
            {
                bodyLen += 3 + param.SelectTagParameter.Length;
            }

            // 填充消息体
            int pos = 0;
            msgBody = new byte[bodyLen];
            msgBody[0] = param.Antenna;
            // KillPassword is expected to hold at most four bytes, since bodyLen reserves only
            // offsets 1-4 for it.
            System.Array.Copy(param.KillPassword, 0, msgBody, 1, param.KillPassword.Length);
            // Position 5 is fixed whatever the password length, so the optional blocks always
            // start after the reserved four bytes.
            pos = 5;
            if (param.SelectTagParameter != null)
            {
                msgBody[pos] = 1;
                pos++;
                // The length is written as two bytes, high byte first, so only its low 16 bits are
                // kept; a length of 300 becomes 01 2C.
                msgBody[pos] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff);
                pos++;
                msgBody[pos] = (byte)(param.SelectTagParameter.Length & 0xff);
                pos++;
                System.Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
                pos += param.SelectTagParameter.Length;
            }
        }

        /// <summary>
        /// 销毁标签消息体
        /// </summary>
        /// <param name="param">要销毁的参数类</param>
        /// <param name="exAnts">额外天线</param>
        public MsgKillTag(KillTagParameter param, ushort exAnts)
            : base()
        {
            // Three bytes more than the one-argument form, for the trailing extra-antenna block:
            // tag 2 and a 16-bit big-endian value. With a 6-byte select parameter the body is 8 +
            // 9 = 17 bytes.
            int bodyLen = 8;
            // 计算选择参数长度
            if (param.SelectTagParameter != null)
            {
                bodyLen += 3 + param.SelectTagParameter.Length;
            }

            // 填充消息体
            int pos = 0;
            msgBody = new byte[bodyLen];
            msgBody[0] = param.Antenna;
            System.Array.Copy(param.KillPassword, 0, msgBody, 1, param.KillPassword.Length);
            pos = 5;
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

            // The extra-antenna block always comes last, after the optional select block; for
            // exAnts 0x0103 it appends 02 01 03.
            msgBody[pos++] = 2;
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

                // Only KillResult 0 maps to Success; every other value maps to Failed.
                if (ReceivedMessage.KillResult == 0)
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
        public MsgKillTag.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgKillTag.ReceivedInfo(msgBody);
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
            public byte KillResult
            {
                get
                {
                    byte ret = 0;
                    if (buff.Length >= 1)
                    {
                        // The first byte of the body; an empty buffer reports 0.
                        ret = buff[0];
                    }
                    return ret;
                }
            }
        }
    }

    /// <summary>
    /// 销毁参数类
    /// </summary>
    public class KillTagParameter
    {
        /// <summary>
        /// 选择参数
        /// </summary>
        public byte[] SelectTagParameter;
        /// <summary>
        /// 天线号
        /// </summary>
        public byte Antenna = 1;
        /// <summary>
        /// 销毁密码
        /// </summary>
        public byte[] KillPassword = new byte[4];
    }
}

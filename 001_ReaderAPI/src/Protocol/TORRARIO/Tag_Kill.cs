/*
 * Builds the kill-tag command and reads its one-byte result. The body is the antenna byte, a
 * four-byte kill password, and an optional select block tagged 0x01 with a two-byte big-endian
 * length. The overload that takes exAnts adds a block tagged 0x02 holding those two bytes
 * big-endian. StatusCode reports Timeout when rxData is null, Success when the first reply byte is
 * zero and Failed otherwise. The parameterless constructor leaves msgBody unset.
 */
using System;

namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// 灭标签（僵死指令）
    /// </summary>
    public class MsgKillTag : BaseMessage
    {
        /// <summary>
        /// 灭标签（僵死指令）
        /// </summary>
        public MsgKillTag()
        {
        }
        /// <summary>
        /// 灭标签（僵死指令）
        /// </summary>
        /// <param name="param"></param>
        public MsgKillTag(KillTagParameter param)
        {
            // One antenna byte plus four password bytes.
            int length = 1 + 4;
            if (param.SelectTagParameter != null)
            {
                // Three more bytes for the 0x01 tag and the two-byte length, plus the select data.
                // Example: 6 select bytes give 5 + 9 = 14.
                length += 3 + param.SelectTagParameter.Length;
            }
            int offset = 0;
            msgBody = new byte[length];
            msgBody[0] = param.Antenna;
            // KillPassword fills bytes 1–4. A shorter array leaves trailing zeros, and a null one
            // makes Array.Copy throw.
            Array.Copy(param.KillPassword, 0, msgBody, 1, param.KillPassword.Length);
            offset = 5;
            if (param.SelectTagParameter != null)
            {
                msgBody[offset] = 0x01;
                offset++;
                // The length is big-endian over two bytes: 6 select bytes give 00 06.
                msgBody[offset] = (byte)((param.SelectTagParameter.Length >> 8) & 0xFF);
                offset++;
                msgBody[offset] = (byte)(param.SelectTagParameter.Length & 0xFF);
                offset++;
                Array.Copy(param.SelectTagParameter, 0, msgBody, offset, param.SelectTagParameter.Length);
                offset += param.SelectTagParameter.Length;
            }
        }
        /// <summary>
        /// 灭标签（僵死指令）
        /// </summary>
        /// <param name="param"></param>
        public MsgKillTag(KillTagParameter param,ushort exAnts)
        {
            // Three bytes more than the other overload, for the trailing 0x02 tag and exAnts.
            // Example: with 6 select bytes the body is 17 bytes.
            int length = 1 + 4+3;
            if (param.SelectTagParameter != null)
            {
                length += 3 + param.SelectTagParameter.Length;
            }
            int offset = 0;
            msgBody = new byte[length];
            msgBody[0] = param.Antenna;
            Array.Copy(param.KillPassword, 0, msgBody, 1, param.KillPassword.Length);
            offset = 5;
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
            // Written after the select block, or at offset 5 when there is none. Example: exAnts
            // 0x0103 adds 02 01 03.
            msgBody[offset++] = 0x02;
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
                // The kill result is the first reply byte; an empty reply counts as 0.
                if (ReceivedMessage.KillResult == 0x00)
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
        public ReceivedInfo ReceivedMessage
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
            /// 灭标签结果
            /// </summary>
            public byte KillResult
            {
                get
                {
                    byte result = 0;
                    // An empty buffer yields 0, which StatusCode treats as success.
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
    /// 灭标签参数
    /// </summary>
    public class KillTagParameter
    {
        /// <summary>
        /// 天线端口号
        /// </summary>
        public byte Antenna = 1;
        /// <summary>
        /// 灭标签密码
        /// </summary>
        public byte[] KillPassword = new byte[4];
        /// <summary>
        /// 选标签参数
        /// </summary>
        public byte[] SelectTagParameter;
    }
}

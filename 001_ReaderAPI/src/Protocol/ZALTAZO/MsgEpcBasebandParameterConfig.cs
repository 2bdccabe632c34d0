/*
 * Builds an EPC baseband parameter write as consecutive parameter-id and value byte pairs. It
 * reports the outcome from a one-byte result in which 0 means Success.
 */
using System.Collections.Generic;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// ///EPC基带参数配置
    /// </summary>
    public class MsgEpcBasebandParameterConfig : BaseMessage
    {
        /// <summary>
        /// EPC基带参数配置消息体
        /// </summary>
        /// <param name="paramList">参数列表</param>
        public MsgEpcBasebandParameterConfig(Dictionary<EpcBasebandParam, byte> paramList):base()
        {
            // Two bytes per entry: an empty dictionary gives an empty body, and three entries give
            // six bytes.
            msgBody = new byte[paramList.Count * 2];
            int pos = 0;
            // Pairs follow the dictionary's enumeration order. Keys are unique, so no parameter is
            // written twice. For Q set to 4 and Session set to 1, the body is the id of Q, 4, the
            // id of Session, 1.
            foreach (EpcBasebandParam key in paramList.Keys)
            {
                // The enum is narrowed to one byte, so only the low 8 bits of the parameter's
                // value are sent as its id.
                byte pno = (byte)key;
                msgBody[pos] = pno;
                pos++;
                msgBody[pos] = paramList[key];
                pos++;
            }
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
                // Only result byte 0 counts as Success. An empty body also reads as 0 through
                // ConfigResult.
                if (ReceivedMessage.ConfigResult == 0)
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
        public MsgEpcBasebandParameterConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgEpcBasebandParameterConfig.ReceivedInfo(msgBody);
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
            /// 参数配置结果
            /// ====================
            /// 0x00	成功
            /// 0x01	失败
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte ret = 0;
                    if (buff.Length >= 1)
                    {
                        // The result is the first byte; an empty buffer reports 0.
                        ret = buff[0];
                    }
                    return ret;
                }
            }
        }
    }
}

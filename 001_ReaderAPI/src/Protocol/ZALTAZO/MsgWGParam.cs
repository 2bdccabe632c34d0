/*
 * Defines the Wiegand output settings and the two messages that write and read them. Both messages
 * use one 3-byte layout in the same order: enable flag, output format, transmitted content, each
 * stored as the enum's numeric value. The config message turns a WGParameter into that body and
 * reports Success when the one-byte result is 0. The query message decodes the same three bytes
 * back into a new WGParameter.
 */
namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// ////韦根参数
    /// </summary>
    public class WGParameter
    {
        /// <summary>
        /// 设置韦根输出使能状态
        /// </summary>
        public enum WGEnable
        {
            /// <summary>
            /// 禁能韦根输出
            /// </summary>
            disable = 0,
            /// <summary>
            /// 使能韦根输出
            /// </summary>
            enable = 1,
        }
        /// <summary>
        /// 韦根输出格式类型
        /// </summary>
        public enum WGConnFormat
        {
            /// <summary>
            /// 传输韦根协议26
            /// </summary>
            WG_26 = 0,
            /// <summary>
            /// 传输韦根协议34
            /// </summary>
            WG_34 = 1,
            /// <summary>
            /// 传输韦根协议66
            /// </summary>
            WG_66 = 2,
        }

        /// <summary>
        /// 设置韦根传输内容
        /// </summary>
        public enum TransContent
        {
            /// <summary>
            /// 传输EPC后8字节
            /// </summary>
            EPC_Tail = 0,
            /// <summary>
            /// 传输TID后8字节
            /// </summary>
            TID_Tail = 1,
        }

        /// <summary>
        /// 韦根输出使能
        /// </summary>
        public WGEnable isenable;
        /// <summary>
        /// 韦根输出格式
        /// </summary>
        public WGConnFormat format;
        /// <summary>
        /// 韦根输出内容
        /// </summary>
        public TransContent transcontent;
    }

    /// <summary>
    /// ///韦根参数配置
    /// </summary>
    public class MsgWGParamConfig : BaseMessage
    {
        /// <summary>
        /// Always a 3-byte body. For enable, WG_34 and TID_Tail it is 01 01 01; for disable, WG_26
        /// and EPC_Tail it is 00 00 00.
        /// </summary>
        public MsgWGParamConfig(WGParameter wgParam)
            : base()
        {
            msgBody = new byte[3];
            int pos = 0;
            // This order must match the query parser, which reads enable, format and content from
            // bytes 0, 1 and 2.
            msgBody[pos] = (byte)wgParam.isenable;
            pos++;
            msgBody[pos] = (byte)wgParam.format;
            pos++;
            msgBody[pos] = (byte)wgParam.transcontent;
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
                // Result byte 0 gives Success; any other value gives Failed.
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
        public MsgWGParamConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgWGParamConfig.ReceivedInfo(msgBody);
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
                        ret = buff[0];
                    }
                    return ret;
                }
            }
        }
    }

    /// <summary>
    /// ///韦根参数查询，消息体为空
    /// </summary>
    public class MsgWGParamQuery : BaseMessage
    {
        /// <summary>
        /// Adds no body fields; nothing is assigned to msgBody here.
        /// </summary>
        public MsgWGParamQuery()
        {
           
        }
        /// <summary>
        /// 解析后的响应消息体, 若为空则表示无响应消息体或指令执行失败
        /// </summary>
        public MsgWGParamQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                // Builds a new ReceivedInfo per access, so each wgparam read creates a fresh
                // WGParameter.
                return new MsgWGParamQuery.ReceivedInfo(msgBody);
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
            /// 韦根参数
            /// </summary>
            public WGParameter wgparam
            {
                get
                {
                    WGParameter ret = new WGParameter();
                    // With fewer than three bytes the fields keep their defaults of 0 for each
                    // enum: disable, WG_26 and EPC_Tail. This matches a genuine all-zero reply.
                    if (buff.Length >= 3)
                    {
                        ret.isenable=(WGParameter.WGEnable)buff[0];
                        // Each byte is cast straight to its enum with no range check, so a byte
                        // such as 5 gives a WGConnFormat that matches no named member.
                        ret.format = (WGParameter.WGConnFormat)buff[1];
                        ret.transcontent = (WGParameter.TransContent)buff[2];
                       
                    }
                    return ret;
                }
            }
        }
    }
}

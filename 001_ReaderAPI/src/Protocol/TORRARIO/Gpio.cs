/*
 * Sets GPO output levels and queries GPI input levels. Both bodies are sequences of two-byte
 * pairs, a port byte followed by a level byte. The port is written as the enum value plus one and
 * read back by subtracting one. The config's StatusCode reports Timeout when nothing was received,
 * and otherwise checks the reply's first byte, where zero means success.
 */
using ReaderAPI.Core;
using System.Collections.Generic;

namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// 设置读写器通用输入输出端口参数
    /// </summary>
    public class MsgGpoConfig : BaseMessage
    {
        /// <summary>
        /// 设置读写器通用输入输出端口参数
        /// </summary>
        /// <param name="gpioParam"></param>
        public MsgGpoConfig(List<GpioParameter> gpioParam)
        {
            // Each port takes two bytes; an empty list gives an empty body.
            msgBody = new byte[gpioParam.Count * 2];
            int index = 0;
            foreach (GpioParameter param in gpioParam)
            {
                // Shifts the port by one on the wire: an enum value of 0 goes out as 1.
                msgBody[index] = (byte)((byte)param.Port + 1);
                index++;
                msgBody[index] = (byte)param.Level;
                index++;
            }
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
                // An empty reply reads as result 0 and so counts as success.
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
            /// 设置结果
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            /// <summary>
            /// 设置结果
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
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
    /// 查询通用输入输出端口状态
    /// </summary>
    public class MsgGpiQuery : BaseMessage
    {
        /// <summary>
        /// 查询通用输入输出端口状态
        /// </summary>
        public MsgGpiQuery()
        {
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
            /// 通道GPI状态
            /// </summary>
            public List<GpioParameter> GpiParams
            {
                get
                {
                    List<GpioParameter> gpiParams = new List<GpioParameter>();
                    // The loop advances i twice per pass, once in the body and once in the header,
                    // so each pass consumes a port/level pair. Example: [1, 0, 2, 1] gives port
                    // values 0 and 1 with levels 0 and 1. An odd-length buffer makes the last pass
                    // index past the end and throw; an empty buffer gives an empty list.
                    for (int i = 0; i < buff.Length; i++)
                    {
                        GpioParameter param = new GpioParameter();
                        // Undoes the +1 that the GPO config applies to the port.
                        param.Port = (GpioParameter.GpioPort)(buff[i] - 1);
                        i++;
                        param.Level = (GpioParameter.GpioLevel)buff[i];
                        gpiParams.Add(param);
                    }
                    return gpiParams;
                }
            }
        }
    }
}

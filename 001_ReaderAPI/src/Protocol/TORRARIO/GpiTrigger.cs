/*
 * Describes a GPI trigger (port, start condition, a message to run, stop condition, maximum time).
 * The code turns it into a config body, reads it back from a query reply, and decodes the reader's
 * trigger start and stop reports. The config body embeds the triggered message's transmitted frame
 * without its first byte and last two bytes. The query reply carries the same bytes behind a
 * two-byte length, and the reading side rebuilds a frame from them with 0xAA in front. The start
 * and stop reports share one layout: port, level, then a timestamp in seconds plus microseconds
 * since the Unix epoch.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// GPI触发参数
    /// </summary>
    public class GpiTrigerParameter
    {
        /// <summary>
        /// GPI端口号
        /// </summary>
        public GpiPort Port;
        /// <summary>
        /// 启动条件
        /// </summary>
        public TriggerStartCondition StartCondition;
        /// <summary>
        /// 执行触发指令
        /// </summary>
        public IMessage Msg;
        /// <summary>
        /// 停止条件
        /// </summary>
        public TriggerStopCondition StopCondition;
        /// <summary>
        /// 最大触发时间
        /// </summary>
        public ushort StopTime;
        /// <summary>
        /// GPI端口
        /// </summary>
        public enum GpiPort
        {
            /// <summary>
            /// GPI端口1
            /// </summary>
            GPI1 = 0,
            /// <summary>
            /// GPI端口2
            /// </summary>
            GPI2 = 1,
            /// <summary>
            /// GPI端口3
            /// </summary>
            GPI3 = 2,
            /// <summary>
            /// GPI端口4
            /// </summary>
            GPI4 = 3
        }
        /// <summary>
        /// 启动条件
        /// </summary>
        public enum TriggerStartCondition
        {
            /// <summary>
            /// 关闭
            /// </summary>
            Disable = 0,
            /// <summary>
            /// 低电平
            /// </summary>
            LowLevel = 1,
            /// <summary>
            /// 高电平
            /// </summary>
            HighLevel = 2,
            /// <summary>
            /// 上升沿
            /// </summary>
            RisingEdge = 3,
            /// <summary>
            /// 下降沿
            /// </summary>
            FallingEdge = 4,
            /// <summary>
            /// 边沿
            /// </summary>
            AnyEdge = 5
        }
        /// <summary>
        /// 停止条件
        /// </summary>
        public enum TriggerStopCondition
        {
            /// <summary>
            /// 维持状态
            /// </summary>
            HoldOn = 0,
            /// <summary>
            /// 低电平
            /// </summary>
            LowLevel = 1,
            /// <summary>
            /// 高电平
            /// </summary>
            HighLevel = 2,
            /// <summary>
            /// 上升沿
            /// </summary>
            RisingEdge = 3,
            /// <summary>
            /// 下降沿
            /// </summary>
            FallingEdge = 4,
            /// <summary>
            /// 延时
            /// </summary>
            Delay = 5
        }
    }
    /// <summary>
    /// 配置GPI触发参数
    /// </summary>
    public class MsgGpiTriggerConfig : BaseMessage
    {
        /// <summary>
        /// 配置GPI触发参数
        /// </summary>
        /// <param name="triggerParam"></param>
        public MsgGpiTriggerConfig(GpiTrigerParameter triggerParam)
        {
            // Msg must be set and its frame must hold at least three bytes; otherwise the
            // dereference or the array copy throws.
            byte[] recvMsg = triggerParam.Msg.TransmitterData;
            // The body is port, start condition, the trimmed frame, stop condition and two time
            // bytes: 2 + (n − 3) + 3 = n + 2 bytes. Example: a 10-byte frame gives a 12-byte body
            // with 7 frame bytes at offsets 2–8.
            msgBody = new byte[5 + recvMsg.Length - 3];

            int index = 0;
            msgBody[index] = (byte)triggerParam.Port;
            index++;
            msgBody[index] = (byte)triggerParam.StartCondition;
            index++;
            // Copies from index 1 and drops the last two bytes, keeping the inner part of the
            // frame. The query side reverses this by putting 0xAA back in front and two zero bytes
            // at the end.
            Array.Copy(recvMsg, 1, msgBody, index, recvMsg.Length - 3);
            index += (recvMsg.Length - 3);
            // The stop condition follows right after the copied frame bytes.
            msgBody[index] = (byte)triggerParam.StopCondition;
            index++;
            // StopTime goes out as two bytes, big-endian, as the query reads it back.
            msgBody[index] = (byte)(triggerParam.StopTime >> 8);
            index++;
            // The cast keeps only the low byte. Example: StopTime 300 (0x012C) goes out as 01 2C.
            msgBody[index] = (byte)triggerParam.StopTime;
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
                // A zero first byte in the reply means success; an empty reply also reads as zero.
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
            /// 接收数据详情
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
                    // An empty buffer yields 0, which StatusCode counts as success.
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
    /// 上报GPI触发开始的响应
    /// </summary>
    public class GpiTriggerStartResponse : BaseMessageNotification
    {
        /// <summary>
        /// 上报GPI触发开始的响应
        /// </summary>
        public GpiTriggerStartResponse()
        {
        }
        /// <summary>
        /// 创建响应
        /// </summary>
        /// <param name="rxBuff"></param>
        public GpiTriggerStartResponse(byte[] rxBuff)
        {
            // Stores the raw reply; the properties below read msgBody.
            rxData = rxBuff;
        }
        /// <summary>
        /// GPI端口
        /// </summary>
        public GpioParameter.GpioPort GpiPort
        {
            get
            {
                GpioParameter.GpioPort port = GpioParameter.GpioPort.Port1;
                // The port byte is cast straight to the enum with no offset, while the GPO config
                // and GPI query shift ports by one. An empty body gives Port1.
                if (msgBody.Length >= 1)
                {
                    port = (GpioParameter.GpioPort)(msgBody[0]);
                }
                return port;
            }
        }
        /// <summary>
        /// 电平
        /// </summary>
        public GpioParameter.GpioLevel Level
        {
            get
            {
                GpioParameter.GpioLevel port = GpioParameter.GpioLevel.Low;
                // The level is byte 1; a body shorter than two bytes gives Low.
                if (msgBody.Length >= 2)
                {
                    port = (GpioParameter.GpioLevel)(msgBody[1]);
                }
                return port;
            }
        }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime UTC
        {
            get
            {
                DateTime time = DateTime.MinValue;
                // The time is the eight bytes after the port and level, so shorter bodies give
                // DateTime.MinValue.
                if (msgBody.Length >= 10)
                {
                    // The seconds are read big-endian as a signed int, so a value with the top bit
                    // set turns negative.
                    int high = (msgBody[2] << 24) + (msgBody[3] << 16) + (msgBody[4] << 8) + msgBody[5];
                    int low = (msgBody[6] << 24) + (msgBody[7] << 16) + (msgBody[8] << 8) + msgBody[9];
                    // high holds seconds, scaled to 100 ns ticks by 10,000,000. low is scaled by
                    // 10, so it counts microseconds. Example: high 1 and low 500000 give
                    // 15,000,000 ticks, 1.5 seconds after the epoch.
                    long value = (((long)high) * 10000 * 1000) + ((long)low * 10);
                    // The seconds count from 1970-01-01 UTC.
                    time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks(value);
                }
                return time;
            }
        }
    }
    /// <summary>
    /// 上报GPI触发结束的响应
    /// </summary>
    public class GpiTriggerStopResponse : BaseMessageNotification
    {
        /// <summary>
        /// 上报GPI触发结束的响应
        /// </summary>
        public GpiTriggerStopResponse()
        {
        }
        /// <summary>
        /// 创建响应
        /// </summary>
        /// <param name="rxBuff"></param>
        public GpiTriggerStopResponse(byte[] rxBuff)
        {
            // Keeps the raw reply, which is read later through msgBody.
            rxData = rxBuff;
        }
        /// <summary>
        /// GPI端口
        /// </summary>
        public GpioParameter.GpioPort GpiPort
        {
            get
            {
                GpioParameter.GpioPort port = GpioParameter.GpioPort.Port1;
                // The port is byte 0, cast directly; an empty body yields Port1.
                if (msgBody.Length >= 1)
                {
                    port = (GpioParameter.GpioPort)(msgBody[0]);
                }
                return port;
            }
        }
        /// <summary>
        /// 电平
        /// </summary>
        public GpioParameter.GpioLevel Level
        {
            get
            {
                GpioParameter.GpioLevel port = GpioParameter.GpioLevel.Low;
                // The level is byte 1; shorter bodies yield Low.
                if (msgBody.Length >= 2)
                {
                    port = (GpioParameter.GpioLevel)(msgBody[1]);
                }
                return port;
            }
        }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime UTC
        {
            get
            {
                DateTime time = DateTime.MinValue;
                // Eight time bytes, bytes 2–9, follow the port and level; anything shorter leaves
                // DateTime.MinValue.
                if (msgBody.Length >= 10)
                {
                    // Both halves are assembled big-endian into signed ints, so a leading byte of
                    // 0x80 or more makes that half negative.
                    int high = (msgBody[2] << 24) + (msgBody[3] << 16) + (msgBody[4] << 8) + msgBody[5];
                    int low = (msgBody[6] << 24) + (msgBody[7] << 16) + (msgBody[8] << 8) + msgBody[9];
                    // Each second becomes 10,000,000 ticks and each unit of the second half adds
                    // 10 ticks, so that half counts microseconds. Example: high 2 and low 250000
                    // give 22,500,000 ticks, 2.25 seconds.
                    long value = (((long)high) * 10000 * 1000) + ((long)low * 10);
                    // Counted from the Unix epoch in UTC, so the result has Kind Utc.
                    time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks(value);
                }
                return time;
            }
        }
    }
    /// <summary>
    /// 查询GPI触发参数
    /// </summary>
    public class MsgGpiTriggerQuery : BaseMessage
    {
        /// <summary>
        /// 查询GPI触发参数
        /// </summary>
        /// <param name="port"></param>
        public MsgGpiTriggerQuery(GpiTrigerParameter.GpiPort port)
        {
            // The body is a single byte, the port enum value 0–3.
            msgBody = new byte[1] { (byte)port };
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
            /// GPI触发参数
            /// </summary>
            public GpiTrigerParameter GpiTriggerParam
            {
                get
                {
                    GpiTrigerParameter param = new GpiTrigerParameter();
                    int index = 0;
                    // The reply does not echo the port. Byte 0 is the start condition, bytes 1–2 a
                    // big-endian frame length, then the frame bytes, the stop condition and two
                    // stop-time bytes. There are no length checks, so a short or truncated reply
                    // throws IndexOutOfRangeException.
                    param.StartCondition = (GpiTrigerParameter.TriggerStartCondition)(buff[index]);
                    index++;
                    int length = buff[index] << 8;
                    index++;
                    length += buff[index];
                    index++;
                    // The rebuilt frame is three bytes longer than the payload: 0xAA at index 0,
                    // the payload at 1..length, and two trailing bytes left zero. Example: length
                    // 7 gives a 10-byte frame.
                    byte[] trigerMsg = new byte[length + 3];
                    trigerMsg[0] = 0xAA;
                    Array.Copy(buff, index, trigerMsg, 1, length);
                    index += length;
                    param.Msg = parseMessage(trigerMsg);
                    param.StopCondition = (GpiTrigerParameter.TriggerStopCondition)(buff[index]);
                    index++;
                    // Read big-endian: bytes 01 2C give StopTime 300.
                    param.StopTime = (ushort)((buff[index] << 8) + buff[index + 1]);
                    return param;
                }
            }
            private IMessage parseMessage(byte[] recvMsg)
            {
                return null;
            }
        }
    }
}

/*
 * Builds the output-level body and reads the input-state reply, both as (port, level) byte pairs.
 * The ports are numbered from 1 on the wire but from 0 in GpioPort, so one is added when sending
 * and subtracted when reading.
 */
using System.Collections.Generic;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// 查询通用输入端口状态. The reply is a pair per port: the port (from 1) and its level.
    /// </summary>
    public class MsgGpiQuery : BaseMessage
    {
        /// <summary>
        /// Hides the base property and parses msgBody afresh on each access; null while no body is
        /// set.
        /// </summary>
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
            /// 通道GPI状态
            /// </summary>
            public List<GpioParameter> GpiParams
            {
                get
                {
                    List<GpioParameter> gpiParams = new List<GpioParameter>();
                    // An odd trailing byte is ignored; body 01 00 02 01 gives GpioPort values 0
                    // and 1 with levels 0 and 1.
                    for (int i = 0; i + 1 < buff.Length; i += 2)
                    {
                        GpioParameter param = new GpioParameter();
                        param.Port = (GpioParameter.GpioPort)(buff[i] - 1);
                        param.Level = (GpioParameter.GpioLevel)buff[i + 1];
                        gpiParams.Add(param);
                    }
                    return gpiParams;
                }
            }
        }
    }

    /// <summary>
    /// 设置通用输出端口电平. Body: a pair per port, the port (from 1) and its level.
    /// </summary>
    public class MsgGpoConfig : ResultMessage
    {
        /// <summary>
        /// Decode can build a received frame of this type only through a parameterless constructor.
        /// </summary>
        public MsgGpoConfig()
        {
        }

        public MsgGpoConfig(List<GpioParameter> gpioParam)
        {
            List<byte> body = new List<byte>();
            foreach (GpioParameter param in gpioParam)
            {
                // The byte cast wraps, so a port value of 255 is sent as 0.
                body.Add((byte)((byte)param.Port + 1));
                body.Add((byte)param.Level);
            }
            msgBody = body.ToArray();
        }
    }
}

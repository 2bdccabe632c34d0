using ReaderAPI.EntityClass;

namespace ReaderAPI.Protocol.TORRARIO
{
    // The bodies of these messages are ZALTAZO's: each is built, or read, by the ZALTAZO message
    // of the same name.

    /// <summary>
    /// 心跳: the serial number, which the reply echoes.
    /// </summary>
    public class MsgKeepAlive : BaseMessage
    {
        public MsgKeepAlive()
        {
        }

        public MsgKeepAlive(int msgSerialNumber)
        {
            msgBody = new ZALTAZO.MsgKeepAlive(msgSerialNumber).MsgBody;
        }

        public new ZALTAZO.MsgKeepAlive.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.MsgKeepAlive.ReceivedInfo(msgBody);
            }
        }
    }

    /// <summary>
    /// 读写器心跳, which the reader sends back as it came. Sent back, it is not awaited.
    /// </summary>
    public class MsgRxdKeepAlive : BaseMessage
    {
        public MsgRxdKeepAlive()
        {
            isReturn = false;
        }
    }

    /// <summary>
    /// 串口参数查询
    /// </summary>
    public class MsgComParamQuery : BaseMessage
    {
        public new ZALTAZO.MsgComParamQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.MsgComParamQuery.ReceivedInfo(msgBody);
            }
        }
    }

    /// <summary>
    /// 串口参数配置
    /// </summary>
    public class MsgComParamConfig : ResultMessage
    {
        public MsgComParamConfig(BaudRate baudRate)
        {
            msgBody = new ZALTAZO.MsgComParamConfig(baudRate).MsgBody;
        }
    }

    /// <summary>
    /// 网络参数查询
    /// </summary>
    public class MsgIpParamQuery : BaseMessage
    {
        public new ZALTAZO.MsgIpParamQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.MsgIpParamQuery.ReceivedInfo(msgBody);
            }
        }
    }

    /// <summary>
    /// 网络参数配置
    /// </summary>
    public class MsgIpParamConfig : ResultMessage
    {
        public MsgIpParamConfig(IpParameter ipParam)
        {
            msgBody = new ZALTAZO.MsgIpParamConfig(ipParam).MsgBody;
        }
    }

    /// <summary>
    /// RS485参数查询
    /// </summary>
    public class MsgRS485ParamQuery : BaseMessage
    {
        public new ZALTAZO.MsgRS485ParamQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.MsgRS485ParamQuery.ReceivedInfo(msgBody);
            }
        }
    }

    /// <summary>
    /// RS485参数配置
    /// </summary>
    public class MsgRS485ParamConfig : ResultMessage
    {
        public MsgRS485ParamConfig(RS485Parameter param)
        {
            msgBody = new ZALTAZO.MsgRS485ParamConfig(param).MsgBody;
        }
    }
}

using System;
using System.Text;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// 读写器信息查询, also the connect and disconnect message. The request body is empty; the
    /// reply is the version (2 bytes, then 2 more), the name's length (2 bytes), the ASCII name
    /// and the powered-on time in seconds (4 bytes), all big-endian.
    /// </summary>
    public class MsgReaderInfoQuery : BaseMessage
    {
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
            /// The first word in hex, then each hex digit of the second, dotted: 0001 0203 gives
            /// "1.0.2.0.3".
            /// </summary>
            public String Version
            {
                get
                {
                    String ret = "";
                    if (buff.Length >= 4)
                    {
                        ret += ((buff[0] << 8) + buff[1]).ToString("X") + ".";
                        foreach (char digit in ((buff[2] << 8) + buff[3]).ToString("X4"))
                        {
                            ret += digit + ".";
                        }
                        ret = ret.Trim(new char[] { '.' });
                    }
                    return ret;
                }
            }

            private int nameLength
            {
                get { return buff.Length >= 6 ? (buff[4] << 8) + buff[5] : -1; }
            }

            public String Name
            {
                get { return nameLength >= 0 && buff.Length >= nameLength + 6 ? Encoding.ASCII.GetString(buff, 6, nameLength) : ""; }
            }

            public int PoweredOnTime
            {
                get { return nameLength >= 0 && buff.Length >= nameLength + 10 ? Util.BytesToInt32(buff, nameLength + 6) : 0; }
            }
        }
    }

    /// <summary>
    /// 读写器复位. No reply is awaited for a reset.
    /// </summary>
    public class MsgReaderReset : BaseMessage
    {
        public MsgReaderReset()
        {
            isReturn = false;
        }
    }

    /// <summary>
    /// 心跳. Body: the serial number (4 bytes, big-endian); the reply echoes it.
    /// </summary>
    public class MsgKeepAlive : BaseMessage
    {
        public MsgKeepAlive()
        {
        }

        public MsgKeepAlive(int msgSerialNumber)
        {
            msgBody = Util.Int32ToBytes(msgSerialNumber);
        }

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

            public int MsgSerialNumber
            {
                get { return buff.Length >= 4 ? Util.BytesToInt32(buff, 0) : 0; }
            }
        }
    }

    /// <summary>
    /// 读写器心跳: the reader's own keep-alive, with MsgKeepAlive's body. Sent back, it is not
    /// awaited.
    /// </summary>
    public class MsgRxdKeepAlive : BaseMessage
    {
        public MsgRxdKeepAlive()
        {
            isReturn = false;
        }

        public new MsgKeepAlive.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgKeepAlive.ReceivedInfo(msgBody);
            }
        }
    }

    /// <summary>
    /// 串口参数查询. The reply is the BaudRate code.
    /// </summary>
    public class MsgComParamQuery : BaseMessage
    {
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

            public BaudRate BaudRate
            {
                get { return buff.Length >= 1 ? (BaudRate)buff[0] : BaudRate.R115200; }
            }
        }
    }

    /// <summary>
    /// 串口参数配置. Body: the BaudRate code.
    /// </summary>
    public class MsgComParamConfig : ResultMessage
    {
        public MsgComParamConfig()
        {
        }

        public MsgComParamConfig(BaudRate baudRate)
        {
            msgBody = new byte[] { (byte)baudRate };
        }
    }

    /// <summary>
    /// 网络参数查询. The reply is the IP address, the subnet mask and the gateway, 4 bytes each.
    /// </summary>
    public class MsgIpParamQuery : BaseMessage
    {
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

            public EntityClass.IpParameter IpParam
            {
                get
                {
                    EntityClass.IpParameter ret = new EntityClass.IpParameter();
                    byte[] data = new byte[Math.Min(12, buff.Length)];
                    Array.Copy(buff, data, data.Length);
                    ret.setData(data);
                    return ret;
                }
            }
        }
    }

    /// <summary>
    /// 网络参数配置. Body: the IP address, the subnet mask and the gateway, 4 bytes each.
    /// </summary>
    public class MsgIpParamConfig : ResultMessage
    {
        public MsgIpParamConfig()
        {
        }

        public MsgIpParamConfig(EntityClass.IpParameter ipParam)
        {
            msgBody = ipParam.getData();
        }
    }

    /// <summary>
    /// RS485参数查询. The reply is the address and the BaudRate code.
    /// </summary>
    public class MsgRS485ParamQuery : BaseMessage
    {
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

            public EntityClass.RS485Parameter RS485Param
            {
                get
                {
                    EntityClass.RS485Parameter ret = new EntityClass.RS485Parameter();
                    if (buff.Length >= 2)
                    {
                        ret.Address = buff[0];
                        ret.BaudRate = (BaudRate)buff[1];
                    }
                    return ret;
                }
            }
        }
    }

    /// <summary>
    /// RS485参数配置. Body: the address and the BaudRate code.
    /// </summary>
    public class MsgRS485ParamConfig : ResultMessage
    {
        public MsgRS485ParamConfig()
        {
        }

        public MsgRS485ParamConfig(EntityClass.RS485Parameter param)
        {
            msgBody = new byte[] { param.Address, (byte)param.BaudRate };
        }
    }
}

using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    //帧头	0xA0 1byte
    //长度	len 1byte
    //读写器地址	readerAddress 1byte 这个值为设备的“工作站址”
    //命令	CMD 1byte
    //消息体	MsgBody Nbyte
    //校验和	BCC 1byte

    /// <summary>
    /// 工作天线配置
    /// </summary>
    public  class WorkAntennaConfig : BaseMessage
    {
       
        public WorkAntennaConfig()
        {
            // The parameterless form sends antenna 0x00.
            msgBody = new byte[1];
        }
        /// <summary>
        /// 工作天线配置
        /// </summary>
        /// <param name="antenna">工作天线编号0x00~0x08（值为0x00代表轮寻工作）</param>
        public WorkAntennaConfig(byte antenna)
        {
            msgBody = new byte[] { antenna };
        }

        /// <summary>
        /// 命令返回信息。
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // A null rxData means no reply came back, which is reported as Timeout.
                if (rxData == null) return MsgStatusCode.Timeout;

                // Only 0x10 counts as success. An empty reply body gives no ReceivedMessage and so
                // reads as Failed.
                if (ReceivedMessage != null && ReceivedMessage.ConfigResult == 0x10)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;
                
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// 接收到消息类。
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] msgBody = Decode.getRxMessageData(rxData);
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }
        /// <summary>
        /// 内部类，接收到的读取到的数据内容。
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 配置返回值，0x10设置成功，其他值设置失败
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // Returns 0 when the reply body is empty.
                    if (buff.Length >= 1)
                    {
                       result = buff[0];
                    }
                    return result;
                }
            }

        }

    }
}

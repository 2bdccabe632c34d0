/*
 * Sends antenna power values and reports whether the reader accepted them. The caller's array
 * becomes the body unchanged, in the caller's order. Once a reply is in rxData, StatusCode reads
 * it through ReceivedMessage and ReceivedInfo.ConfigResult: no reply gives Timeout, 0x10 gives
 * Success, and any other result gives Failed.
 */
using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 天线功率配置
    /// </summary>
    public class PowerConfig : BaseMessage
    {
        /// <summary>
        /// 天线功率配置
        /// </summary>
        /// <param name="powers">各天线功率</param>
        public PowerConfig(byte[] powers)
        {
            // The array reference is stored without a copy or length check. Changing the array
            // after construction therefore changes the body.
            msgBody = powers;
        }

        /// <summary>
        /// 命令返回信息。
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;

                // Each ReceivedMessage read decodes rxData again. A missing payload gives Failed.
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

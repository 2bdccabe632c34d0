/*
 * Builds a one-byte command that sets the reader's address, then checks the reply. Once a reply is
 * in rxData, StatusCode reads it through ReceivedMessage and ReceivedInfo.ConfigResult. It returns
 * Timeout with no reply, Success when the first payload byte is 0x10, and Failed otherwise.
 */
using ReaderAPI.Core;
using ReaderAPI.Core.Protocol;


namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 配置读写器地址类
    /// </summary>
    public class ReaderAddressConfig : BaseMessage
    {
        /// <summary>
        /// 初始化读写器地址配置信息
        /// </summary>
        /// <param name="address">0xFF为广播地址，任何控制命令都可以使用该地址，地址范围为0x00～0xFE</param>
        public ReaderAddressConfig(byte address)
        {
            
            // The new address is the only body byte. This class does not check its range, so 0xFF,
            // the broadcast value in the parameter note, is sent as given.
            msgBody = new byte[] { address };
        }

        /// <summary>
        /// 命令返回信息。
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;

                // When getRxMessageData returns no payload, ReceivedMessage is null and the result
                // is Failed.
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
                    // An empty payload gives 0, which StatusCode reports as Failed.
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

/*
 * Builds the one-byte body of a serial baud-rate command and reads the reader's reply. The
 * constructor maps the chosen rate to a code byte. Once a reply is in rxData, StatusCode reads it
 * through ReceivedMessage, which takes the payload out with Decode.getRxMessageData and wraps it
 * in the nested ReceivedInfo; ConfigResult is the first payload byte. No reply gives Timeout, a
 * result of 0x10 gives Success, and any other result gives Failed.
 */
using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 串口波特率配置
    /// </summary>
    public  class ComBaudrateConfig : BaseMessage
    {
       
        public ComBaudrateConfig(BaudRate baudRate )
        {
            msgBody = new byte[1];
            // Only R115200 (code 0x04) and R38400 (code 0x03) are mapped; any other rate leaves
            // the byte at its default of 0x00.
            if (baudRate == BaudRate.R115200)
                msgBody[0] = 0x04;
            else if (baudRate == BaudRate.R38400)
                msgBody[0] = 0x03;
        }

        
        /// <summary>
        /// 命令返回信息。
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;

                // ReceivedMessage is computed on each read, so the reply is decoded twice here. A
                // null payload counts as Failed.
                if (ReceivedMessage != null && ReceivedMessage.ConfigResult == 0x10)
                    statusCode = MsgStatusCode.Success;
                else
                   statusCode =MsgStatusCode.Failed;
                
                return statusCode;
            }
            // This getter never returns a value set here: it either returns Timeout or overwrites
            // statusCode first.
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

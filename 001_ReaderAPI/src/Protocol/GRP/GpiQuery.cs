/*
 * Queries GPI port levels. The constructor sets no body, and ReceivedMessage and
 * ReceivedInfo.GpiLevels hand the reply payload back unparsed.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// Gpi端口状态查询
    /// </summary>
   public class GpiQuery: BaseMessage
    {
        /// <summary>
        /// Gpi端口状态查询
        /// </summary>
        public GpiQuery()
        {
        }

        /// <summary>
        /// Each read decodes rxData again. The result is null when getRxMessageData returns no
        /// payload.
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
            /// 端口状态（值为0代表低电频，值为1代表高电频）
            /// </summary>
            public byte[]  GpiLevels
            {
                get
                {
                    // Returns the ReceivedInfo's buff reference as it is. No copy or length check
                    // is made, so the port count follows the reply length.
                    return buff;
                }
            }

        }

    }
}

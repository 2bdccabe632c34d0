using System.Collections.Generic;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// A request whose reply body is one result byte, 0x00 for success; an empty reply body also
    /// reads as 0x00.
    /// </summary>
    public abstract class ResultMessage : BaseMessage
    {
        /// <summary>
        /// 返回的状态码, MsgStatusCode.Success表示成功
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) // 没收到响应消息
                {
                    return MsgStatusCode.Timeout;
                }
                statusCode = ReceivedMessage.ConfigResult == 0 ? MsgStatusCode.Success : MsgStatusCode.Failed;
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }

        /// <summary>
        /// 解析后的响应消息体; before a reply it reads the request body.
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

        /// <summary>
        /// Appends a block of the request body: the tag, the data's length (2 bytes, big-endian)
        /// and the data; nothing when the data is null.
        /// </summary>
        internal static void AddBlock(List<byte> body, byte tag, byte[] data)
        {
            if (data != null)
            {
                body.Add(tag);
                body.Add((byte)(data.Length >> 8));
                body.Add((byte)(data.Length & 0xFF));
                body.AddRange(data);
            }
        }

        /// <summary>
        /// 已接收的消息信息类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 参数配置结果: 0x00 成功
            /// </summary>
            public byte ConfigResult
            {
                get { return buff.Length >= 1 ? buff[0] : (byte)0; }
            }
        }
    }
}

using System;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// RRP帧: the message's one-byte code, then its body. A request has its MessageType request
    /// code, a reply the response code. The frame has no length or check of its own: it travels
    /// inside a gate's pass-through frame (GRP.Gate_PassingMessages), which has both.
    /// </summary>
    public abstract class MessageFrame
    {
        protected byte msgType;
        protected byte responseType;
        protected byte[] msgBody = new byte[0];

        /// <summary>
        /// The frame as sent.
        /// </summary>
        public byte[] GetMsgBuff()
        {
            byte[] msgBuff = new byte[msgBody.Length + 1];
            msgBuff[0] = msgType;
            Array.Copy(msgBody, 0, msgBuff, 1, msgBody.Length);
            return msgBuff;
        }
    }
}

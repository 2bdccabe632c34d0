/*
 * Adds the sending side of IMessage to RRP messages. The frame to send is rebuilt from msgType and
 * msgBody on every read of TransmitterData. IsReturn and Timeout default to true and 1000.
 */
using System;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// Base for every RRP request: sends MessageFrame's frame and reads its reply as
    /// BaseMessageNotification does.
    /// </summary>
    public abstract class BaseMessage : BaseMessageNotification, IMessage
    {
        protected bool isReturn = true;
        protected int timeout = 1000;

        public bool IsReturn
        {
            get { return isReturn; }
            set { isReturn = value; }
        }

        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public byte[] TransmitterData
        {
            get { return GetMsgBuff(); }
            // Assignments are discarded, so the frame sent always reflects the current msgType and
            // msgBody.
            set { }
        }

        public byte[] FromXml(string xmlStr)
        {
            return null;
        }

        /// <summary>
        /// RRP messages raise no execution events; both hooks are empty.
        /// </summary>
        void IMessage.TrigerOnExecuting(object obj)
        {
        }

        void IMessage.TrigerOnExecuted(object obj)
        {
        }
    }
}

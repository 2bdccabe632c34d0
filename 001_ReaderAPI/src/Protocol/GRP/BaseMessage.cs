/*
 * Gives every GRP request the members BaseReader.Send uses: IsReturn chooses whether Send waits
 * for a reply, Timeout is that wait in milliseconds, and TransmitterData builds the frame.
 * OnExecuting and OnExecuted run before the write and after the reply.
 */
using System;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// Base for every GRP request: sends MessageFrame's frame and reads its reply as
    /// BaseMessageNotification does.
    /// </summary>
    public abstract class BaseMessage : BaseMessageNotification, IMessage
    {
        protected byte[] txData;
        /// <summary>
        /// True by default, so Send waits for and checks a reply unless cleared.
        /// </summary>
        protected bool isReturn = true;
        protected int timeout = 1000;
        protected event EventHandler OnExecuting;
        protected event EventHandler OnExecuted;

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
            get
            {
                // Rebuilt from GetMsgBuff on each read, so a value given to the setter is replaced
                // on the next read.
                txData = GetMsgBuff();
                return txData;
            }
            set { txData = value; }
        }

        public virtual byte[] FromXml(string xmlStr)
        {
            return null;
        }

        void IMessage.TrigerOnExecuting(object obj)
        {
            if (OnExecuting != null)
            {
                OnExecuting(obj, EventArgs.Empty);
            }
        }

        void IMessage.TrigerOnExecuted(object obj)
        {
            if (OnExecuted != null)
            {
                OnExecuted(obj, EventArgs.Empty);
            }
        }
    }
}

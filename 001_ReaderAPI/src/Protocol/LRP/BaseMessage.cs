using System;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// Base for every LRP request: builds A0 | len | address | type | body | checksum from the
    /// fields of MessageFrame. Replies are read from rxData; StatusCode and ErrInfo are those of
    /// BaseMessageNotification.
    /// </summary>
    public abstract class BaseMessage : BaseMessageNotification, IMessage
    {
        protected byte[] txData;
        protected bool isReturn = true;
        protected int timeout = 1000;
        protected new event EventHandler OnExecuting;
        protected new event EventHandler OnExecuted;

        public BaseMessage()
        {
            msgBody = new byte[0];
        }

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

        /// <summary>
        /// (type &lt;&lt; 8) | address, what Decode.GetMessageID gives for the reply.
        /// </summary>
        public new uint MessageID
        {
            get { return (msgType << 8) + address; }
        }

        /// <summary>
        /// The received frame; its address byte becomes this message's address.
        /// </summary>
        public new byte[] ReceivedData
        {
            get { return rxData; }
            set
            {
                rxData = value;
                if (value != null && value.Length > 2)
                {
                    address = value[2];
                }
            }
        }

        public byte[] TransmitterData
        {
            get
            {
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

        /// <summary>
        /// The frame as sent, which also sets msgLength and crc.
        /// </summary>
        public byte[] GetMsgBuff()
        {
            byte[] msgBuff = GetFrame(head, address, msgType, msgBody);
            msgLength = msgBuff[1];
            crc = msgBuff[msgBuff.Length - 1];
            return msgBuff;
        }
    }
}

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// A request whose reply is one result byte: 0x10 is success, any other value is the error
    /// code.
    /// </summary>
    public abstract class ResultMessage : BaseMessage
    {
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (this.rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }
                statusCode = this.ReceivedMessage != null && this.ReceivedMessage.ConfigResult == 0x10 ? MsgStatusCode.Success : MsgStatusCode.Failed;
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }

        /// <summary>
        /// 获得从读写器接收到的数据，null when the reply carries no data bytes.
        /// </summary>
        public new ReceivedInfo ReceivedMessage
        {
            get
            {
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);
                return receivedDataField == null ? null : new ReceivedInfo(receivedDataField);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(Byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 获取应答数据的指示结果
            /// </summary>
            public Byte ConfigResult
            {
                get { return this.buff[0]; }
            }
        }
    }
}

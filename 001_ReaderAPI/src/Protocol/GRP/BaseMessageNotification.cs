using System;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// Base for every GRP frame received; the constructor takes the command code of the class's
    /// simple name from MessageType. A gate's reply leads with a result byte, 0x00 for success.
    /// </summary>
    public abstract class BaseMessageNotification : MessageFrame, IMessageNotification
    {
        protected byte[] rxData;
        protected MsgStatusCode statusCode = MsgStatusCode.Timeout;
        protected string errInfo = "";

        public BaseMessageNotification()
        {
            string type = GetMessageType();
            type = type.Substring(type.LastIndexOf('.') + 1);
            if (MessageType.msgClass.ContainsKey(type))
            {
                msgType = MessageType.msgClass[type];
            }
        }

        /// <summary>
        /// The received frame; its address byte becomes this message's address.
        /// </summary>
        public virtual byte[] ReceivedData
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

        /// <summary>
        /// (type &lt;&lt; 8) | address, what Decode.GetMessageID gives for the reply.
        /// </summary>
        public virtual uint MessageID
        {
            get { return (msgType << 8) + address; }
        }

        public virtual MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }
                byte[] data = Decode.getRxMessageData(rxData);
                statusCode = data == null || data[0] == 0x00 ? MsgStatusCode.Success : MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// "GRP" and the result byte of a failed reply, or the timeout text; the text of
        /// ErrInfoList when it has the key.
        /// </summary>
        public virtual string ErrInfo
        {
            get
            {
                MsgStatusCode status = StatusCode;
                if (status != MsgStatusCode.Success)
                {
                    string key = status == MsgStatusCode.Timeout ? "FFF00" : "GRP" + rxData[4].ToString("X2");
                    errInfo = ErrInfoList.ErrDictionary.ContainsKey(key) ? ErrInfoList.ErrDictionary[key] : key;
                }
                return errInfo;
            }
        }

        public string GetMessageType()
        {
            return GetType().ToString();
        }

        public virtual string ToXml()
        {
            return "";
        }

        /// <summary>
        /// Resets the reply state and returns this same instance.
        /// </summary>
        public IMessageNotification Clone()
        {
            statusCode = MsgStatusCode.Timeout;
            rxData = null;
            return this;
        }
    }
}

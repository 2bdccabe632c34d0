using System;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// Base for every RRP frame received; the constructor takes the codes of the class's simple
    /// name from MessageType. A received frame's body becomes msgBody, which the replies read.
    /// </summary>
    public abstract class BaseMessageNotification : MessageFrame, IMessageNotification
    {
        protected byte[] rxData;
        protected MsgStatusCode statusCode = MsgStatusCode.Timeout;

        public BaseMessageNotification()
        {
            string type = GetMessageType();
            type = type.Substring(type.LastIndexOf('.') + 1);
            if (MessageType.msgClass.ContainsKey(type))
            {
                msgType = MessageType.msgClass[type].RequestID;
                responseType = MessageType.msgClass[type].ResponeseID;
            }
        }

        public byte[] ReceivedData
        {
            get { return rxData; }
            set
            {
                rxData = value;
                if (value != null && value.Length >= 1)
                {
                    msgBody = new byte[value.Length - 1];
                    Array.Copy(value, 1, msgBody, 0, msgBody.Length);
                }
            }
        }

        /// <summary>
        /// The response code, what Decode.GetMessageID gives for the reply.
        /// </summary>
        public uint MessageID
        {
            get { return responseType; }
        }

        /// <summary>
        /// Any reply is a success unless the message reads a result from it.
        /// </summary>
        public virtual MsgStatusCode StatusCode
        {
            get { return rxData == null ? MsgStatusCode.Timeout : statusCode = MsgStatusCode.Success; }
            set { statusCode = value; }
        }

        /// <summary>
        /// The timeout text, or "RRP", the response code and the result byte of a failed reply;
        /// the text of ErrInfoList when it has the key.
        /// </summary>
        public string ErrInfo
        {
            get
            {
                MsgStatusCode status = StatusCode;
                if (status == MsgStatusCode.Success)
                {
                    return "";
                }
                string key = status == MsgStatusCode.Timeout ? "FFF00" : "RRP" + responseType.ToString("X2") + (msgBody.Length > 0 ? msgBody[0] : 0).ToString("X2");
                return ErrInfoList.ErrDictionary.ContainsKey(key) ? ErrInfoList.ErrDictionary[key] : key;
            }
        }

        public string GetMessageType()
        {
            return GetType().ToString();
        }

        public string ToXml()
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

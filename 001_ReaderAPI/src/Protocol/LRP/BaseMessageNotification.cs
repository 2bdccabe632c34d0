/*
 * Base for LRP reader commands that keeps the raw reply and derives a status and error text from
 * it. The constructor finds the command code in MessageType by the short class name. ErrInfo
 * consults the virtual StatusCode first, then maps a code to text through ErrInfoList. Clone
 * resets the reply and status on the same object.
 */
using System;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.LRP
{
    public abstract class BaseMessageNotification : MessageFrame, IMessageNotification
    {
        protected Byte[] rxData;//the received correct response message from reader
        protected uint msgID;
        protected event EventHandler OnExecuting;//start event of a command
        protected event EventHandler OnExecuted;// end event of a command
        /// <summary>
        /// Defaults to Timeout, so with no reply the status stays Timeout.
        /// </summary>
        protected MsgStatusCode statusCode = MsgStatusCode.Timeout;
        protected string errInfo = "";

        public BaseMessageNotification()
        {
            String type = GetMessageType();
            // ReaderAPI.Protocol.LRP.GroupConfig becomes GroupConfig, which gives code 0x6C; a
            // class not in the table keeps the inherited msgType.
            type = type.Substring(type.LastIndexOf('.') + 1);
            if (MessageType.msgClass.ContainsKey(type))
            {
                msgType = MessageType.msgClass[type];
            }
        }
        public Byte[] ReceivedData
        {
            get { return rxData; }
            set { rxData = value; }
        }

        public uint MessageID
        {
            get { return msgID; }
        }

        public virtual MsgStatusCode StatusCode
        {
            get 
            {
                // A 6-byte reply succeeds only when byte 4 is 0x10, and other replies of 6 bytes
                // or fewer leave the stored status as it is, so this getter never yields Failed by
                // itself.
                if (rxData != null && rxData.Length == 6 )
                {
                    if (rxData[4] == 0x10)
                    {
                        statusCode = MsgStatusCode.Success;
                    }
                }
                else if (rxData != null && rxData.Length > 6)
                {
                    statusCode = MsgStatusCode.Success;
                }
                return statusCode;             
            }
            set { statusCode = value; }
        }

        public virtual String ErrInfo
        {
            get 
            {

                // StatusCode is virtual, so a subclass's rule decides the branch; on Success the
                // previous errInfo, empty at first, is returned.
                if (StatusCode == MsgStatusCode.Failed)
                {
                    // A byte 4 of 0x1A gives the key LRP1A; a key not in the dictionary is
                    // returned as the text itself.
                    String str = "LRP" + rxData[4].ToString("X2");

                    if (ErrInfoList.ErrDictionary.ContainsKey(str))
                    {
                        errInfo = ErrInfoList.ErrDictionary[str];
                    }
                    else
                    {
                        errInfo = str;
                    }
                }
                else if (StatusCode == MsgStatusCode.Timeout)
                {
                    String str = "FFF00";
                    if (ErrInfoList.ErrDictionary.ContainsKey(str))
                    {
                        errInfo = ErrInfoList.ErrDictionary[str];
                    }
                    else
                    {
                        errInfo = str;
                    }
                }

                return errInfo;       
            }
        }

        public string GetMessageType()
        {
            return GetType().ToString();
        }

        public string ToXml()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Returns this same instance, not a copy.
        /// </summary>
        public IMessageNotification Clone()
        {
            statusCode = MsgStatusCode.Timeout;
            rxData = null;
            return this;
        }
        public ReceivedInfo ReceivedMessage
        {
            get 
            {
                return null;
            }
        }
    }
}

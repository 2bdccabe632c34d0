/*
 * Serves as the base for messages the reader sends on its own, which ParseMessageNotification
 * creates by reflection and fills through ReceivedData. The constructor resolves msgType from the
 * class name in the same way as BaseMessage. Setting ReceivedData unpacks the address, body and
 * CRC only when the frame is valid and of this type.
 */
using System;

namespace ReaderAPI.Protocol.TORRARIO
{
    public abstract class BaseMessageNotification : MessageFrame, ReaderAPI.Core.IMessageNotification
    {
        protected byte[] rxData;
        protected event System.EventHandler OnExecuting;
        protected event System.EventHandler OnExecuted;
        protected MsgStatusCode statusCode = MsgStatusCode.Timeout;
        protected string errInfo = "";
        protected uint msgID;

        public BaseMessageNotification()
        {
            string typeName = this.GetMessageType();
            typeName = typeName.Substring(typeName.LastIndexOf('.') + 1);
            if (MessageType.msgClass.ContainsKey(typeName))
            {
                this.msgType = MessageType.msgClass[typeName];
            }
        }

        public byte[] ReceivedData
        {
            get { return rxData; }
            set
            {
                // Unlike BaseMessage, the raw bytes are stored before any check. Any non-null
                // value, even an invalid frame or one of another type, therefore makes StatusCode
                // report Success, while msgBody keeps its previous contents.
                rxData = value;
                if (Common.Validate(value))
                {
                    IsRS485 = Common.IsRS485(value);
                    // On RS485 the message ID carries the address in its low byte, below the
                    // type.
                    if ((IsRS485 ? Common.GetMessageID(value) >> 8 : Common.GetMessageID(value)) == this.msgType)
                    {
                        if (IsRS485)
                        {
                            this.address = value[5];
                        }
                        // The body offset and length position here follow the same RS485 rule as
                        // BaseMessage.ReceivedData.
                        int offset = IsRS485 ? 7 + 1 : 7;
                        bodyLength = (ushort)((value[offset - 2] << 8) + value[offset - 1]);
                        this.msgBody = new byte[bodyLength];
                        Array.Copy(value, offset, msgBody, 0, bodyLength);
                        crc = (ushort)((value[value.Length - 2] << 8) + value[value.Length - 1]);
                    }
                }
            }
        }

        public uint MessageID
        {
            get { return msgID; }
        }

        public virtual MsgStatusCode StatusCode
        {
            get
            {
                if (rxData != null)
                {
                    statusCode = MsgStatusCode.Success;
                }
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// This returns whatever a subclass has put in errInfo, which is an empty string by
        /// default. No timeout text is generated here.
        /// </summary>
        public virtual string ErrInfo
        {
            get { return errInfo; }
        }

        public string GetMessageType()
        {
            return this.GetType().ToString();
        }

        public virtual string ToXml()
        {
            return "";
        }

        /// <summary>
        /// Clone resets the status and the raw bytes on this same instance and returns it, rather
        /// than making a new object.
        /// </summary>
        public ReaderAPI.Core.IMessageNotification Clone()
        {
            statusCode = MsgStatusCode.Timeout;
            rxData = null;
            return this;
        }

        public ReaderAPI.Core.ReceivedInfo ReceivedMessage
        {
            get { return null; }
        }
    }
}

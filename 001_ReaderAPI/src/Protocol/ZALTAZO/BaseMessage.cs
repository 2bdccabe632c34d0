/*
 * Holds the state that the protocol's request messages share: the message type, found once from
 * the class's short name; the request bytes, rebuilt on demand; and the reply taken from a
 * received frame. Setting ReceivedData checks that a frame is valid and of this message's type,
 * then splits it into address, body length, body and CRC. StatusCode reports Success once a reply
 * is held, and ErrInfo turns a timeout or a stored device code into text. Clone clears the reply
 * state and hands back the same instance.
 */
using System;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.ZALTAZO
{
    public abstract class BaseMessage : MessageFrame, IMessage
    {
        #region MemberVar
        /// <summary>
        /// Last frame accepted by ReceivedData; null until a matching reply arrives, and null again
        /// after Clone.
        /// </summary>
        protected byte[] rxData;
        protected byte[] txData;
        #endregion

        public BaseMessage()
            : base()
        {
            // The full type name is cut after its last '.' to get the short class name, which is
            // then looked up in MessageType.msgClass; a class missing from that table keeps
            // whatever msgType it already had.
            string msgClassName = this.GetMessageType();
            msgClassName = msgClassName.Substring(msgClassName.LastIndexOf('.') + 1);
            if (MessageType.msgClass.ContainsKey(msgClassName))
            {
                this.msgType = MessageType.msgClass[msgClassName];
            }
        }


        #region Attribute
        protected string errInfo;
        protected event EventHandler OnExecuting;
        protected event EventHandler OnExecuted;

        protected bool isReturn = true;
        public bool IsReturn
        {
            get { return this.isReturn; }
            set { isReturn = value; }
        }

        /// <summary>
        /// Default 2000; BasebandUpgrade in Reader lowers it to 1000 before sending.
        /// </summary>
        protected int timeout = 2000;
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public byte[] TransmitterData
        {
            get
            {
                // Rebuilt from GetMsgBuff on every read, so a value stored through the setter is
                // replaced the next time the property is read.
                txData = GetMsgBuff();
                return txData;
            }
            set
            {
                txData = value;
            }
        }

        public virtual byte[] FromXml(string xmlStr)
        {
            return null;
        }
        #endregion

        #region IMessage Members
        /// <summary>
        /// The handler runs only when one is attached, and it receives obj as sender, not this
        /// message.
        /// </summary>
        void IMessage.TrigerOnExecuting(object obj)
        {
            if (this.OnExecuting != null)
            {
                OnExecuting(obj, EventArgs.Empty);
            }
        }
        void IMessage.TrigerOnExecuted(object obj)
        {
            if (this.OnExecuted != null)
            {
                OnExecuted(obj, EventArgs.Empty);
            }
        }

        public byte[] ReceivedData
        {
            get
            {
                return rxData;
            }
            set
            {
                // Only valid frames of this message's type are taken; any other frame is not a
                // reply, so the status stays Timeout rather than reading the request body as one.
                // On RS485 the message ID carries the address in its low byte, below the type.
                if (Common.Validate(value))
                {
                    this.IsRS485 = Common.IsRS485(value);

                    if ((this.IsRS485 ? Common.GetMessageID(value) >> 8 : Common.GetMessageID(value)) == msgType)
                    {
                        rxData = value;
                        if (this.IsRS485)
                        {
                            this.address = value[3];
                        }
                        // The body starts at byte 5, or at byte 6 when the address at byte 3
                        // shifts the rest; the two bytes before it hold the big-endian body
                        // length. For example, a plain frame with bytes 3 and 4 equal to 0x00 and
                        // 0x04 gives a 4-byte body copied from bytes 5 to 8.
                        int startIndex = this.IsRS485 ? 5 + 1 : 5;
                        this.bodyLength = (ushort)((value[startIndex - 2] << 8) + value[startIndex - 1]);
                        this.msgBody = new byte[this.bodyLength];
                        Array.Copy(value, startIndex, this.msgBody, 0, this.bodyLength);
                        // The CRC is the last two bytes, high byte first.
                        this.crc = (ushort)((value[value.Length - 2] << 8) + value[value.Length - 1]);
                    }
                }
            }
        }

        public uint MessageID
        {
            get
            {
                // On RS485 the type moves up one byte and the address fills the low byte: type
                // 0x0010 at address 0x05 gives 0x1005.
                uint messageID = this.msgType;
                if (this.IsRS485)
                {
                    messageID = (uint)(this.msgType << 8) + this.address;
                }
                return messageID;
            }
        }
        /// <summary>
        /// Stays Timeout until a reply is accepted or a caller assigns a status.
        /// </summary>
        protected MsgStatusCode statusCode = MsgStatusCode.Timeout;

        public virtual MsgStatusCode StatusCode
        {
            get
            {
                // Any reply taken (a valid frame of this type) counts as Success.
                if (rxData != null)
                {
                    statusCode = MsgStatusCode.Success;
                }
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }

        public virtual string ErrInfo
        {
            get
            {
                // A timeout maps to the fixed key FFF00, or to the key itself when the table lacks
                // it. Any other status returns what getErrInfo last stored, which stays null if
                // nothing has stored one.
                if (this.StatusCode == MsgStatusCode.Timeout)
                {
                    string errCode = "FFF00";
                    if (ErrInfoList.ErrDictionary.ContainsKey(errCode))
                    {
                        errInfo = ErrInfoList.ErrDictionary[errCode];
                    }
                    else
                    {
                        errInfo = errCode;
                    }
                }
                // Every read is logged at debug level.
                Log.Debug("errInfo:" + errInfo);
                return errInfo;
            }
        }

        protected internal void getErrInfo(string errCode)
        {
            // The key is the protocol prefix, the 4-digit hex message type and the device result
            // code. For example, type 0x0010 with result 0x02 gives "ZALTAZO001002". Unknown codes
            // are returned as the key itself.
            errCode = "ZALTAZO" + this.msgType.ToString("X4") + errCode;
            if (ErrInfoList.ErrDictionary.ContainsKey(errCode))
            {
                errInfo = ErrInfoList.ErrDictionary[errCode];
            }
            else
            {
                errInfo = errCode;
            }
        }
        public string GetMessageType()
        {
            return this.GetType().ToString();
        }

        public virtual string ToXml()
        {
            return "";
        }
        #endregion

        #region IMessageNotification Members

        /// <summary>
        /// Returns this object, not a copy, after setting the status back to Timeout and dropping
        /// the last reply.
        /// </summary>
        public IMessageNotification Clone()
        {
            this.statusCode = MsgStatusCode.Timeout;
            this.rxData = null;
            return this;
        }

        #endregion

        /// <summary>
        /// Always null at this level.
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get { return null; }
        }
    }
}

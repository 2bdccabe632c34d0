/*
 * Serves as the base for request messages that are sent to a reader and matched with its reply.
 * The constructor finds the numeric message type by looking up the class's short name in
 * MessageType.msgClass. TransmitterData builds the outgoing frame through the inherited
 * GetMsgBuff. Setting ReceivedData accepts only a valid reply of the same type and unpacks its
 * address, body and CRC into the inherited frame fields. StatusCode and ErrInfo are derived from
 * whether a reply was taken, and Clone resets that reply state so the same instance can be reused.
 */
using System;

namespace ReaderAPI.Protocol.TORRARIO
{
    public abstract class BaseMessage : MessageFrame, ReaderAPI.Core.IMessage, ReaderAPI.Core.IMessageNotification
    {
        protected byte[] rxData;
        protected byte[] txData;
        protected event System.EventHandler OnExecuting;
        protected event System.EventHandler OnExecuted;
        protected bool isReturn = true;
        /// <summary>
        /// This value is only stored and returned here. Its unit is decided by whoever reads
        /// Timeout.
        /// </summary>
        protected int timeout = 1000;
        protected string errInfo;
        /// <summary>
        /// Every message starts out as Timeout, and it only turns into Success once StatusCode is
        /// read after a matching reply has been stored.
        /// </summary>
        protected MsgStatusCode statusCode = MsgStatusCode.Timeout;

        /// <summary>
        /// Type.ToString gives the namespace-qualified name, so everything after the last dot is
        /// used as the key. If the name is not in msgClass, msgType stays 0, and no reply can then
        /// match unless its type field is 0.
        /// </summary>
        public BaseMessage()
        {
            string typeName = this.GetMessageType();
            typeName = typeName.Substring(typeName.LastIndexOf('.') + 1);
            if (MessageType.msgClass.ContainsKey(typeName))
            {
                this.msgType = MessageType.msgClass[typeName];
            }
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
        /// Every read rebuilds the frame from the current type, address, RS485 flag and body. A
        /// value stored through the setter is therefore overwritten by the next read.
        /// </summary>
        public byte[] TransmitterData
        {
            get
            {
                txData = GetMsgBuff();
                return txData;
            }
            set { txData = value; }
        }

        public virtual byte[] FromXml(string xmlStr) { return null; }

        /// <summary>
        /// Both trigger methods raise their event with the object they are given as the sender, and
        /// do nothing when no handler is attached.
        /// </summary>
        void ReaderAPI.Core.IMessage.TrigerOnExecuting(object obj)
        {
            if (OnExecuting != null) { OnExecuting(obj, EventArgs.Empty); }
        }

        void ReaderAPI.Core.IMessage.TrigerOnExecuted(object obj)
        {
            if (OnExecuted != null) { OnExecuted(obj, EventArgs.Empty); }
        }

        public byte[] ReceivedData
        {
            get { return rxData; }
            set
            {
                // Only valid frames of this message's type are taken; any other frame is not a
                // reply, so the status stays Timeout rather than reading the request body as one.
                if (Common.Validate(value))
                {
                    IsRS485 = Common.IsRS485(value);
                    // On RS485 the message ID carries the address in its low byte, below the
                    // type.
                    if ((IsRS485 ? Common.GetMessageID(value) >> 8 : Common.GetMessageID(value)) == this.msgType)
                    {
                        // The body starts at offset 7, or at offset 8 on RS485 because the address
                        // byte comes first. The two bytes just before it hold the body length,
                        // high byte first. For example, a plain frame with bytes 5 and 6 equal to
                        // 00 03 yields a body made of bytes 7 to 9.
                        rxData = value;
                        if (IsRS485)
                        {
                            this.address = value[5];
                        }
                        int offset = IsRS485 ? 7 + 1 : 7;
                        bodyLength = (ushort)((value[offset - 2] << 8) + value[offset - 1]);
                        this.msgBody = new byte[bodyLength];
                        Array.Copy(value, offset, msgBody, 0, bodyLength);
                        // The CRC is kept as read from the last two bytes. Common.Validate has
                        // already checked it against the frame.
                        crc = (ushort)((value[value.Length - 2] << 8) + value[value.Length - 1]);
                    }
                }
            }
        }

        /// <summary>
        /// On RS485 the address taken from the reply is added below the type. For example, type
        /// 0x0101 with address 0x05 gives 0x010105, which matches what Common.GetMessageID returns
        /// for that frame.
        /// </summary>
        public uint MessageID
        {
            get
            {
                uint ret = this.msgType;
                if (IsRS485)
                {
                    ret = (this.msgType << 8) + address;
                }
                return ret;
            }
        }

        /// <summary>
        /// The getter also writes the field. Once a reply is stored, any value assigned through the
        /// setter is replaced by Success on the next read, until Clone clears rxData.
        /// </summary>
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
            set { statusCode = value; }
        }

        /// <summary>
        /// Only the Timeout case is filled in here. Otherwise the value is whatever getErrInfo last
        /// stored, and it is null if that method was never called. Every read is logged.
        /// </summary>
        public virtual string ErrInfo
        {
            get
            {
                if (StatusCode == MsgStatusCode.Timeout)
                {
                    string tempCode = "FFF00"; //自定义的连接超时错误码
                    if (ErrInfoList.ErrDictionary.ContainsKey(tempCode))
                    {
                        errInfo = ErrInfoList.ErrDictionary[tempCode];
                    }
                    else
                    {
                        errInfo = tempCode;
                    }
                }
                Log.Debug("errInfo:" + errInfo);
                return errInfo;
            }
        }

        protected internal void getErrInfo(string errCode)
        {
            // The key is "ZALTAZO" plus the type as four hex digits plus the reader's code. For
            // example, type 0x0101 with code "05" gives "ZALTAZO010105".
            string tempCode = "ZALTAZO" + msgType.ToString("X4") + errCode;
            if (ErrInfoList.ErrDictionary.ContainsKey(tempCode))
            {
                errInfo = ErrInfoList.ErrDictionary[tempCode];
            }
            else
            {
                errInfo = tempCode;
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

        /// <summary>
        /// This returns the same instance, not a copy. Only the status and the stored reply are
        /// reset. The body, address and RS485 flag parsed from the previous reply remain until the
        /// next matching reply replaces them.
        /// </summary>
        public ReaderAPI.Core.IMessageNotification Clone()
        {
            statusCode = MsgStatusCode.Timeout;
            rxData = null;
            return this;
        }

        /// <summary>
        /// This always returns null here. Subclasses such as MsgReaderInfoQuery hide it with new,
        /// so the parsed view is only visible through the subclass type.
        /// </summary>
        public ReaderAPI.Core.ReceivedInfo ReceivedMessage
        {
            get { return null; }
        }
    }
}

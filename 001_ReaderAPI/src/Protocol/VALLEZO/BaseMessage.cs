/*
 * Builds outgoing command frames in the long layout and judges the reply that is stored back into
 * the same object. The constructor turns the concrete class's short name into a message code
 * through MessageType.msgClass. TransmitterData writes head, length, type, version, that code, the
 * body and a CRC. Once the caller sets ReceivedData, StatusCode and ErrInfo read the reply;
 * ErrInfo calls StatusCode, which also updates the stored status. Clone clears the reply and
 * status on the same instance so it can be sent again.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.VALLEZO
{
    public abstract class BaseMessage:MessageFrame, IMessage, IMessageNotification
    {
        /// <summary>
        /// GetMessageType gives the full name, such as "ReaderAPI.Protocol.VALLEZO.ReStart", which
        /// is cut to "ReStart" before the lookup. A class missing from msgClass keeps msgType at
        /// its default of 0, so its frames carry code 0.
        /// </summary>
        public BaseMessage()
        {
            string typeName = GetMessageType();
            typeName = typeName.Substring(typeName.LastIndexOf('.') + 1);
            if (MessageType.msgClass.ContainsKey(typeName))
            {
                msgType = MessageType.msgClass[typeName];
            }
        }

        public bool IsReturn
        {
            get
            {
                return isReturn;
            }
            set
            {
                isReturn = value;
            }
        }

        /// <summary>
        /// Holds the reply frame; while it is null the base StatusCode leaves the stored status
        /// untouched.
        /// </summary>
        protected byte[] rxData;
        protected byte[] txData;

        protected event EventHandler OnExecuting;

        protected event EventHandler OnExecuted;

        protected string errInfo;
        protected bool isReturn = true;
        protected int timeout = 1000;
        /// <summary>
        /// Starts as Timeout, so a message that never gets a reply reports Timeout.
        /// </summary>
        protected MsgStatusCode statusCode = MsgStatusCode.Timeout;

        /// <summary>
        /// 超时状态机默认超时1S
        /// </summary>
        public int Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }

        /// <summary>
        /// The getter rebuilds txData on every read, replacing any array given to the setter. For a
        /// 3-byte body: len = 12, and the length field is 7 (type, version, two code bytes and the
        /// body). The CRC then covers 9 bytes, from the length field through the body.
        /// </summary>
        public byte[] TransmitterData
        {
            get
            {
                // 9 = head 1 + length 2 + type 1 + version 1 + code 2 + CRC 2.
                int len = 9;
                if (msgBody != null)
                {
                    len += msgBody.Length;

                }
                txData = new byte[len];
                int len1 = len - 5;
                int index = 0;
                txData[index++] = head;//头索引0
                txData[index++] = (byte)(len1 >> 8);//长度1
                txData[index++] = (byte)len1;
                txData[index++] = type;
                txData[index++] = version;
                // Only the low 16 bits of msgType are sent, high byte first.
                txData[index++] = (byte)(msgType >> 8);//msgtype 5
                txData[index++] = (byte)msgType;
                if (msgBody != null)
                {
                    Array.Copy(msgBody, 0, txData, index, msgBody.Length);
                    index += msgBody.Length;
                }

                // The CRC skips the head byte and the two CRC bytes, the same span that
                // ValidateCRC checks on received frames.
                byte[] crcdata = new byte[len - 3];
                Array.Copy(txData, 1, crcdata, 0, crcdata.Length);
                crc = CRCClass.GetCRC(crcdata);
                // The CRC is written high byte first, which is the order ValidateCRC reads it back
                // in.
                txData[index++] = (byte)(crc >> 8);
                txData[index] = (byte)crc;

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

        #region IMessage 成员

        /// <summary>
        /// These explicit implementations raise neither OnExecuting nor OnExecuted, unlike the ones
        /// in GreetMessage.
        /// </summary>
        void IMessage.TrigerOnExecuting(object obj)
        {
        }

        void IMessage.TrigerOnExecuted(object obj)
        {
        }

        #endregion


        /// <summary>
        /// 获取或设置接受的数据
        /// </summary>
        public byte[] ReceivedData
        {
            get
            {
                return rxData;
            }
            set
            {
                rxData = value;
            }
        }

        /// <summary>
        /// 获取回传消息的ID。
        /// </summary>
        public uint MessageID
        {
            // Returns the code chosen in the constructor, not a code read from the reply.
            get
            {
                return msgType;
            }
        }

        /// <summary>
        /// 获取状态代码。
        /// </summary>
        public virtual MsgStatusCode StatusCode
        {
            get
            {
                // Success needs more than 8 bytes with a zero at byte 7, the first body byte; a
                // reply whose body starts with any other byte is Failed. The status is kept in
                // the field until it is set again or Clone resets it.
                if (rxData != null && rxData.Length > 8 && rxData[7] == 0)
                {
                    statusCode = MsgStatusCode.Success;
                }
                else if (rxData != null && rxData.Length > 9)
                {
                    statusCode = MsgStatusCode.Failed;
                }
                return statusCode;
            }
            set
            {
                statusCode = value;
            }

        }

        /// <summary>
        /// 获取错误代码、越限代码
        /// </summary>
        public virtual String ErrInfo
        {
            get
            {
                if (StatusCode == MsgStatusCode.Failed)
                {
                    // An unknown code falls back to the key itself, so a code of 0x0A gives
                    // "VALLEZO0A"; a reply with no body gives "VALLEZO".
                    String key = "VALLEZO" + (rxData.Length > 9 ? rxData[7].ToString("X2") : "");
                    if (ErrInfoList.ErrDictionary.ContainsKey(key))
                    {
                        errInfo = ErrInfoList.ErrDictionary[key];
                    }
                    else
                    {
                        errInfo = key;
                    }
                }
                else if (StatusCode == MsgStatusCode.Timeout)
                {
                    // Timeouts share the single key "FFF00", again falling back to the key when no
                    // text is registered for it.
                    String key = "FFF00";
                    if (ErrInfoList.ErrDictionary.ContainsKey(key))
                    {
                        errInfo = ErrInfoList.ErrDictionary[key];
                    }
                    else
                    {
                        errInfo = key;
                    }
                }
                // On Success the last stored text is returned, which is null if no text was ever
                // set.
                return errInfo;
            }
        }

        /// <summary>
        /// 获取消息的类型。
        /// </summary>
        /// <returns>返回类型字符串。</returns>
        public string GetMessageType()
        {
            return this.GetType().ToString();
        }

        public  virtual string ToXml()
        {
            return "";
        }

        #region IMessageNotification 成员


        /// <summary>
        /// Returns this same object, not a copy, so every holder of the reference sees the reset.
        /// </summary>
        public IMessageNotification Clone()
        {
            statusCode = MsgStatusCode.Timeout;
            rxData = null;
            return this;
        }
        public ReceivedInfo ReceivedMessage
        {
            // Through a BaseMessage or interface reference this is always null. The subclass
            // properties with this name hide it rather than override it.
            get { return null; }
        }
        #endregion
    }
}

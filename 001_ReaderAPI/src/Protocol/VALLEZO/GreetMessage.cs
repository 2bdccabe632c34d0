/*
 * Builds and judges frames in the short layout, which has no type or version bytes, so the message
 * code sits right after the length field. The constructor sets the code from the class's short
 * name through MessageType.msgClass. TransmitterData writes head, length, code, body and CRC, and
 * the reply is judged from rxData once the caller sets ReceivedData. Unlike BaseMessage, the
 * explicit IMessage methods raise OnExecuting and OnExecuted.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.VALLEZO
{
    public abstract class GreetMessage : MessageFrame, IMessage, IMessageNotification
    {
        protected bool isReturn = true;

        protected int timeout = 1000;
        /// <summary>
        /// Timeout until a matching reply arrives. This class sets only Success itself, so Failed
        /// can come only from the setter.
        /// </summary>
        protected MsgStatusCode statusCode = MsgStatusCode.Timeout;


        protected byte[] rxData;
        protected byte[] txData;

        protected event EventHandler OnExecuting;

        protected event EventHandler OnExecuted;

        protected string errInfo;

        /// <summary>
        /// A class name missing from msgClass leaves msgType at 0.
        /// </summary>
        public GreetMessage()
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
        /// For a 1-byte body: len = 8, and the length field is 3 (two code bytes and the body). The
        /// CRC covers 5 bytes, from the length field through the body. Each read rebuilds txData.
        /// </summary>
        public byte[] TransmitterData
        {
            get
            {
                // 7 = head 1 + length 2 + code 2 + CRC 2.
                int len = 7;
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
                txData[index++] = (byte)(msgType >> 8);
                txData[index++] = (byte)msgType;
                if (msgBody != null)
                {
                    Array.Copy(msgBody, 0, txData, index, msgBody.Length);
                    index += msgBody.Length;
                }

                // The span matches ValidateCRC: everything except the head byte and the two CRC
                // bytes.
                byte[] crcdata = new byte[len - 3];
                Array.Copy(txData, 1, crcdata, 0, crcdata.Length);
                crc = CRCClass.GetCRC(crcdata);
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
        /// Passes obj as the event sender, with empty event arguments.
        /// </summary>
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
            // Returns the code from the constructor, not one read from the reply.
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
                // Success needs a reply of exactly 7 bytes, the short layout with no body, whose
                // byte 4, the low byte of the code, is nonzero. Any other reply leaves the
                // previous status.
                if (rxData != null && rxData.Length == 7 && rxData[4] != 0)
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

        /// <summary>
        /// 获取错误代码、越限代码
        /// </summary>
        public virtual String ErrInfo
        {
            get
            {
                if (StatusCode == MsgStatusCode.Failed)
                {
                    // The code is the first body byte, byte 5 in this layout. An unknown code
                    // falls back to the key itself.
                    String key = "VALLEZO" + rxData[5].ToString("X2");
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
                // On Success this returns the last stored text, or null if none was ever set.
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
        /// Resets this instance and returns it, so the next reply is judged on its own.
        /// </summary>
        public IMessageNotification Clone()
        {
            statusCode = MsgStatusCode.Timeout;
            rxData = null;
            return this;
        }
        /// <summary>
        /// Through a GreetMessage reference this is always null. Subclass properties with this name
        /// hide it.
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get { return null; }
        }
        #endregion
    }
}

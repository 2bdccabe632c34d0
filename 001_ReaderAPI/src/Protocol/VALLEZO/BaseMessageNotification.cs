/*
 * Holds an incoming frame that was not asked for and judges it by the same body-byte rule as
 * BaseMessage, without building any outgoing frame. The constructor looks up msgType from the
 * short class name, and ErrInfo turns the status into text through ErrInfoList. Clone resets
 * status and data on the same instance, not on a copy.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.VALLEZO
{
    public abstract class BaseMessageNotification : MessageFrame, IMessageNotification
    {
        protected byte[] rxData;
        /// <summary>
        /// MessageID returns this field, not the msgType that the constructor looks up. Nothing in
        /// this class assigns it, so it stays 0 unless a subclass sets it.
        /// </summary>
        protected uint msgID;

        protected event EventHandler OnExecuting;

        protected event EventHandler OnExecuted;

        /// <summary>
        /// Strips the namespace from the type name, so "ReaderAPI.Protocol.VALLEZO.X" becomes "X".
        /// A name missing from msgClass leaves msgType at 0.
        /// </summary>
        public BaseMessageNotification()
        {
            string typeName = GetMessageType();
            typeName = typeName.Substring(typeName.LastIndexOf('.') + 1);
            if (MessageType.msgClass.ContainsKey(typeName))
            {
                msgType = MessageType.msgClass[typeName];
            }
        }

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
            get
            {
                return msgID;
            }
        }

        /// <summary>
        /// Timeout until a reply is assigned and judged, or until the setter changes it.
        /// </summary>
        protected MsgStatusCode statusCode = MsgStatusCode.Timeout;

        /// <summary>
        /// 获取状态代码。
        /// </summary>
        public virtual MsgStatusCode StatusCode
        {
            get
            {
                // Same rule as BaseMessage: a reply longer than 8 bytes with a zero first body
                // byte is Success, one whose body starts with another byte Failed.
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

        protected string errInfo = "";
        /// <summary>
        /// 获取错误代码、越限代码
        /// </summary>
        public virtual String ErrInfo
        {
            get
            {
                if (StatusCode == MsgStatusCode.Failed)
                {
                    // The error key is "VALLEZO" plus byte 7 in two hex digits, so byte 0x03 gives
                    // "VALLEZO03". A key with no registered text is returned as it is.
                    String key = "VALLEZO" + rxData[7].ToString("X2");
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
                    // Timeouts use the key "FFF00". On Success, errInfo keeps its last value,
                    // which starts as "".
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

        public virtual string ToXml()
        {
            return "";
        }

        #region IMessageNotification 成员

        /// <summary>
        /// Returns the same instance after clearing it, so the next frame assigned is judged
        /// afresh.
        /// </summary>
        public IMessageNotification Clone()
        {
            statusCode = MsgStatusCode.Timeout;
            rxData = null;
            return this;
        }
        #endregion

        #region IMessageNotification 成员


        /// <summary>
        /// Always null here; subclasses that need parsed data declare their own property with this
        /// name.
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get { return null; }
        }

        #endregion
    }
}

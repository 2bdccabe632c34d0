using System;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 透传消息: a message to or from a reader behind the gate. Body: the reader's protocol (its
    /// ProtocolVersion value), the reader's address, then the reader's own frame. A request waits
    /// as its reader message does, for the reply of that message; its status is the reader's.
    /// </summary>
    public class Gate_PassingMessages : BaseMessage
    {
        private IMessage subMessage;

        public Gate_PassingMessages()
        {
        }

        public Gate_PassingMessages(ProtocolVersion protocol, byte address, IMessage subMessage)
        {
            this.subMessage = subMessage;
            byte[] frame = subMessage.TransmitterData;
            msgBody = new byte[frame.Length + 2];
            msgBody[0] = (byte)protocol;
            msgBody[1] = address;
            Array.Copy(frame, 0, msgBody, 2, frame.Length);
            isReturn = subMessage.IsReturn;
            timeout = subMessage.Timeout;
        }

        /// <summary>
        /// The gate frame's ID with the reader message's ID in the upper 16 bits.
        /// </summary>
        public override uint MessageID
        {
            get { return subMessage == null ? base.MessageID : ((subMessage.MessageID & 0xFFFF) << 16) + base.MessageID; }
        }

        /// <summary>
        /// The reply frame; the reader frame in it goes to the reader message sent.
        /// </summary>
        public override byte[] ReceivedData
        {
            get { return base.ReceivedData; }
            set
            {
                base.ReceivedData = value;
                if (subMessage != null && ReceivedMessage != null)
                {
                    subMessage.ReceivedData = ReceivedMessage.MessageFrame;
                }
            }
        }

        /// <summary>
        /// The reader message once it has answered; null before.
        /// </summary>
        private IMessageNotification answered
        {
            get { return ReceivedMessage == null ? null : ReceivedMessage.SubMessage; }
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (answered == null)
                {
                    return rxData == null ? MsgStatusCode.Timeout : MsgStatusCode.Failed;
                }
                statusCode = answered.StatusCode;
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// The reader message's error text once it has answered.
        /// </summary>
        public override string ErrInfo
        {
            get { return answered != null ? answered.ErrInfo : base.ErrInfo; }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] pack = Decode.getRxMessageData(rxData);
                if (pack == null || pack.Length < 2)
                {
                    return null;
                }
                return new ReceivedInfo(pack, subMessage);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            private IMessage subMessage;

            public ReceivedInfo(byte[] buff, IMessage subMessage)
                : base(buff)
            {
                this.subMessage = subMessage;
            }

            /// <summary>
            /// The reader's protocol.
            /// </summary>
            public ProtocolVersion MType
            {
                get { return (ProtocolVersion)buff[0]; }
            }

            public byte Address
            {
                get { return buff[1]; }
            }

            /// <summary>
            /// The reader's frame.
            /// </summary>
            public byte[] MessageFrame
            {
                get
                {
                    byte[] frame = new byte[buff.Length - 2];
                    Array.Copy(buff, 2, frame, 0, frame.Length);
                    return frame;
                }
            }

            /// <summary>
            /// The reader message: for a reply the message sent, holding its reply; otherwise the
            /// frame decoded in the reader's protocol.
            /// </summary>
            public IMessageNotification SubMessage
            {
                get { return subMessage ?? Decode.ParseSubMessageNotification(MessageFrame, MType); }
            }
        }
    }
}

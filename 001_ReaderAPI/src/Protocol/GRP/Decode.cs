using System;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// The gate's stream is split as LRP's, whose framing it has; the frames map to GRP's
    /// messages. A pass-through frame (Gate_PassingMessages) carries a reader's frame of its own
    /// protocol, decoded by ParseSubMessageNotification; its ID holds that frame's ID too, so that
    /// each reader reply goes to its own request.
    /// </summary>
    class Decode : LRP.Decode, IProcess
    {
        /// <summary>
        /// The controller's version query opens and closes a connection.
        /// </summary>
        public new IMessage ConnectMessage
        {
            get { return new Gate_CtrbVersionQuery(); }
        }

        public new IMessage DisconnectMessage
        {
            get { return new Gate_CtrbVersionQuery(); }
        }

        /// <summary>
        /// The message of the frame's command, built by class name in this namespace and filled
        /// from the frame. Null for a command not in MessageType, and for a class that has no
        /// parameterless constructor: such a reply only goes to the request that waits for it.
        /// </summary>
        public new IMessageNotification ParseMessageNotification(byte[] recvMsg)
        {
            uint type = recvMsg[3];
            if (!MessageType.msgType.ContainsKey(type))
            {
                return null;
            }
            Type messageClass = Type.GetType(GetType().Namespace + "." + MessageType.msgType[type], true);
            if (messageClass.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }
            IMessageNotification notification = (IMessageNotification)Activator.CreateInstance(messageClass);
            notification.ReceivedData = recvMsg;
            return notification;
        }

        /// <summary>
        /// (command &lt;&lt; 8) | address; for a pass-through frame plus the ID of the reader frame
        /// it carries (its low 16 bits) shifted up by 16, as Gate_PassingMessages.MessageID.
        /// </summary>
        uint IProcess.GetMessageID(byte[] msg)
        {
            uint id = getRxMessageID(msg);
            if (msg.Length > 7 && msg[3] == MessageType.msgClass["Gate_PassingMessages"])
            {
                byte[] frame = new byte[msg.Length - 7];
                Array.Copy(msg, 6, frame, 0, frame.Length);
                id += (GetSubMessageID(frame, (ProtocolVersion)msg[4]) & 0xFFFF) << 16;
            }
            return id;
        }

        /// <summary>
        /// The ID of a reader frame of the given protocol, as that protocol's messages give it.
        /// </summary>
        internal static uint GetSubMessageID(byte[] frame, ProtocolVersion mtype)
        {
            switch (mtype)
            {
                case ProtocolVersion.LRP:
                    return frame.Length >= 4 ? getRxMessageID(frame) : 0;
                case ProtocolVersion.ZALTAZO:
                    return ZALTAZO.Common.GetMessageID(frame);
                case ProtocolVersion.RRP:
                    return RRP.Decode.GetMessageID(frame);
            }
            return 0;
        }

        /// <summary>
        /// Decodes a reader frame that a pass-through frame carries, in the reader's protocol
        /// (LRP, ZALTAZO or RRP); null when that protocol has no message for it. A forwarded LRP
        /// real-time inventory frame (0x89) is the reader's tag report, RxdRealTimeInventory.
        /// </summary>
        public static IMessageNotification ParseSubMessageNotification(byte[] frame, ProtocolVersion mtype)
        {
            try
            {
                switch (mtype)
                {
                    case ProtocolVersion.LRP:
                        if (frame.Length > 4 && frame[3] == LRP.MessageType.msgClass["RealTimeInventory"])
                        {
                            return new LRP.RxdRealTimeInventory() { ReceivedData = frame };
                        }
                        return new LRP.Decode().ParseMessageNotification(frame);
                    case ProtocolVersion.ZALTAZO:
                        return new ZALTAZO.Decode().ParseMessageNotification(frame);
                    case ProtocolVersion.RRP:
                        return RRP.Decode.ParseMessageNotification(frame);
                }
            }
            catch (MissingMethodException)
            {
                // A reply class without a parameterless constructor: the reply goes to its request.
            }
            return null;
        }
    }
}

using System;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// Maps an RRP frame (MessageFrame) to its message by code.
    /// </summary>
    static class Decode
    {
        internal static uint GetMessageID(byte[] frame)
        {
            return frame.Length >= 1 ? frame[0] : 0u;
        }

        /// <summary>
        /// The message of the frame's code, built by class name in this namespace and filled from
        /// the frame; null for a code not in MessageType.
        /// </summary>
        internal static IMessageNotification ParseMessageNotification(byte[] frame)
        {
            if (frame.Length < 1 || !MessageType.msgType.ContainsKey(frame[0]))
            {
                return null;
            }
            IMessageNotification message = (IMessageNotification)Activator.CreateInstance(Type.GetType(typeof(Decode).Namespace + "." + MessageType.msgType[frame[0]].Name, true));
            message.ReceivedData = frame;
            return message;
        }
    }
}

using System;
using System.Collections.Generic;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    /// Splits a stream of received bytes into frames that pass Common.Validate. Incomplete tail
    /// bytes are kept for the next call, so one instance must serve one stream.
    /// </summary>
    class Decode : IProcess
    {
        private List<byte> recvbuff = new List<byte>();

        /// <summary>
        /// The reader-info query opens and closes a connection, as on TORRARIO.
        /// </summary>
        public IMessage ConnectMessage
        {
            get { return new MsgReaderInfoQuery(); }
        }

        public IMessage DisconnectMessage
        {
            get { return new MsgReaderInfoQuery(); }
        }

        void IProcess.Parse(byte[] buff, out List<byte[]> msgAry)
        {
            msgAry = new List<byte[]>();
            if (buff == null)
            {
                return;
            }
            recvbuff.AddRange(buff);
            int i = 0;
            int lastIndex = 0;
            while (i < recvbuff.Count)
            {
                int frameLen = recvbuff[i] == MessageFrame.MsgHeader ? frameLength(i) : 0;
                if (frameLen > 0)
                {
                    if (i != lastIndex)
                    {
                        Log.Debug("丢失的数据：" + Util.ConvertByteArrayToHexString(recvbuff.GetRange(lastIndex, i - lastIndex).ToArray()));
                    }
                    msgAry.Add(recvbuff.GetRange(i, frameLen).ToArray());
                    i += frameLen;
                    lastIndex = i;
                }
                else if (frameLen == 0)
                {
                    i++;
                }
                else
                {
                    // The frame is not all here yet, unless the header was false: then a later
                    // header starts a whole frame.
                    int j = i + 1;
                    while (j < recvbuff.Count && !(recvbuff[j] == MessageFrame.MsgHeader && frameLength(j) > 0))
                    {
                        j++;
                    }
                    if (j == recvbuff.Count)
                    {
                        break;
                    }
                    i = j;
                }
            }
            // What is left from a header on waits for the next call.
            recvbuff.RemoveRange(0, i);
        }

        /// <summary>
        /// The length of the frame whose header is at index: 0 when it is no frame (a body over
        /// 1024 bytes, or a bad CRC), -1 while its bytes are not all received.
        /// </summary>
        private int frameLength(int index)
        {
            if (index + 2 > recvbuff.Count)
            {
                return -1;
            }
            // The length follows the type, and the address too on RS485.
            int lengthIndex = index + ((recvbuff[index + 1] & 0x20) > 0 ? 4 : 3);
            if (lengthIndex + 2 > recvbuff.Count)
            {
                return -1;
            }
            int bodyLen = (recvbuff[lengthIndex] << 8) + recvbuff[lengthIndex + 1];
            int frameLen = lengthIndex - index + 4 + bodyLen;
            if (bodyLen > 1024)
            {
                return 0;
            }
            if (index + frameLen > recvbuff.Count)
            {
                return -1;
            }
            return Checksum.CheckCRC(recvbuff.GetRange(index, frameLen).ToArray()) ? frameLen : 0;
        }

        /// <summary>
        /// The message of the frame's type, built by class name in this namespace and filled from
        /// the frame. Null for a type not in MessageType, and for a class that has no
        /// parameterless constructor: such a reply only goes to the request that waits for it.
        /// </summary>
        public IMessageNotification ParseMessageNotification(byte[] recvMsg)
        {
            uint type = GetMessageType(recvMsg);
            if (!MessageType.msgType.ContainsKey(type))
            {
                return null;
            }
            Type messageClass = Type.GetType(GetType().Namespace + "." + MessageType.msgType[type], true);
            if (messageClass.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }
            IMessageNotification messageNotification = (IMessageNotification)Activator.CreateInstance(messageClass);
            messageNotification.ReceivedData = recvMsg;
            return messageNotification;
        }

        /// <summary>
        /// The bare type, without the RS485 address.
        /// </summary>
        public uint GetMessageType(byte[] msg)
        {
            return msg.Length >= 3 ? (uint)(((msg[1] & 0x1F) << 8) + msg[2]) : 0;
        }

        public uint GetMessageID(byte[] msg)
        {
            return Common.GetMessageID(msg);
        }
    }
}

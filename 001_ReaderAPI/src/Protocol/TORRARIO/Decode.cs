/*
 * Splits a raw byte stream from a reader into complete frames and turns them into notification
 * objects. Parse appends each chunk to the leftover bytes from the previous call. It then scans
 * for the header byte, reads each frame's length, and emits frames whose CRC checks. A trailing
 * partial frame is kept in recvbuff for the next call, and bytes that are skipped are logged.
 * ParseMessageNotification maps a frame's type to a class in this namespace, creates it by
 * reflection and hands it the frame. Because recvbuff carries state between calls, one Decode
 * instance must see one stream's chunks in order.
 */
using System;
using System.Collections.Generic;
using ReaderAPI.Core;
using System.Reflection;

namespace ReaderAPI.Protocol.TORRARIO
{
    class Decode : IProcess
    {
        private byte[] recvbuff = null;

        /// <summary>
        /// Each read creates a new reader-info query. Connect and disconnect both use the same kind
        /// of message.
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
            // The output list is always created, so callers get an empty list rather than null
            // when nothing is complete yet. A null chunk leaves the stored leftover bytes
            // untouched.
            msgAry = new List<byte[]>();
            if (buff == null)
            {
                return;
            }
            byte[] recvmsg = null;
            if (recvbuff == null)
            {
                recvbuff = buff; 
            } 
            else
            {
                byte[] temp = new byte[buff.Length + recvbuff.Length];
                Array.Copy(recvbuff, 0, temp, 0, recvbuff.Length);
                Array.Copy(buff, 0, temp, recvbuff.Length, buff.Length);
                recvbuff = temp;
            }
            // Fewer than 9 bytes cannot hold even an empty frame, so everything is kept and the
            // method waits for more input.
            if (recvbuff.Length < 9)
            {
                return;
            }
            // The stored buffer is cleared here. Any bytes left when the loop ends are only kept
            // if one of the branches below reassigns recvbuff before exiting.
            recvmsg = recvbuff;
            recvbuff = null;
            int i = 0;
            int bodylen = 0;
            int lastIndex = 0;
            while (i < recvmsg.Length)
            {
                if (recvmsg[i] == MessageFrame.MsgHeader)
                {
                    // A frame is 9 bytes when its body is empty: header, two bytes, two type
                    // bytes, two length bytes and two CRC bytes. RS485 frames are 10 bytes for the
                    // same body.
                    int headerBodyLen = MessageFrame.MsgMinLen;
                    int start = 5; //头部消息长度的index
                    // The length field sits at offsets 5 and 6 from the header, one byte later on
                    // an RS485 frame, whose address comes first.
                    if (i + 3 < recvmsg.Length && (recvmsg[i + 3] & 0x20) > 0)
                    {
                        headerBodyLen++;
                        start++;
                    }
                    // If fewer than a full empty frame's bytes remain from this header, the tail
                    // from i is saved for the next call. Any unused bytes between the last emitted
                    // frame and i are logged as lost.
                    if (i <= recvmsg.Length - headerBodyLen)
                    {
                        bodylen = (Convert.ToInt32(recvmsg[i + start]) << 8) + Convert.ToInt32(recvmsg[i + start + 1]);
                    }
                    else
                    {
                        recvbuff = new byte[recvmsg.Length - i];
                        Array.Copy(recvmsg, i, recvbuff, 0, recvbuff.Length);
                        if (i != lastIndex)
                        {
                            byte[] temp = new byte[i - lastIndex];
                            Array.Copy(recvmsg, lastIndex, temp, 0, temp.Length);
                            Log.Debug("丢失的数据2：" + Util.ConvertByteArrayToHexString(temp));
                        }
                        break;
                    }
                    // A length above 1024 is treated as a header byte that happened to appear
                    // inside data, so the scan simply moves on by one byte.
                    if (bodylen > 1024)
                    {
                        i++;
                    }
                    else if (bodylen + headerBodyLen <= recvmsg.Length - i)//数据足够
                    {
                        // For example, a plain frame with body length 3 takes 12 bytes. If 15
                        // bytes are buffered, this frame is emitted and scanning resumes at 12.
                        // The remaining 3 bytes are fewer than 9, so they are carried over to the
                        // next call.
                        byte[] validMsg = new byte[headerBodyLen + bodylen];
                        Array.Copy(recvmsg, i, validMsg, 0, validMsg.Length);
                        if (Checksum.CheckCRC(validMsg))
                        {
                            msgAry.Add(validMsg);
                            i = i + validMsg.Length;
                            lastIndex = i;
                        }
                        else
                        {
                            // On a CRC failure, the scan restarts at the next header byte found
                            // inside the claimed frame, and the bytes skipped are logged. If there
                            // is none, the whole claimed span is skipped.
                            bool bContinue = false;
                            for (int j = i + 1; j < headerBodyLen + bodylen + i; j++)
                            {
                                if (recvmsg[j] == MessageFrame.MsgHeader)
                                {
                                    bContinue = true;
                                    byte[] temp = new byte[j - lastIndex];
                                    Array.Copy(recvmsg, lastIndex, temp, 0, temp.Length);
                                    Log.Debug("丢失的数据3：" + Util.ConvertByteArrayToHexString(temp)); //本段打印是为了显示错误的消息包
                                    i = j;
                                    lastIndex = j;
                                    break;
                                }
                            }
                            if (!bContinue)
                            {
                                byte[] temp = new byte[recvmsg.Length - lastIndex];
                                Array.Copy(recvmsg, lastIndex, temp, 0, temp.Length);
                                Log.Debug("丢失的数据4：" + Util.ConvertByteArrayToHexString(temp)); //本段打印是为了显示错误的消息包
                                lastIndex = i = headerBodyLen + bodylen + i; //放点数据进来说不定会自行恢复
                            }
                        }
                    }
                    else
                    {
                        // The frame is not complete yet, so its bytes from i are kept for the next
                        // call. A claimed body over 50 bytes may come from a corrupt length field,
                        // so if more than a header's worth is already buffered, the code searches
                        // that tail for a later header whose complete frame passes CRC.
                        recvbuff = new byte[recvmsg.Length - i];
                        Array.Copy(recvmsg, i, recvbuff, 0, recvbuff.Length);
                        if (bodylen > 50 && recvbuff.Length > headerBodyLen) //上限是可配置的，现在UHFEPC的每帧数据长度暂不可配置，暂定为50，也就是一包EPC标签数据
                        {
                            bool result = false;
                            for (int j = 1; j < recvbuff.Length; j++)
                            {
                                if (recvbuff[j] == MessageFrame.MsgHeader)
                                {
                                    int bodylen2 = 0;
                                    int headerBodyLen2 = MessageFrame.MsgMinLen;
                                    int start2 = 5; //头部消息长度的index
                                    if (j + 3 < recvbuff.Length && (recvbuff[j + 3] & 0x20) > 0)
                                    {
                                        headerBodyLen2++;
                                        start2++;
                                    }

                                    if (j <= recvbuff.Length - headerBodyLen2)
                                    {
                                        bodylen2 = (recvbuff[j + start2] << 8) + recvbuff[j + start2 + 1];
                                    }

                                    if (bodylen2 + headerBodyLen2 <= recvbuff.Length - j)//数据足够
                                    {
                                        byte[] temp = new byte[headerBodyLen2 + bodylen2];
                                        Array.Copy(recvbuff, j, temp, 0, temp.Length);
                                        if (Checksum.CheckCRC(temp))
                                        {
                                            msgAry.Add(temp);
                                            // The found frame starts j bytes into the saved tail,
                                            // which itself starts at i. Scanning therefore resumes
                                            // at i + j + frame length, the bytes before it are
                                            // logged, and the saved tail is dropped.
                                            i = i + j + temp.Length;
                                            lastIndex = i;

                                            byte[] temp2 = new byte[j];
                                            Array.Copy(recvbuff, 0, temp2, 0, temp2.Length);

                                            Log.Debug("丢失的数据5：" + Util.ConvertByteArrayToHexString(temp2));

                                            result = true;

                                            recvbuff = null;
                                            break;
                                        }
                                    }
                                }
                            }

                            // If no later frame could be recovered, the saved tail stays in
                            // recvbuff and scanning stops until more data arrives.
                            if (!result)
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Bytes that are not a header are skipped one at a time. On the last byte,
                    // everything since the last emitted frame is logged as lost.
                    if (i == recvmsg.Length - 1)
                    {
                        byte[] temp = new byte[recvmsg.Length - lastIndex];
                        Array.Copy(recvmsg, lastIndex, temp, 0, temp.Length);
                        Log.Debug("丢失的数据1：" + Util.ConvertByteArrayToHexString(temp)); //本段打印是为了显示错误的消息包
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// The lookup uses only the type bits, so RS485 frames from any address map to the same
        /// class. An unknown type returns null. Type.GetType is called with throwOnError set to
        /// true, so a table entry that names a missing class throws. Errors from ReceivedData are
        /// swallowed, so the object is still returned even if unpacking failed.
        /// </summary>
        public IMessageNotification ParseMessageNotification(byte[] recvMsg)
        {
            IMessageNotification messageNotification = null;
            uint type = (ushort)GetMessageType(recvMsg);
            if (MessageType.msgType.ContainsKey(type))
            {
                messageNotification = Activator.CreateInstance(System.Type.GetType(MethodInfo.GetCurrentMethod().DeclaringType.Namespace + "." + MessageType.msgType[type], true), null) as IMessageNotification;
                try
                {
                    messageNotification.ReceivedData = recvMsg;
                }
                catch (Exception) { }
            }
            return messageNotification;
        }

        /// <summary>
        /// This masks out the RS485 bit and the address. For example, bytes 21 01 at offsets 3 and
        /// 4 give 0x0101. Buffers shorter than 5 bytes give 0.
        /// </summary>
        public uint GetMessageType(byte[] msg)
        {
            uint mId = 0;
            if (msg.Length >= 5)
            {
                mId = (ushort)(((msg[3] & 0x1F) << 8) + msg[4]);
            }
            return mId;
        }

        public uint GetMessageID(byte[] msg)
        {
            return Common.GetMessageID(msg);
        }
    }
}

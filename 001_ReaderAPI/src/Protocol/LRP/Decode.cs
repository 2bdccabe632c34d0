/*
 * Turns the reader's byte stream into whole frames and maps each frame to a message object. Parse
 * appends each chunk to the leftover bytes in recvbuff and scans for the 0xA0 start byte. It
 * checks length and checksum, returns each complete frame, and keeps a trailing partial frame for
 * the next call. ParseMessageNotification looks up a frame's type byte in MessageType.msgType and
 * creates the named class by reflection. The command classes use the static helpers getRxMessageID
 * and getRxMessageData to read reply frames.
 */
using System;
using System.Collections.Generic;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.LRP
{
    class Decode : IProcess
    {
        /// <summary>
        ///     连接读写器命令
        /// </summary>
        public IMessage ConnectMessage
        {
            // Each read returns a new WorkAntennaQuery, and the same query type is used for
            // disconnect.
            get
            {
                return new WorkAntennaQuery();
            }
        }
        /// <summary>
        ///     断开连接命令
        /// </summary>
        public IMessage DisconnectMessage
        {
            get
            {
                return new WorkAntennaQuery();
            }
        }

        /// <summary>
        ///     将接收到的数据解析为命令对象
        /// </summary>
        /// <param name="recvMsg">接收到的数据</param>
        /// <returns>映射的命令对象</returns>
        public IMessageNotification ParseMessageNotification(Byte[] recvMsg)
        {
            IMessageNotification notification = null;
            // getRxMessageID packs msg[3] above msg[2], so shifting right by 8 leaves only the
            // type byte msg[3]. Example: 0x01 in msg[2] and 0x74 in msg[3] give 0x7401, then key
            // 0x74.
            UInt32 msgId = getRxMessageID(recvMsg) >> 8;
            if (MessageType.msgType.ContainsKey(msgId))
            {
                // The class is found by name in this class's namespace. GetType with throwOnError
                // true throws if the mapped name has no class, and Activator needs a public
                // parameterless constructor.
                notification = (IMessageNotification)Activator.CreateInstance(System.Type.GetType(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace + "." + MessageType.msgType[msgId], true));
                notification.ReceivedData = recvMsg;
            }
            return notification;
        }

        /// <summary>
        /// Holds bytes left over from earlier calls until they complete a frame; it is null when
        /// nothing is pending.
        /// </summary>
        private byte[] recvbuff;
        private List<byte> buffList = new List<byte>();
        /// <summary>
        /// Calls must come in stream order, because partial frames carry over in recvbuff. Example:
        /// a first call with A0 04 01 stores three bytes and returns no frames. A second call with
        /// 74 00 E7 joins them into one 6-byte frame.
        /// </summary>
        void IProcess.Parse(byte[] buff, out List<byte[]> msgAry)
        {
            msgAry = new List<byte[]>();
            if (buff == null) return;
            byte[] tempData = null;
            if (recvbuff == null)
            {
                recvbuff = buff;
            }
            else
            {
                byte[] newBytes = new byte[buff.Length + recvbuff.Length];
                System.Array.Copy(recvbuff, 0, newBytes, 0, recvbuff.Length);
                System.Array.Copy(buff, 0, newBytes, recvbuff.Length, buff.Length);
                recvbuff = newBytes;
            }
            // Fewer than five bytes cannot make the shortest frame, so they wait for more data.
            if (recvbuff.Length < 5)
            {
                return;
            }
            // recvbuff is cleared here and set again only when a partial frame remains. lostLength
            // marks the first byte not yet taken into a frame and is used to log skipped bytes.
            tempData = recvbuff;
            recvbuff = null;
            int i = 0;
            int length = 0;
            int lostLength = 0;
            while (i < tempData.Length)
            {                
                if (tempData[i] == 0xa0)
                {
                    // With fewer than five bytes from this start byte, the tail is kept as a
                    // partial frame and the bytes skipped before it are logged.
                    if (i <= tempData.Length - 5)
                    {
                        length = tempData[i + 1];
                    }
                    else
                    {
                        recvbuff = new byte[tempData.Length - i];
                        System.Array.Copy(tempData, i, recvbuff, 0, recvbuff.Length);
                        if (i != lostLength)
                        {
                            byte[] lostData = new byte[i - lostLength];
                            System.Array.Copy(tempData, lostLength, lostData, 0, lostData.Length);

                            Log.Debug("丢失的数据2：" + Util.ConvertByteArrayToHexString(lostData));
                        }                        
                        return;
                    }
                    // A length under 3 cannot cover address, type and checksum, so this 0xA0 is
                    // treated as data and the scan moves one byte on.
                    if (length > 1100 || length < 3)
                    {
                        i++;
                    }
                    else if (length + 2 <= tempData.Length - i)
                    {
                        // A complete candidate spans length + 2 bytes, which counts the head and
                        // length bytes.
                        byte[] tempData2 = new byte[length + 2];
                        System.Array.Copy(tempData, i, tempData2, 0, tempData2.Length);
                        if (this.checkData(tempData2))
                        {
                            msgAry.Add(tempData2);
                            i += tempData2.Length;
                            lostLength = i;
                        }
                        else
                        {
                            // When the check fails, the scan resumes at the next 0xA0 inside the
                            // candidate, or past the whole candidate if there is none, and the
                            // dropped bytes are logged.
                            bool hasStartBytes = false;
                            for (int j = i + 1; j < (length + 2 + i); j++)
                            {
                                if (tempData[j] == 0xa0)
                                {
                                    hasStartBytes = true;
                                    byte[] lostData = new byte[j - lostLength];
                                    System.Array.Copy(tempData, lostLength, lostData, 0, lostData.Length);
                                    
                                    Log.Debug("丢失的数据3：" + Util.ConvertByteArrayToHexString(lostData));
                                    i = j;
                                    lostLength = j;
                                    break;
                                }
                            }
                            if (!hasStartBytes)
                            {
                                byte[] lostData = new byte[tempData.Length - lostLength];
                                System.Array.Copy(tempData, lostLength, lostData, 0, lostData.Length);
                                Log.Debug("丢失的数据4：" + Util.ConvertByteArrayToHexString(lostData));
                                lostLength = i = length + 2 + i;
                            }
                        }
                    }
                    else
                    {
                        // The frame runs past the end of the data, so the tail is saved for the
                        // next call.
                        recvbuff = new byte[tempData.Length - i];
                        System.Array.Copy(tempData, i, recvbuff, 0, recvbuff.Length);
                        // A short claimed length or a short tail just waits for more bytes. A long
                        // length may come from a false start byte, so the tail is searched for a
                        // later complete, valid frame.
                        if (length <= 200 || recvbuff.Length <= 10)
                        {
                            break;
                        }
                        bool returnFlag = false;
                        for (int j = 1; j < recvbuff.Length; j++)
                        {
                            if (recvbuff[j] == 0xa0)
                            {
                                int tempLength = 0;
                                if (j <= recvbuff.Length - 5)
                                {
                                    tempLength = recvbuff[j + 1];
                                }

                                if (tempLength + 2 <= recvbuff.Length - j)
                                {
                                    byte[] tempData2 = new byte[tempLength + 2];
                                    System.Array.Copy(recvbuff, j, tempData2, 0, tempData2.Length);
                                    if (this.checkData(tempData2))
                                    {
                                        msgAry.Add(tempData2);
                                        // On a match the frame is emitted, the bytes before it are
                                        // logged as lost, and the scan continues after it with
                                        // nothing pending.
                                        i = i + j + tempData2.Length;
                                        lostLength = i;
                                        byte[] lostData = new byte[j];
                                        System.Array.Copy(recvbuff, 0, lostData, 0, lostData.Length);
                                        Log.Debug("丢失的数据5：" + Util.ConvertByteArrayToHexString(lostData));
                                        returnFlag = true;
                                        recvbuff = null;
                                        break;
                                    }
                                }
                            }
                        }
                        if (!returnFlag) //如果数据没找到就跳出循环
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Bytes outside any frame are skipped, and when the scan reaches the last byte
                    // the dropped run is logged. These bytes are not kept for the next call.
                    if (i == tempData.Length - 1)
                    {
                        byte[] lostData = new byte[tempData.Length - lostLength];
                        System.Array.Copy(tempData, lostLength, lostData, 0, lostData.Length);
                        
                        Log.Debug("丢失的数据1：" + Util.ConvertByteArrayToHexString(lostData));
                    }
                    i++;
                }
            }
        }
        /// <summary>
        /// 检查数据包是否符合规范要求
        /// </summary>
        /// <param name="msg">数据包</param>
        /// <returns>true：符合格式</returns>
        private bool checkData(byte[] msg)
        {
            bool eq = false;
            // A frame is valid only with the 0xA0 head, a length byte equal to the total size
            // minus 2, at least five bytes and a matching checksum.
            if (msg != null && msg.Length >= 5 && msg[0] == 0xa0 && msg[1] == msg.Length - 2 && CRCClass.ValidateCRC(msg))
            {
                eq = true;
            }
            return eq;
        }
        uint IProcess.GetMessageID(byte[] rxMsg)
        {
            return getRxMessageID(rxMsg);
        }
        internal static uint getRxMessageID(byte[] msg)
        {
            UInt32 msgId = 0;
            // Frames shorter than four bytes leave the high byte at 0.
            if (msg != null && msg.Length >= 4)
            {
                msgId = msg[3];
            }
            msgId = (msgId << 8) + msg[2];
            return msgId;
        }
        internal static byte[] getRxMessageData(Byte[] msg)//取得返回DATA
        {
            // The data is everything between the type byte and the checksum; frames of five bytes
            // or fewer have none. Example: A0 04 01 74 00 E7 gives [00].
            if (msg == null || msg.Length <= 5)
            {
                return null;
            }
            byte[] buff = null; //缓存消息体
            //缓存长度显式的长度
            buff = new byte[msg.Length - 5];
            //将消息体拷贝到缓存
            Array.Copy(msg, 4, buff, 0, buff.Length);
            return buff;
        }
    }
}

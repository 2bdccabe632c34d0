using ReaderAPI.Core;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ReaderAPI.Protocol.VALLEZO
{

    /// <summary>
    /// Reassembles serial chunks into checked frames. An unfinished frame is kept in recvbuff until
    /// the next call, so each byte stream needs its own instance.
    /// </summary>
    class Decode : IProcess
    {
        private Byte[] recvbuff;
        private List<byte> buffList = new List<byte>();

        public IMessage ConnectMessage
        {
            get
            {
                return new GetPortNumber();
            }
        }

        public IMessage DisconnectMessage
        {
            get
            {

                return null;
            }
        }


        /// <summary>
        /// 把字节数组解析成消息通知实例
        /// </summary>
        /// <param name="recvMsg">字节数组</param>
        /// <returns>消息通知实例</returns>
        public IMessageNotification ParseMessageNotification(byte[] recvMsg)
        {
            IMessageNotification notification = null;
            // The code comes from getRxMessageID, and codes missing from MessageType.msgType give
            // null. Type.GetType is told to throw, so every mapped name must match a class in this
            // namespace.
            uint MsgType = getRxMessageID(recvMsg);

            if (MessageType.msgType.ContainsKey(MsgType))
            {
                notification = (IMessageNotification)Activator.CreateInstance(Type.GetType(MethodBase.GetCurrentMethod().DeclaringType.Namespace + "." + MessageType.msgType[MsgType], true));
                notification.ReceivedData = recvMsg;
            }

            return notification;
        }


        /// <summary>
        /// 对接收的数据按协议解包，构建一个自包含的类进缓存，供主线程读取
        /// </summary>
        /// <param name="buff">串口收到的字节流</param>
        /// <param name="msgAry">解析成多个个完整的消息帧</param>
        void IProcess.Parse(Byte[] buff, out List<Byte[]> msgAry)
        {

            msgAry = new List<byte[]>();
            // A null chunk leaves any buffered bytes untouched.
            if (buff == null)
                return;
            //合并
            Byte[] recvbytes = null;
            Byte[] newRecvMsg;
            if (recvbuff == null)
            {
                recvbuff = buff;
            }
            else
            {
                newRecvMsg = new Byte[buff.Length + recvbuff.Length];
                Array.Copy(recvbuff, 0, newRecvMsg, 0, recvbuff.Length);
                Array.Copy(buff, 0, newRecvMsg, recvbuff.Length, buff.Length);
                recvbuff = newRecvMsg;
            }
            // Fewer than 5 bytes stay buffered for the next call.
            if (recvbuff.Length < 5)
                return;

            recvbytes = recvbuff;
            // The buffer is emptied here. Only a trailing unfinished frame is put back below.
            recvbuff = null;

            List<byte> tmp1 = new List<byte>();
            foreach (Byte data in recvbytes)
            {
                // A 0x55 ends the run before it: a checked frame is kept, and a 0x55 inside a
                // frame is data until the run holds the frame's length field plus 5 bytes.
                if (data == 0x55 && tmp1.Count > 0)
                {
                    if (tmp1[0] != 0x55)
                    {
                        tmp1.Clear();
                    }
                    else if (checkData(tmp1.ToArray()))
                    {
                        msgAry.Add(tmp1.ToArray());
                        tmp1.Clear();
                    }
                    else if (tmp1.Count <= 1 || tmp1.Count > 2 && (tmp1[1] << 8) + tmp1[2] + 5 <= tmp1.Count)
                    {
                        tmp1.Clear();
                    }
                }
                tmp1.Add(data);
            }

          
            // Only the last run that starts with 0x55 is decoded. It needs the length field plus 5
            // bytes, so a length of 4 needs 9 bytes. Once enough bytes are present they are used
            // up whether or not the check passes, and any bytes after the frame are dropped.
            if (tmp1.Count > 0 && tmp1[0] == 0x55)
            {
                if (tmp1.Count > 2)
                {
                    int length = (tmp1[1] << 8) + tmp1[2];
                    byte[] dat = null;
                    if (length <= ((tmp1.Count - 5)))
                    {
                        dat = new byte[length + 5];
                        Array.Copy(tmp1.ToArray(), 0, dat, 0, dat.Length);
                        if (checkData(dat))
                        {
                            msgAry.Add(dat);
                        }
                        tmp1.Clear();
                    }
                }
            }
            else
            {
                // A tail that does not start with 0x55 cannot begin a frame and is discarded.
                tmp1.Clear();
            }
            //存储上次不足的数据
            if (tmp1.Count > 0)
            {
                recvbuff = tmp1.ToArray();
            }


        }

        /// <summary>
        /// 数据是否合法
        /// </summary>
        /// <param name="msg">数据</param>
        private bool checkData(Byte[] msg)
        {
            bool flag = false;
            // A frame needs at least 7 bytes, the 0x55 head, a length field equal to the total
            // minus 5, and a matching CRC.
            if (msg != null && msg.Length >= 7)
            {
                if (msg[0] == 0x55)
                {
                    int len = (msg[1] << 8) + msg[2];                  
                    //验证长度
                    if (len == msg.Length - 5)
                    {
                        //验证校验数据
                        if (CRCClass.ValidateCRC(msg))
                        {
                            flag = true;
                        }

                    }
                }
            }
            return flag;

        }

        uint IProcess.GetMessageID(byte[] rxMsg)
        {
            return getRxMessageID(rxMsg);
        }

        internal static uint getRxMessageID(Byte[] msg)
        {
            uint id = 0;
            if (msg != null && msg.Length >= 7)
            {
                // Big-endian code at bytes 5–6. A 7-byte frame is a GreetMessage reply, which has
                // no type and version, so its code is at bytes 3–4. Null input or a frame under 7
                // bytes gives 0.
                id = msg.Length == 7 ? ((uint)msg[3] << 8) + msg[4] : ((uint)msg[5] << 8) + msg[6];
            }
            return id;

        }

        //获取数据内容
        internal static byte[] getRxMessageData(Byte[] msg)
        {
            // The body is what lies between the 7-byte header and the 2-byte CRC. A 12-byte frame
            // gives 3 bytes, a 9-byte frame an empty array and a shorter frame null.
            if (msg == null || msg.Length < 9)
                return null;
            byte[] data = null;

            data = new byte[msg.Length - 9];
            Array.Copy(msg, 7, data, 0, data.Length);
            return data;
        }
    }
}

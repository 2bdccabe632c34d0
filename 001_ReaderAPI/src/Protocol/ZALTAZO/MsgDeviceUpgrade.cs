/*
 * Builds the upgrade request bodies for MsgBasebandUpgrade and MsgFirmwareUpgrade, which share one
 * layout: a 4-byte big-endian serial number followed by the raw upgrade bytes from a
 * Gate_CtrbUpdataAppPackage. Each class has a StatusCode that reports Timeout while rxData is
 * null; otherwise it maps the parsed ConfigResult to Success or Failed. StatusCode reads through
 * ReceivedMessage, which wraps the current msgBody in the nested ReceivedInfo. ReceivedInfo
 * decodes the serial number from the first four bytes and the result code from the fifth.
 */
using System;

namespace ReaderAPI.Protocol.ZALTAZO
{
    /// <summary>
    ///////硬件升级
    /// </summary>
    public class MsgBasebandUpgrade : BaseMessage
    {
        /// <summary>
        /// 硬件升级消息体
        /// </summary>
        public MsgBasebandUpgrade(ReaderAPI.EntityClass.Gate_CtrbUpdataAppPackage package)
            : base()
        {
            // Four bytes are always reserved for the serial number. The body grows by the package
            // length only when UpdataPackage is non-null, so a null package yields a 4-byte body.
            int bodyLen = 4; // 4 消息序列号
            // 计算升级数据长度
            if (package.UpdataPackage != null)
            {
                bodyLen += package.UpdataPackage.Length;
            }
            // 填充消息体
            msgBody = new byte[bodyLen];
            // The serial number is stored most significant byte first, so 0x0102A0FF becomes 01 02
            // A0 FF in msgBody[0..3].
            msgBody[0] = (byte)((package.SerialNumber >> 24) & 0xff);
            msgBody[1] = (byte)((package.SerialNumber >> 16) & 0xff);
            msgBody[2] = (byte)((package.SerialNumber >> 8) & 0xff);
            msgBody[3] = (byte)((package.SerialNumber) & 0xff);
            if (package.UpdataPackage != null)
            {
                // Package bytes start right after the serial number at offset 4. They fill the
                // rest of the body exactly, because bodyLen was sized from the same length.
                System.Array.Copy(package.UpdataPackage, 0, msgBody, 4, package.UpdataPackage.Length);
            }
        }

        /// <summary>
        /// 返回的状态码, MsgStatusCode.Success表示成功
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) // 没收到响应消息
                {
                    // Returns early without writing the statusCode field, so the field keeps
                    // whatever it held before.
                    return MsgStatusCode.Timeout;
                }
                // Any response is reduced to two outcomes: result byte 0 gives Success and every
                // other code gives Failed. A body shorter than five bytes also reads as 0 here.
                if (ReceivedMessage.ConfigResult == 0)
                {
                    statusCode = MsgStatusCode.Success;
                }
                else
                {
                    statusCode = MsgStatusCode.Failed;
                }
                return statusCode;
            }
            set
            {
                // The getter never returns this stored value as is; it recomputes on each read.
                statusCode = value;
            }
        }

        /// <summary>
        /// 解析后的响应消息体, 若为空则表示无响应消息体或指令执行失败
        /// </summary>
        public MsgBasebandUpgrade.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                // Builds a fresh ReceivedInfo over msgBody on every access instead of caching one,
                // so callers always see the current contents of msgBody.
                return new MsgBasebandUpgrade.ReceivedInfo(msgBody);
            }
        }

        /// <summary>
        /// 已接收的消息信息类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 解析
            /// </summary>
            /// <param name="buff">要解析的字节数组</param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 消息序列号
            /// </summary>
            public uint SerialNumber
            {
                get
                {
                    uint ret = 0;
                    if (buff.Length >= 4)
                    {
                        // Big-endian decode of bytes 0-3; for example, 00 00 01 2C gives 300. With
                        // fewer than four bytes the result is 0, which cannot be told apart from a
                        // real serial number of 0.
                        ret = (uint)((buff[0] << 24) + (buff[1] << 16) + (buff[2] << 8) + buff[3]);
                    }
                    return ret;
                }
            }

            /// <summary>
            /// 写参数结果
            /// 0x00	成功接收升级包并完成擦除和升级
            /// 0x01     接收升级包成功并且已进入擦除状态
            /// 0x10	序列号与已收到的数据不一致
            /// 0x11     写FLASH错误
            /// 0x12     擦除FLASH错误
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte ret = 0;
                    // The result code sits right after the 4-byte serial number. A buffer shorter
                    // than five bytes reports 0.
                    if (buff.Length >= 5)
                    {
                        ret = buff[4];
                    }
                    return ret;
                }
            }
        }
    }

    /// <summary>
    ///////硬件升级
    /// </summary>
    public class MsgFirmwareUpgrade : BaseMessage
    {
        /// <summary>
        /// 硬件升级消息体
        /// </summary>
        public MsgFirmwareUpgrade(ReaderAPI.EntityClass.Gate_CtrbUpdataAppPackage package)
            : base()
        {
            // Same layout as MsgBasebandUpgrade: a 4-byte serial number, then the package bytes,
            // which are added only when UpdataPackage is non-null.
            int bodyLen = 4; // 4 消息序列号
            // 计算升级数据长度
            if (package.UpdataPackage != null)
            {
                bodyLen += package.UpdataPackage.Length;
            }
            // 填充消息体
            msgBody = new byte[bodyLen];
            // Big-endian serial number, with the most significant byte at index 0.
            msgBody[0] = (byte)((package.SerialNumber >> 24) & 0xff);
            msgBody[1] = (byte)((package.SerialNumber >> 16) & 0xff);
            msgBody[2] = (byte)((package.SerialNumber >> 8) & 0xff);
            msgBody[3] = (byte)((package.SerialNumber) & 0xff);
            if (package.UpdataPackage != null)
            {
                System.Array.Copy(package.UpdataPackage, 0, msgBody, 4, package.UpdataPackage.Length);
            }
        }

        /// <summary>
        /// 返回的状态码, MsgStatusCode.Success表示成功
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) // 没收到响应消息
                {
                    return MsgStatusCode.Timeout;
                }
                // Only result 0 maps to Success; every nonzero code maps to Failed.
                if (ReceivedMessage.ConfigResult == 0)
                {
                    statusCode = MsgStatusCode.Success;
                }
                else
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
        /// 解析后的响应消息体, 若为空则表示无响应消息体或指令执行失败
        /// </summary>
        public MsgFirmwareUpgrade.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new MsgFirmwareUpgrade.ReceivedInfo(msgBody);
            }
        }

        /// <summary>
        /// 已接收的消息信息类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 解析
            /// </summary>
            /// <param name="buff">要解析的字节数组</param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 消息序列号
            /// </summary>
            public uint SerialNumber
            {
                get
                {
                    uint ret = 0;
                    if (buff.Length >= 4)
                    {
                        // Decoded big-endian; returns 0 when fewer than four bytes are present.
                        ret = (uint)((buff[0] << 24) + (buff[1] << 16) + (buff[2] << 8) + buff[3]);
                    }
                    return ret;
                }
            }

            /// <summary>
            /// 写参数结果
            /// 0x00	成功接收升级包并完成擦除和升级
            /// 0x01     接收升级包成功并且已进入擦除状态
            /// 0x10	序列号与已收到的数据不一致
            /// 0x11     写FLASH错误
            /// 0x12     擦除FLASH错误
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte ret = 0;
                    if (buff.Length >= 5)
                    {
                        // Index 4 is the byte that follows the 4-byte serial number.
                        ret = buff[4];
                    }
                    return ret;
                }
            }
        }
    }
}

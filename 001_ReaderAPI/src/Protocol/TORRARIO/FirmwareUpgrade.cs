/*
 * Builds firmware upgrade packets for the reader itself and for the RF module's baseband, and
 * parses the reply to each packet. Both message classes lay out the body the same way: a four-byte
 * big-endian serial number followed by the package bytes. Both replies echo the serial number in
 * bytes 0–3 and carry the result in byte 4. StatusCode returns Timeout when rxData is null, and
 * otherwise maps a zero result byte to Success and any other value to Failed.
 */
using ReaderAPI.Core;
using ReaderAPI.EntityClass;
using System;

namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// 固件升级
    /// </summary>
    public class MsgFirmwareUpgrade:BaseMessage
    {
        /// <summary>
        /// 固件升级
        /// </summary>
        /// <param name="package"></param>
        public MsgFirmwareUpgrade(Gate_CtrbUpdataAppPackage package)
        {
            // Four bytes are reserved for the serial number; a null UpdataPackage leaves a
            // four-byte body that holds only the serial number.
            int length = 4;
            if (package.UpdataPackage != null)
            {
                length += package.UpdataPackage.Length;
            }
            msgBody = new byte[length];
            // Big-endian, most significant byte first: serial 0x00010203 becomes 00 01 02 03.
            msgBody[0] = (byte)(package.SerialNumber >> 24 & 0xFF);
            msgBody[1] = (byte)(package.SerialNumber >> 16 & 0xFF);
            msgBody[2] = (byte)(package.SerialNumber >> 8 & 0xFF);
            msgBody[3] = (byte)(package.SerialNumber & 0xFF);
            if (package.UpdataPackage != null)
            {
                // The package bytes follow the serial number directly with no length field, so
                // only the body length records the package size.
                Array.Copy(package.UpdataPackage, 0, msgBody, 4, package.UpdataPackage.Length);
            }
        }
        /// <summary>
        /// 错误类型
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }
                // The result is byte 4 of the reply, after the echoed serial number.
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
        /// 接收到的信息
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }
        /// <summary>
        /// 接收数据详情
        /// </summary>
        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// 接收数据详情
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            /// <summary>
            /// 包序号
            /// </summary>
            public UInt32 SerialNumber
            {
                get
                {
                    UInt32 result = 0;
                    if (buff.Length >= 4)
                    {
                        // Rebuilds the value big-endian: 00 01 02 03 gives 0x00010203. Each
                        // shifted byte is an int. Under the default unchecked context the cast
                        // keeps the bit pattern, so a top byte of 0x80 or more still gives the
                        // full unsigned value.
                        result = (UInt32)(buff[0] << 24) + (UInt32)(buff[1] << 16) + (UInt32)(buff[2] << 8) + buff[3];
                    }
                    return result;
                }
            }
            /// <summary>
            /// 设置结果
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // Needs five bytes; a shorter reply yields 0, which StatusCode counts as
                    // success.
                    if (buff.Length >= 5)
                    {
                        result = buff[4];
                    }
                    return result;
                }
            }
        }
    }
    /// <summary>
    /// 射频模块基带固件升级
    /// </summary>
    public class MsgBasebandUpgrade : BaseMessage
    {
        /// <summary>
        /// 射频模块基带固件升级
        /// </summary>
        /// <param name="package"></param>
        public MsgBasebandUpgrade(Gate_CtrbUpdataAppPackage package)
        {
            // Same layout as MsgFirmwareUpgrade: four serial bytes and then the package, or only
            // the serial when the package is null.
            int length = 4;
            if (package.UpdataPackage != null)
            {
                length += package.UpdataPackage.Length;
            }
            msgBody = new byte[length];
            // The serial goes out big-endian, most significant byte first.
            msgBody[0] = (byte)(package.SerialNumber >> 24 & 0xFF);
            msgBody[1] = (byte)(package.SerialNumber >> 16 & 0xFF);
            msgBody[2] = (byte)(package.SerialNumber >> 8 & 0xFF);
            msgBody[3] = (byte)(package.SerialNumber & 0xFF);
            if (package.UpdataPackage != null)
            {
                Array.Copy(package.UpdataPackage, 0, msgBody, 4, package.UpdataPackage.Length);
            }
        }
        /// <summary>
        /// 错误类型
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }
                // Byte 4 of the reply, after the echoed serial, decides Success or Failed.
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
        /// 接收到的信息
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ReceivedInfo(msgBody);
            }
        }
        /// <summary>
        /// 接收数据详情
        /// </summary>
        public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// 接收数据详情
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            /// <summary>
            /// 包序号
            /// </summary>
            public UInt32 SerialNumber
            {
                get
                {
                    UInt32 result = 0;
                    if (buff.Length >= 4)
                    {
                        // Same big-endian rebuild as in the firmware reply.
                        result = (UInt32)(buff[0] << 24) + (UInt32)(buff[1] << 16) + (UInt32)(buff[2] << 8) + buff[3];
                    }
                    return result;
                }
            }
            /// <summary>
            /// 设置结果
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // Shorter replies yield 0 and so read as success.
                    if (buff.Length >= 5)
                    {
                        result = buff[4];
                    }
                    return result;
                }
            }
        }
    }
}

/*
 * Wraps a notification the reader sends about an error on its receive channel and exposes the
 * body's first two bytes as a hex string. It derives from BaseMessageNotification rather than
 * BaseMessage and builds no request body. The result is read through ReceivedMessage, which is
 * null while msgBody is unset.
 */
using System;

namespace ReaderAPI.Protocol.RRP
{
    /// <summary>
    /// RXD通道错误通知
    /// </summary>
    public class RXDErrMsg : BaseMessageNotification
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public RXDErrMsg()
        {
        }

        /// <summary>
        /// 读写器返回结果
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) { return null; }
                return new ReceivedInfo(msgBody);
            }
        }

        /// <summary>
        /// 返回结果类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造方法
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 读写器返回的错误码
            /// </summary>
            public string ErrCode
            {
                get
                {
                    // With fewer than two bytes, the two-byte array stays zeroed, so a short body
                    // still yields a hex string built from two bytes. Bytes after the second are
                    // ignored.
                    byte[] ret = new byte[2];
                    if (buff.Length >= (0 + 2))
                    {
                        Array.Copy(buff, 0, ret, 0, 2);
                    }
                    return Util.ConvertByteArrayToHexString(ret);
                }
            }
        }

    }
}

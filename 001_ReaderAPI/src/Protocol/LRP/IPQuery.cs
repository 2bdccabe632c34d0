/*
 * Sends an empty-bodied IP query and decodes the reply either as IP settings or as a one-byte
 * result code. ReceivedInfo tells the two apart by length. A field of at least 12 bytes yields an
 * IpParameter, and a field of exactly one byte yields a code.
 */
using System;
using ReaderAPI.EntityClass;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// 查询IP的命令类
    /// querry the reader's IP configuration parameter
    /// </summary>
    public class IPQuery : BaseMessage
    {
        /// <summary>
        /// IP查询的命令类的构造函数， 用于构造IP查询命令数据包
        /// </summary>
        public IPQuery()
        {

        }

        /// <summary>
        /// 获得或设置IP查询命令状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            // With no reply, Timeout is returned and the stored field is left unchanged; otherwise
            // the computed result is stored.
            get
            {
                //若报文内容为空， 则报文超时
                if (this.rxData == null)
                {
                    return MsgStatusCode.Timeout;
                }

                // The result defaults to 0x10, so any reply with data other than a 1-byte code
                // counts as success.
                if (this.ReceivedMessage != null && this.ReceivedMessage.ConfigResult == 0x10)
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
        /// 获得从读写器接收到的数据，
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                // The data is the frame minus the four header bytes and the checksum; frames of
                // five bytes or fewer give null.
                Byte[] receivedDataField = Decode.getRxMessageData(this.rxData);

                if (receivedDataField == null)
                {
                    return null;
                }

                return new ReceivedInfo(receivedDataField);
            }
        }

        /// <summary>
        /// IP查询命令的应答类
        /// </summary>
        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 应答类的构造函数， 用于构造应答数据包
            /// </summary>
            /// <param name="buff">数据体数据</param>
            public ReceivedInfo(Byte[] buff)
                : base(buff)
            {
            }

            /// <summary>
            /// 获取IP查询返回的结果
            /// </summary>
            public IpParameter IPParam
            {
                get
                {
                    IpParameter ipParame = null;
                    // A field shorter than 12 bytes yields null; otherwise setData receives the
                    // whole field to fill the new object.
                    if (this.buff.Length >= 12)
                    {
                        ipParame = new IpParameter();
                        ipParame.setData(this.buff);
                    }

                    return ipParame;
                }
            }

            /// <summary>
            /// 获取IP查询返回的结果
            /// </summary>
            public Byte ConfigResult
            {
                get
                {
                    Byte result = 0x10;
                    // Only a single-byte field is read as a code; for example, a 12-byte settings
                    // field keeps 0x10.
                    if (this.buff.Length == 1)
                    {
                        result = this.buff[0];
                    }

                    return result;
                }
            }
        }
    }
}

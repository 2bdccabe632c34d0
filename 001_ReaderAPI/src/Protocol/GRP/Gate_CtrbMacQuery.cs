/*
 * Reads the controller's MAC address from the query reply: ReceivedMessage wraps the data field,
 * and Mac copies everything after the leading result byte.
 */
using System;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 查询控制器物理地址: the reply is the result, then the MAC address.
    /// </summary>
    public class Gate_CtrbMacQuery : BaseMessage
    {
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] pack = Decode.getRxMessageData(rxData);
                if (pack == null)
                {
                    return null;
                }
                return new ReceivedInfo(pack);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }

            public byte[] Mac
            {
                get
                {
                    // The length follows the reply: a 7-byte data field (result plus a 6-byte MAC)
                    // gives a 6-byte array.
                    byte[] mac = new byte[buff.Length - 1];
                    Array.Copy(buff, 1, mac, 0, mac.Length);
                    return mac;
                }
            }
        }
    }
}

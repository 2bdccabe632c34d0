/*
 * Sends the controller IP query and reads its reply: ReceivedMessage wraps the reply's data field,
 * and IPParam drops the leading result byte before Gate_IpParameter.setData parses the rest.
 */
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 控制器IP查询: the reply is the result, then the body of Gate_CtrbIPConfig.
    /// </summary>
    public class Gate_CtrbIPQuery : BaseMessage
    {
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] pack = Decode.getRxMessageData(rxData);
                // A null from Decode.getRxMessageData is passed on rather than wrapped.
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

            /// <summary>
            /// Empty fields for a reply without the 14 bytes.
            /// </summary>
            public EntityClass.Gate_IpParameter IPParam
            {
                get
                {
                    EntityClass.Gate_IpParameter ipParam = new EntityClass.Gate_IpParameter();
                    // Byte 0 is the result; a 15-byte data field leaves 14 bytes: IP, mask,
                    // gateway and port.
                    byte[] data = new byte[buff.Length - 1];
                    System.Array.Copy(buff, 1, data, 0, data.Length);
                    ipParam.setData(data);
                    return ipParam;
                }
            }
        }
    }
}

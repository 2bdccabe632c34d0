using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 链路确认: the gate sends it with a serial number and the host answers with the same. Body:
    /// the result (0x00), the serial number (4 bytes, big-endian).
    /// </summary>
    public class Gate_CtrbLinkConfirm : BaseMessage
    {
        public Gate_CtrbLinkConfirm()
        {
        }

        public Gate_CtrbLinkConfirm(uint serialNumber)
        {
            msgBody = new byte[] { 0x00, (byte)(serialNumber >> 24), (byte)(serialNumber >> 16), (byte)(serialNumber >> 8), (byte)serialNumber };
        }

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

            /// <summary>
            /// 0 for a body shorter than 5 bytes.
            /// </summary>
            public uint SerialNumber
            {
                get { return buff.Length >= 5 ? (uint)Util.BytesToInt32(buff, 1) : 0; }
            }
        }
    }
}

using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// Start or stop inventory by hand; isReturn is false, so no reply is expected.
    /// </summary>
    public class Gate_ManualInventory: BaseMessage
    {
        /// <summary>
        /// The parameterless form sends 0x00, the same as the stop value.
        /// </summary>
        public Gate_ManualInventory()
        {
            msgBody = new byte[1];
            isReturn = false;
        }
        public Gate_ManualInventory(bool isStart)
        {
            msgBody = new byte[1];
            msgBody[0] = (byte)(isStart ? 1: 0x00);
            isReturn = false;
        }
    }
}

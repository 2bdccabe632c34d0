using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 手动启动和停止盘点命令
    /// Start or stop inventory by hand; isReturn is false, so no reply is expected.
    /// </summary>
    public partial class Gate_ManualInventory: BaseMessage
    {
        /// <summary>
        /// The parameterless form sends 0x00, the same as the stop value.
        /// </summary>
        public Gate_ManualInventory()
        {
            msgBody = new byte[1];
            isReturn = false;
        }

        /// <summary>
        /// 设置手动启动停止信息，启动引发gpi通知
        /// </summary>
        /// <param name="isStart">是否启动，true启动pi,false停止</param>
        public Gate_ManualInventory(bool isStart)
        {
            // One byte: 1 starts the inventory and 0 stops it.
            msgBody = new byte[]{(byte)(isStart?0x01:0x00)};
            // No reply is waited for.
            isReturn = false;
        }
    }
}

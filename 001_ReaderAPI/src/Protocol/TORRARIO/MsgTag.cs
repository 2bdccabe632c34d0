using ReaderAPI.EntityClass;

namespace ReaderAPI.Protocol.TORRARIO
{
    // The bodies of these messages are ZALTAZO's: each is built, or read, by the ZALTAZO message
    // of the same name.

    /// <summary>
    /// 盘点标签; the tags come as MsgRxdTagData.
    /// </summary>
    public class MsgTagInventory : ResultMessage
    {
        public MsgTagInventory()
        {
        }

        public MsgTagInventory(ScanTagParameter param)
        {
            msgBody = new ZALTAZO.MsgTagInventory(param).MsgBody;
        }

        /// <summary>
        /// With bits 8-23 of the antenna mask.
        /// </summary>
        public MsgTagInventory(ScanTagParameter param, ushort exAnts)
        {
            msgBody = new ZALTAZO.MsgTagInventory(param, exAnts).MsgBody;
        }
    }

    /// <summary>
    /// 标签数据上报
    /// </summary>
    public class MsgRxdTagData : BaseMessageNotification
    {
        public new ZALTAZO.MsgRxdTagData.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.MsgRxdTagData.ReceivedInfo(msgBody);
            }
        }
    }
}

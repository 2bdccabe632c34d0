using System.Net.Sockets;
using ReaderAPI.Core;
using ReaderAPI.EntityClass;
using ReaderAPI.Protocol.GRP;
using ReaderAPI.Protocol.ZALTAZO;
using ReaderAPI.Protocol.LRP;
using ReaderAPI.Protocol.RRP;
using ReaderAPI.Protocol;
namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// Gate reader that answers some gate notifications itself and drops the rest; handling is
    /// wired only by the named constructors.
    /// </summary>
    public class Gate : BaseReader
    {
        /// <summary>
        /// This constructor subscribes no handler, so no notification gets an automatic reply or
        /// echo.
        /// </summary>
        public Gate()
        {
            
        }
        public Gate(string readerName)
            : base(readerName)
        {
            this.OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }

        public Gate(string gateName, IPort commPort)
            : base(gateName, commPort)
        {
            this.OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }

        private void Reader_OnMessageNotificationReceived(BaseReader reader, IMessageNotification msg)
        {
            IMessageNotification it = msg;
            if (it is Gate_TriggerRxdDataState)
            {
                return;
            }
            //收到标签数据
            if (it is Gate_RxdTagData)
            {
                return;
            }
            // Buffered tag records are echoed back to the gate unchanged; the copy built into q is
            // never sent or kept.
            if (it is Gate_RxdBufData)
            {
                Gate_RxdBufData m = it as Gate_RxdBufData;
                Gate_RxdBufData e = m as Gate_RxdBufData;
                Gate_RxdBuffData q = new Gate_RxdBuffData();
                q.Antenna = e.ReceivedMessage.Antenna;
                q.EPC = e.ReceivedMessage.EPC;
                q.RSSI = e.ReceivedMessage.RSSI;
                q.Chanel = e.ReceivedMessage.Chanel;
                q.PC = e.ReceivedMessage.PC;
                q.Time = e.ReceivedMessage.Time;
                q.InOutState = e.ReceivedMessage.InOutState;
                q.TagNUM = e.ReceivedMessage.TagNUM;
                this.Send(e);
                return;
            }
            if (it is Gate_RxdGpiTriggerState)
            {
                return ;
            }
            if (it is Gate_RxdIrTriggerState)
            {
                return;
            }

            if (it is Gate_RxdInOutResult)
            {
                return;
            }
            if (it is Gate_PassingMessages)
            {
                Gate_PassingMessages m = it as Gate_PassingMessages;
                // Forwarded frames are decoded by their message type; each recognised tag kind is
                // copied into a local record that is then discarded.
                IMessageNotification ss = Decode.ParseSubMessageNotification(m.ReceivedMessage.MessageFrame, m.ReceivedMessage.MType);

                #region 消息判断
                if (ss is MsgRxdTagData)
                {
                    RxdTagData q = new RxdTagData();
                    MsgRxdTagData ms = ss as MsgRxdTagData;
                    q.Antenna = ms.ReceivedMessage.Antenna;
                    q.EPC = ms.ReceivedMessage.EPC;
                    q.RSSI = ms.ReceivedMessage.RSSI;

                    q.TID = ms.ReceivedMessage.TID;
                    q.UserData = ms.ReceivedMessage.UserData;
                }

                //实时
                if (ss is RxdRealTimeInventory)
                {
                    RxdTagData q = new RxdTagData();
                    RxdRealTimeInventory ms = ss as RxdRealTimeInventory;
                    // Real-time inventory antenna numbers are shifted up by one, so a reported 0
                    // becomes antenna 1, matching the other tag kinds.
                    q.Antenna = (byte)(ms.ReceivedMessage.Antenna + 1);
                    q.EPC = ms.ReceivedMessage.EPC;
                    q.RSSI = ms.ReceivedMessage.RSSI;
                }

                //盘点，交易
                if (ss is RRP.MsgTagInventory)
                {
                    // Frames of 8 bytes or fewer are ignored before any field is read from the
                    // decoded message.
                    if (ss.ReceivedData.Length <= 8)
                        return;
                    RxdTagData q = new RxdTagData();
                    RRP.MsgTagInventory ms = ss as RRP.MsgTagInventory;
                    q.Antenna = ms.ReceivedMessage.Antenna;
                    q.EPC = ms.ReceivedMessage.EPC;
                    q.RSSI = ms.ReceivedMessage.RSSI;
                    q.TID = ms.ReceivedMessage.TID;
                }
                #endregion
               
                return;
            }
            if (it is Gate_CtrbLinkConfirm)
            {
                // Only a 10-byte link confirmation is acknowledged; any other length gets no
                // reply.
                if (msg.ReceivedData.Length == 10)
                {
                    Gate_CtrbLinkConfirm m = it as Gate_CtrbLinkConfirm;
                    // The reply reuses the received serial number and is marked as not a return
                    // message.
                    Gate_CtrbLinkConfirm rs = new Gate_CtrbLinkConfirm(m.ReceivedMessage.SerialNumber); rs.IsReturn = false;
                    this.Send(rs);
                }
                return;
            }
        }
        ~Gate()
        {
            // Removing a newly created delegate works because delegates for the same method and
            // target compare equal.
            this.OnMessageNotificationReceived -= new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }


    }
}

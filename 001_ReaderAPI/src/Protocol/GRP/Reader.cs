/*
 * Drives a gate controller whose RFID module speaks LRP or ZALTAZO: most tag and RF commands wrap
 * a sub-protocol message in a Gate_PassingMessages envelope for address 0x01 and pass it to Send,
 * while gate settings such as IP, GPIO and restart go unwrapped. The sub-protocol starts as LRP,
 * changes only through SetProtocol and picks each branching method's messages. GetRfidCapability
 * and GetPowerList set the is16Port and isLrp8 flags that decide antenna handling, so they belong
 * before tag commands. Incoming notifications become RxdTagData for OnTagDataReceived or a waiting
 * ReadTag, and LRP scans run on threads ended by the shared scanTag flag.
 */
using System;
using System.Collections.Generic;
using ReaderAPI.EntityClass;
using ReaderAPI.Core;
using ReaderAPI.Protocol.ZALTAZO;
using System.Threading;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// Framing, connection and transport come from BaseReader. The methods here read each reply
    /// from the message's ReceivedMessage right after Send returns true, and take their error text
    /// from ErrInfo when it returns false.
    /// </summary>
    public class Reader : BaseReader, IReader
    {
        object lockEvent = new object();
        object lockinfo = new object();
        /// <summary>
        /// Raised by the notification handler and by the LRP scan threads. Subscribers can
        /// therefore be called on whichever thread delivers notifications or on a scan thread. The
        /// first argument is always this reader's ReaderName.
        /// </summary>
        public event TagDataReceivedHandle OnTagDataReceived;

        public class messageInfo
        {
            public AutoResetEvent ev;
            public int tagCount;
            public volatile int readCount;
        }

        public Reader():base()
        { }
        /// <summary>
        /// Both named constructors attach the dispatcher to BaseReader's notification event, and
        /// the finalizer detaches it. This subscription is the only route by which incoming tag
        /// notifications reach OnTagDataReceived or a waiting ReadTag.
        /// </summary>
        public Reader(string readerName)
            :base(readerName)
        {
            //通讯层消息接收事件
            this.OnMessageNotificationReceived += Reader_OnMessageNotificationReceived;
        }
        public Reader(string connStr, IPort commPort)
            :base(connStr, commPort)
        {
            //通讯层消息接收事件
            this.OnMessageNotificationReceived += Reader_OnMessageNotificationReceived;
        }

        /// <summary>
        /// Turns exceptions from BaseReader.Connect into text. The result is IsConnected after the
        /// attempt, not whether an exception was thrown, so a reader that was already connected can
        /// return true even with errStr filled.
        /// </summary>
        public bool Connect(out string errStr)
        {
            errStr = "";
            try
            {
                Connect();
                      }
            catch(Exception ex)
            {
                errStr = ex.Message;
            }
            return this.IsConnected;
        }

        private Reader.messageInfo info;

        /// <summary>
        /// Same pattern as Connect, but there is no return value. An empty errStr is the only sign
        /// that Disconnect threw nothing.
        /// </summary>
        public void Disconnect(out string errStr)
        {
            errStr = "";
            try
            {
                Disconnect();
            }
            catch(Exception ex)
            {
                errStr = ex.Message;
            }
        }

        /// <summary>
        /// 通讯层消息接收事件
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="msg"></param>
        void Reader_OnMessageNotificationReceived(BaseReader reader, IMessageNotification msg)
        {
            //数据帧处理
            if ((reader.CommPort is Rs485Port) && (msg is MessageFrame))
            {
                //1. RS485通讯，只接收发送给自己或者发送给所有设备的命令
                byte myAddress = (reader.CommPort as Rs485Port).Address;//RS485模块时通讯端口的设备地址
                // On an RS485 port, a frame is dropped before any dispatch unless its address
                // equals this port's Address or is 0xFF. For example, with port address 0x03, a
                // frame for 0x05 returns here, while frames for 0x03 or 0xFF go on. Send stamps
                // the same Address on outgoing frames.
                byte receivedAddress = (msg as MessageFrame).address;//接收到的数据帧中的设备地址
                if ((receivedAddress != 0xFF) && (myAddress != receivedAddress))
                {
                    return;
                }
            }
            // Top-level tag messages. A real-time inventory notification has its antenna shifted
            // up by one, so antenna 0 on the wire is reported as antenna 1. Gate_RxdTagData
            // already holds a finished RxdTagData, which is passed on unchanged.
            if (msg is RxdRealTimeInventory)
            {
                RxdTagData t = new RxdTagData();
                RxdRealTimeInventory tag = (msg as RxdRealTimeInventory);
                t.Antenna = (byte)(tag.ReceivedMessage.Antenna + 1);
                t.EPC = tag.ReceivedMessage.EPC;
                t.RSSI = tag.ReceivedMessage.RSSI;
                if (OnTagDataReceived != null)
                {
                    OnTagDataReceived(reader.ReaderName, t);
                }
            }
            else if (msg is Gate_RxdTagData)
            {
                Gate_RxdTagData tag = msg as Gate_RxdTagData;
                if (OnTagDataReceived != null)
                {
                    OnTagDataReceived(reader.ReaderName, tag.ReceivedMessage.TagData);
                }
            }

            //Gate_Message协议
            if (msg is Gate_PassingMessages)
            {
                // A passing message carries a raw sub-protocol frame plus its type.
                // Decode.ParseSubMessageNotification turns these into a notification object. The
                // three type checks below each handle one kind of tag report, and any other result
                // is ignored.
                Gate_PassingMessages gateMsg = msg as Gate_PassingMessages;
                //分解子消息
                IMessageNotification readerMsg = Decode.ParseSubMessageNotification(gateMsg.ReceivedMessage.MessageFrame, gateMsg.ReceivedMessage.MType);
                //CRP协议标签
                if (readerMsg is ReaderAPI.Protocol.ZALTAZO.MsgRxdTagData)
                {
                    // ZALTAZO tags carry TID and user data as well as EPC and RSSI. All of them
                    // are copied, so the same RxdTagData can serve either a waiting ReadTag or the
                    // event.
                    RxdTagData t = new RxdTagData();
                    ReaderAPI.Protocol.ZALTAZO.MsgRxdTagData tag = readerMsg as ReaderAPI.Protocol.ZALTAZO.MsgRxdTagData;
                    // ZALTAZO tag frames already carry the antenna number the event uses, so no +1 is
                    // applied here, unlike the LRP branches.
                    t.Antenna = tag.ReceivedMessage.Antenna;
                    t.EPC = tag.ReceivedMessage.EPC;
                    t.RSSI = tag.ReceivedMessage.RSSI;
                    t.TID = tag.ReceivedMessage.TID;
                    t.UserData = tag.ReceivedMessage.UserData;
                    // While ReadTag waits, the tag is its answer, as on ZALTAZO.Reader.
                    if (stInventory != null)
                    {
                        // ev is checked as well as stInventory, because ReadTag clears ev and then
                        // keeps stInventory set for 200 ms after a hit. A tag arriving in that
                        // window passes the outer check and fails this one, so it is neither
                        // stored nor raised.
                        if (stInventory.ev != null)
                        {
                            stInventory.TagData = t;
                            stInventory.ev.Set();
                        }
                    }
                    else if (OnTagDataReceived != null)
                    {
                        OnTagDataReceived(reader.ReaderName, t);
                    }
                }

                // LRP tags nested in a gate frame get the same +1 antenna shift as top-level
                // real-time inventory: wire antenna 2 is reported as 3. Only EPC and RSSI are
                // available here.
                if (readerMsg is ReaderAPI.Protocol.LRP.RxdRealTimeInventory)
                {
                    RxdTagData t = new RxdTagData();
                    ReaderAPI.Protocol.LRP.RxdRealTimeInventory tag = readerMsg as ReaderAPI.Protocol.LRP.RxdRealTimeInventory;
                    t.Antenna = (byte)(tag.ReceivedMessage.Antenna + 1);
                    t.EPC = tag.ReceivedMessage.EPC;
                    t.RSSI = tag.ReceivedMessage.RSSI;
                    if (OnTagDataReceived != null)
                    {
                        OnTagDataReceived(reader.ReaderName, t);
                    }
                }

                if (readerMsg is ReaderAPI.Protocol.RRP.MsgTagInventory)
                {
                    // An RRP inventory frame of 8 bytes or fewer leaves the handler through this
                    // return before any field is read. Longer frames keep the RRP antenna
                    // unshifted and copy TID along with EPC and RSSI.
                    if (readerMsg.ReceivedData.Length <= 8)
                        return;
                    RxdTagData t = new RxdTagData();
                    ReaderAPI.Protocol.RRP.MsgTagInventory tag = readerMsg as ReaderAPI.Protocol.RRP.MsgTagInventory;
                    t.Antenna = tag.ReceivedMessage.Antenna;
                    t.EPC = tag.ReceivedMessage.EPC;
                    t.RSSI = tag.ReceivedMessage.RSSI;
                    t.TID = tag.ReceivedMessage.TID;
                    if (OnTagDataReceived != null)
                    {
                        OnTagDataReceived(reader.ReaderName, t);
                    }
                }
            }
        }

        /// <summary>
        /// Every outgoing message in this class goes through this override, wrapped sub-protocol
        /// commands included. A null message returns false without touching the port.
        /// </summary>
        public override bool Send(IMessage msg)
        {
            //通讯数据包：RS485通讯发送数据时需要填写接收方的设备地址
            //命令数据包：不需要发送目标地址
            if (msg == null)
            {
                return false;
            }
            // On an RS485 port, a MessageFrame gets the port's own Address stamped in before
            // sending. This matches the receive filter, so one Address value is used in both
            // directions. Other ports and other message kinds pass through unchanged.
            if ((CommPort != null) && (CommPort is Rs485Port) && (msg is MessageFrame))
            {
                (msg as MessageFrame).address = (CommPort as Rs485Port).Address;//rs485通讯时发送端口的设备地址
            }
            return base.Send(msg);
        }
        /// <summary>
        /// Sub-protocol of the module behind the gate. It starts as LRP and is changed only by
        /// SetProtocol. A value other than LRP or ZALTAZO makes most methods send nothing and
        /// return whatever their result variable started as.
        /// </summary>
        private ProtocolVersion subprotocolver = ProtocolVersion.LRP;
        ~Reader()
        {
            //通讯层消息接收事件
            this.OnMessageNotificationReceived -= Reader_OnMessageNotificationReceived;
        }

        #region IReader 成员

        /// <summary>
        /// These explicit interface members forward to the BaseReader properties of the same name,
        /// so the interface view and the base view share one state.
        /// </summary>
        ReaderAPI.Core.IPort IReader.CommPort
        {
            get { return CommPort; }
            set { CommPort = value; }
        }

        bool IReader.IsConnected
        {
            get { return IsConnected; }
        }

        /// <summary>
        /// ProtocolVer is the base reader's protocol and is separate from SubProtocolVer. Setting
        /// it through the interface does not change which sub-protocol the commands below build.
        /// </summary>
        ProtocolVersion IReader.ProtocolVer
        {
            get { return ProtocolVer; }
            set { ProtocolVer = value; }
        }
        /// <summary>
        /// Private accessor over subprotocolver. GetFrequency and SetFrequency read the field
        /// directly, which gives the same value.
        /// </summary>
        private ProtocolVersion SubProtocolVer
        {
            get { return subprotocolver; }
            set { subprotocolver = value; }
        }
        string IReader.ReaderName
        {
            get { return ReaderName; }
            set { ReaderName = value; }
        }

        InventoryParam inventoryparam = new InventoryParam();
        public InventoryParam inventoryParam
        {
            get
            {
                return inventoryparam;
            }
            set
            {
                inventoryparam = value;
            }
        }
        /// <summary>
        /// The gate has no module groups. The getter always reports 0, and the setter discards the
        /// value it is given.
        /// </summary>
        byte IReader.Group
        {
            get
            {
                return 0x00;
            }
            set
            {
            }
        }

        /// <summary>
        /// Not supported. The method returns null with an error text, so callers must test for null
        /// before using the result.
        /// </summary>
        public ReaderInfo ReaderInfoQuery(out string errStr)
        {
            errStr = "不支持！";
            return null;
        }

        /// <summary>
        /// The rate is not asked of the device. For an RS232 port it is read from the second
        /// comma-separated field of the connection string, so "COM3,9600" is parsed as the enum
        /// name "R9600"; every other port type reports R115200. A connection string with no comma,
        /// or a rate with no matching enum name, makes this throw.
        /// </summary>
        public BaudRate GetComParameter(out string errStr)
        {
            errStr = "";
            BaudRate baudRate = BaudRate.R115200;
            if(CommPort.Port == PortType.RS232)
            {
                string[] str = CommPort.ConnStr.Split(',');
                baudRate = (BaudRate)Enum.Parse(typeof(BaudRate), "R" + str[1]);
            }
            return baudRate;
        }

        /// <summary>
        /// Returns a map from one-based antenna numbers to power values. Under LRP, isLrp8 (set by
        /// GetRfidCapability) chooses the 8-antenna or the 4-antenna query. A failed Send returns
        /// an empty map with errStr filled, and a reply of an unexpected type returns an empty map
        /// with errStr blank.
        /// </summary>
        public Dictionary<byte, byte> GetPowerList(out string errStr)
        {
            errStr = "";
            Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
            if (SubProtocolVer == ProtocolVersion.LRP)
            {
                if (isLrp8)
                {
                    ReaderAPI.Protocol.LRP.PowerQuery8Ant p = new ReaderAPI.Protocol.LRP.PowerQuery8Ant();
                    Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, p);
                    if (this.Send(wrap))
                    {
                        if (wrap.ReceivedMessage.SubMessage is ReaderAPI.Protocol.LRP.PowerQuery8Ant)
                        {
                            int labels = (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power.Length;
                            // When the 8-antenna reply holds a single value, that value is copied
                            // to every antenna: {30} gives keys 1 to 8 all mapped to 30. Otherwise
                            // each value is numbered in order from 1, so {30, 25, 20} gives 1→30,
                            // 2→25, 3→20.
                            if (labels == 1)
                            {
                                for (byte i = 1; i <= 8; i++)
                                {
                                    powerList.Add(i, (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power[0]);
                                }
                            }
                            else
                            {
                                byte key = 1;
                                foreach (byte power in (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power)
                                {
                                    powerList.Add(key, power);
                                    key++;
                                }
                            }
                        }
                    }
                    else
                    {
                        errStr = wrap.ErrInfo;
                    }
                }
                else
                {
                    ReaderAPI.Protocol.LRP.PowerQuery p = new ReaderAPI.Protocol.LRP.PowerQuery();
                    Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, p);
                    if (this.Send(wrap))
                    {
                        if (wrap.ReceivedMessage.SubMessage is ReaderAPI.Protocol.LRP.PowerQuery)
                        {
                            int labels = (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power.Length;
                            // Same expansion for the 4-antenna query: a single value fills keys 1
                            // to 4, and several values are numbered in order from 1.
                            if (labels == 1)
                            {
                                for (byte i = 1; i <= 4; i++)
                                {
                                    powerList.Add(i, (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power[0]);
                                }
                            }
                            else
                            {
                                byte key = 1;
                                foreach (byte power in (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power)
                                {
                                    powerList.Add(key, power);
                                    key++;
                                }
                            }
                        }
                    }
                    else
                    {
                        errStr = wrap.ErrInfo;
                    }
                }
            }
            else if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                ReaderAPI.Protocol.ZALTAZO.MsgPowerQuery p = new ReaderAPI.Protocol.ZALTAZO.MsgPowerQuery();
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, p);
                if (this.Send(wrap))
                {
                    powerList = ((wrap.ReceivedMessage.SubMessage as MsgPowerQuery).ReceivedMessage.PowerList);
                    // A ZALTAZO power list with 16 or more entries switches this reader into 16-port
                    // mode. From then on, kill, lock, write and inventory commands send the
                    // extended antenna mask. Calling this method therefore also updates is16Port.
                    if (powerList.Count >= 16)
                    {
                        // is16Port is set to true here and in GetRfidCapability, and no method in
                        // this class sets it back to false. A later, shorter list therefore leaves
                        // the 16-port form in use.
                        is16Port = true;
                    }
                }
                else
                {
                    errStr = wrap.ErrInfo;
                }
            }
            return powerList;
        }

        public bool KillTag(ReaderAPI.EntityClass.KillTagParameter param, out string errStr)
        {
            // success starts as true, so a sub-protocol other than LRP or ZALTAZO returns true
            // without sending anything. Under LRP, selectAntenna first moves the work antenna to
            // the lowest antenna in the mask, and a failed switch returns false with that error.
            bool success = true;
            errStr = "";

            if (SubProtocolVer == ProtocolVersion.LRP)
            {
                if (!selectAntenna(param.Antenna, out errStr))
                    return false;
                ReaderAPI.Protocol.LRP.KillTag k = new ReaderAPI.Protocol.LRP.KillTag(param);
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, k);
                if (!this.Send(wrap))
                {
                    errStr = wrap.ErrInfo;
                    success = false;
                }
            }
            else if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                ReaderAPI.Protocol.ZALTAZO.KillTagParameter kp = new ReaderAPI.Protocol.ZALTAZO.KillTagParameter();
                kp.Antenna = (byte)param.Antenna;
                kp.KillPassword = param.KillPassword;
                kp.SelectTagParameter = param.SelectTagParameter;

                MsgKillTag k;
                if (is16Port)
                {
                    // Only the low byte of Antenna goes into kp.Antenna; bits 8 to 23 become the
                    // 16-port mask. For example, Antenna 0x00030201 gives kp.Antenna 0x01 and a
                    // mask of (0x00030201 >> 8) & 0xFFFF = 0x0302.
                    ushort antennaMask = (ushort)(param.Antenna >> 8 & 0xffff);
                    k = new MsgKillTag(kp, antennaMask);
                }
                else
                {
                    k = new MsgKillTag(kp);
                }

                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, k);
                if (!this.Send(wrap))
                {
                    errStr = wrap.ErrInfo;
                    success = false;
                }
            }
            
            return success;
        }

        public bool LockTag(ReaderAPI.EntityClass.LockTagParameter param, out string errStr)
        {
            // Follows KillTag: LRP switches the work antenna first, then sends the lock. ZALTAZO
            // copies the password, the selection and the low antenna byte, and casts LockMemory
            // and LockType across by numeric value, so the two enum sets must use the same
            // numbers.
            bool success = true;
            errStr = "";

            if (SubProtocolVer == ProtocolVersion.LRP)
            {
                if (!selectAntenna(param.Antenna, out errStr))
                    return false;
                ReaderAPI.Protocol.LRP.LockTag l = new ReaderAPI.Protocol.LRP.LockTag(param);
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, l);
                if (!this.Send(wrap))
                {
                    errStr = wrap.ErrInfo;
                    success = false;
                }
            }
            else if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                ReaderAPI.Protocol.ZALTAZO.LockTagParameter lp = new ReaderAPI.Protocol.ZALTAZO.LockTagParameter();
                lp.AccessPassword = param.AccessPassword;
                lp.Antenna = (byte)param.Antenna;
                lp.LockMemory = (ReaderAPI.Protocol.ZALTAZO.LockMemory)param.LockMemory;
                lp.LockType = (ReaderAPI.Protocol.ZALTAZO.LockType)param.LockType;
                lp.SelectTagParameter = param.SelectTagParameter;

                MsgLockTag l;
                if (is16Port)
                {
                    // Same split as KillTag: bits 8 to 23 of Antenna form the 16-port mask, and
                    // the low byte alone went into lp.Antenna above.
                    ushort antennaMask = (ushort)(param.Antenna >> 8 & 0xffff);
                    l = new MsgLockTag(lp, antennaMask);
                }
                else
                {
                    l = new MsgLockTag(lp);
                }

                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, l);
                if (!this.Send(wrap))
                {
                    errStr = wrap.ErrInfo;
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// One run flag shared by every LRP scan thread. ScanEPC and ScanTID set it before starting
        /// a thread, each thread loops while it is true, and Stop clears it. A single Stop
        /// therefore ends all running scans at once.
        /// </summary>
        bool scanTag;
        public bool ScanEPC(uint antenna, bool isLoop, out string errStr)
        {
            bool success = true;
            errStr = "";
            // The power list is queried first for its side effect, which refreshes is16Port before
            // the ZALTAZO branch chooses a message form. errStr from this call is overwritten or kept
            // only if nothing later sets it.
            GetPowerList(out errStr);
            // rs is the 19-byte gate work configuration. Byte 1 is 0x01 and byte 2 is 0x00 here
            // (SetPowerList uses 0x01), and bytes 3 to 6 are set to 0x01 for mask bits 0 to 3.
            // Mask 0x5 sets rs[3] and rs[5]. This configuration is sent in every sub-protocol,
            // before the branch below.
            byte[] rs = new byte[19];
            rs[1] = 0x01;
            rs[2] = 0x00;
            List<byte> antennaSetting = new List<byte>();
            if ((antenna & 0x0001) > 0)
            {
                antennaSetting.Add(0);
                rs[3] = 0x01;
            }
            if ((antenna & 0x0002) > 0)
            {
                antennaSetting.Add(1);
                rs[4] = 0x01;
            }
            if ((antenna & 0x0004) > 0)
            {
                antennaSetting.Add(2);
                rs[5] = 0x01;
            }
            if ((antenna & 0x0008) > 0)
            {
                antennaSetting.Add(3);
                rs[6] = 0x01;
            }
            Gate_WorkReaderConfig w = new Gate_WorkReaderConfig(rs);
            this.Send(w);

            if (SubProtocolVer == ProtocolVersion.LRP)
            {
                scanTag = true;
                try
                {
                    // LRP has no continuous ZALTAZO-style inventory here. A background thread instead
                    // keeps switching antennas and reading EPC memory until stopped, and this
                    // method returns as soon as the thread is started. isLoop is not used on this
                    // path.
                    Thread thread = new Thread(new ParameterizedThreadStart(scanEPC));
                    // The thread receives the whole uint mask boxed as an object. scanEPC converts
                    // it with Convert.ToByte, so the mask must not exceed 0xFF. The thread is not
                    // marked as a background thread, so it keeps the process alive until Stop
                    // clears scanTag.
                    thread.Start(antenna);
                    success = true;
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message);
                    errStr = ex.Message;
                    success = false;
                }
            }
            else if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                //设置天线
                MsgAntennaConfig a = new MsgAntennaConfig((byte)antenna);//设置天线使能
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, a);
                // On a 16-port module the antenna-enable message is not sent and success stays
                // true; the antennas then travel only in the inventory's mask. Otherwise a failed
                // antenna config skips the inventory, and the else branch below reports that
                // reply's error.
                if (!is16Port)
                {
                    success = this.Send(wrap);
                }
                if (success)
                {
                    //扫描标签
                    ReaderAPI.Protocol.ZALTAZO.ScanTagParameter p = new ReaderAPI.Protocol.ZALTAZO.ScanTagParameter();
                    p.Antenna = (byte)antenna;
                    p.IsLoop = isLoop;

                    MsgTagInventory t;
                    if (is16Port)
                    {
                        // Bits 8..23 of the antenna number form the 16-port mask.
                        ushort antennaMask = (ushort)(antenna >> 8 & 0xffff);
                        t = new MsgTagInventory(p, antennaMask);
                    }
                    else
                    {
                        t = new MsgTagInventory(p);
                    }
                    Gate_PassingMessages wrap2 = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, t);
                    if (!this.Send(wrap2))
                    {
                        try
                        {
                            // On failure, getErrInfo receives the reply's ConfigResult as two hex
                            // digits to fill ErrInfo, which then becomes errStr. An exception
                            // here, such as one from a missing SubMessage, is swallowed, and
                            // errStr keeps whatever GetPowerList left in it.
                            if (wrap2.ReceivedMessage.SubMessage != null)
                            {
                                (wrap2.ReceivedMessage.SubMessage as MsgTagInventory).getErrInfo((wrap2.ReceivedMessage.SubMessage as MsgTagInventory).ReceivedMessage.ConfigResult.ToString("X2"));
                            }
                            errStr = wrap2.ReceivedMessage.SubMessage.ErrInfo;
                        }
                        catch (Exception e)
                        {
                        }
                        success = false;
                    }
                }
                else
                {
                    try
                    {
                        if (wrap.ReceivedMessage.SubMessage != null)
                        {
                            (wrap.ReceivedMessage.SubMessage as MsgAntennaConfig).getErrInfo((wrap.ReceivedMessage.SubMessage as MsgAntennaConfig).ReceivedMessage.ConfigResult.ToString("X2"));
                        }
                        errStr = wrap.ReceivedMessage.SubMessage.ErrInfo;
                    }
                    catch (Exception e)
                    {
                    }
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// Thread body for LRP EPC scans. Each pass visits the antennas in the low four mask bits
        /// in order 0 to 3. For each one it switches the work antenna, reads EPC memory from
        /// address 0 with length 6, and raises the tag. A failed switch or read just moves on to
        /// the next antenna.
        /// </summary>
        void scanEPC(object obj)
        {
            byte antenna = Convert.ToByte(obj);

            List<byte> antennaSetting = new List<byte>();
            if ((antenna & 0x01) > 0)
            {
                antennaSetting.Add(0);
            }
            if ((antenna & 0x02) > 0)
            {
                antennaSetting.Add(1);
            }
            if ((antenna & 0x04) > 0)
            {
                antennaSetting.Add(2);
            }
            if ((antenna & 0x08) > 0)
            {
                antennaSetting.Add(3);
            }
            // With a mask of 0 the antenna list is empty, so the loop only yields until Stop
            // clears scanTag.
            do
            {
                foreach (byte ant in antennaSetting)
                {
                    // Checking scanTag before each antenna lets Stop end a pass partway through.
                    // The second check before raising the event drops a tag whose read finished
                    // just after Stop.
                    if (!scanTag)
                        break;
                    ReaderAPI.Protocol.LRP.WorkAntennaConfig wac = new ReaderAPI.Protocol.LRP.WorkAntennaConfig(ant);
                    Gate_PassingMessages w = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, wac);
                    if (this.Send(w))
                    {
                        ReadTagParameter readp = new ReadTagParameter();
                        readp.MemoryBank = MemoryBank.EPCMemory;
                        readp.MemoryBankPtr = 0;//epc区从0地址开始读
                        readp.MemoryBankLen = 6;

                        ReaderAPI.Protocol.LRP.ReadTag tagData = new ReaderAPI.Protocol.LRP.ReadTag(readp);
                        Gate_PassingMessages rxdmsg = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, tagData);
                        if (this.Send(rxdmsg))
                        {
                            if (rxdmsg.ReceivedMessage.SubMessage is ReaderAPI.Protocol.LRP.ReadTag)
                            {
                                try
                                {
                                    // Writes the EPC length to the console. If TagData or its EPC
                                    // is null this throws, and the empty catch then drops that
                                    // tag.
                                    Console.WriteLine((rxdmsg.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.ReadTag).ReceivedMessage.TagData.EPC.Length);

                                    if (scanTag)
                                    {
                                        if (OnTagDataReceived != null)
                                        {
                                            OnTagDataReceived(this.ReaderName, (rxdmsg.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.ReadTag).ReceivedMessage.TagData);
                                        }
                                    }
                                }
                                catch
                                { }
                            }
                        }
                    }
                }
                // Yield gives up the rest of the time slice between passes. There is no sleep, so
                // the thread sends commands continuously until stopped.
                System.Threading.Thread.Yield();
            }
            while (scanTag) ;
        }

        public bool ScanTID(uint antenna, bool isLoop, byte maxLenght, out string errStr)
        {
            // Unlike ScanEPC, neither the gate work configuration nor an antenna-enable message is
            // sent first. Under LRP a thread is started that reads TID memory; under ZALTAZO the
            // antennas travel only in the inventory message.
            bool success = true;
            errStr = "";

            //CRP协议下不需要设置功率和天线状态
            if (SubProtocolVer == ProtocolVersion.LRP)
            {
                scanTag = true;
                try
                {
                    Thread thread = new Thread(new ParameterizedThreadStart(scanTid));
                    thread.Start(antenna);
                    success = true;
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message);
                    errStr = ex.Message;
                    success = false;
                }
            }
            else if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                //设置天线
                List<byte> antennaSetting = new List<byte>();
                if ((antenna & 0x0001) > 0)
                {
                    antennaSetting.Add(0);
                }
                if ((antenna & 0x0002) > 0)
                {
                    antennaSetting.Add(1);
                }
                if ((antenna & 0x0004) > 0)
                {
                    antennaSetting.Add(2);
                }
                if ((antenna & 0x0008) > 0)
                {
                    antennaSetting.Add(3);
                }
                if (success)
                {
                    //扫描标签
                    ReaderAPI.Protocol.ZALTAZO.ScanTagParameter p = new ReaderAPI.Protocol.ZALTAZO.ScanTagParameter();
                    p.Antenna = (byte)antenna;
                    p.IsLoop = isLoop;
                    // In this parameter, byte 1 carries the length, the same layout ReadTag
                    // builds, so {0, 0x06} asks for a TID length of 6.
                    p.TidParameter = new byte[] { 0, 0x06 };
                    MsgTagInventory t;
                    if (is16Port)
                    {
                        // As in ScanEPC, bits 8 to 23 of the antenna number form the 16-port mask,
                        // while only the low byte went into p.Antenna.
                        ushort antennaMask = (ushort)(antenna >> 8 & 0xffff);
                        t = new MsgTagInventory(p, antennaMask);
                    }
                    else
                    {
                        t = new MsgTagInventory(p);
                    }
                    Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, t);
                    // Failure text is taken from the inventory reply's ConfigResult. If that
                    // lookup throws, errStr stays empty while the method still returns false.
                    if (!this.Send(wrap))
                    {
                        try
                        {
                            if (wrap.ReceivedMessage.SubMessage != null)
                            {
                                (wrap.ReceivedMessage.SubMessage as MsgTagInventory).getErrInfo((wrap.ReceivedMessage.SubMessage as MsgTagInventory).ReceivedMessage.ConfigResult.ToString("X2"));
                            }
                            errStr = wrap.ReceivedMessage.SubMessage.ErrInfo;
                        }
                        catch (Exception e)
                        {
                        }
                        success = false;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Same loop as scanEPC, but over all eight low mask bits, antennas 0 to 7, reading TID
        /// memory from address 0 with length 6. Mask 0x81 visits antennas 0 and 7.
        /// </summary>
        void scanTid(object obj)
        {
            byte antenna = Convert.ToByte(obj);

            List<byte> antennaSetting = new List<byte>();
            if ((antenna & 0x01) > 0)
            {
                antennaSetting.Add(0);
            }
            if ((antenna & 0x02) > 0)
            {
                antennaSetting.Add(1);
            }
            if ((antenna & 0x04) > 0)
            {
                antennaSetting.Add(2);
            }
            if ((antenna & 0x08) > 0)
            {
                antennaSetting.Add(3);
            }
            if ((antenna & 0x10) > 0)
            {
                antennaSetting.Add(4);
            }
            if ((antenna & 0x20) > 0)
            {
                antennaSetting.Add(5);
            }
            if ((antenna & 0x40) > 0)
            {
                antennaSetting.Add(6);
            }
            if ((antenna & 0x80) > 0)
            {
                antennaSetting.Add(7);
            }
            do
            {
                foreach (byte ant in antennaSetting)
                {
                    if (!scanTag)
                        break;
                    ReaderAPI.Protocol.LRP.WorkAntennaConfig wac = new ReaderAPI.Protocol.LRP.WorkAntennaConfig(ant);
                    Gate_PassingMessages w = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, wac);
                    if (this.Send(w))
                    {
                        //读TID数据区
                        ReadTagParameter readp = new ReadTagParameter();
                        readp.MemoryBank = MemoryBank.TIDMemory;
                        readp.MemoryBankPtr = 0;
                        readp.MemoryBankLen = 6;

                        // SubProtocolVer is checked on every antenna. If SetProtocol switches to
                        // ZALTAZO while the thread runs, it keeps switching LRP work antennas but
                        // skips the reads.
                        if (SubProtocolVer == ProtocolVersion.LRP)
                        {
                            ReaderAPI.Protocol.LRP.ReadTag tagData = new ReaderAPI.Protocol.LRP.ReadTag(readp);
                            Gate_PassingMessages rxdmsg = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, tagData);
                            if (this.Send(rxdmsg))
                            {
                                if (rxdmsg.ReceivedMessage.SubMessage is ReaderAPI.Protocol.LRP.ReadTag)
                                {
                                    try
                                    {
                                        Console.WriteLine((rxdmsg.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.ReadTag).ReceivedMessage.TagData.TID.Length);

                                        if (scanTag)
                                        {
                                            if (OnTagDataReceived != null)
                                            {
                                                OnTagDataReceived(this.ReaderName, (rxdmsg.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.ReadTag).ReceivedMessage.TagData);
                                            }
                                        }
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                    }
                }
                System.Threading.Thread.Yield();
            }
            while (scanTag) ;
        }

        /// <summary>
        /// Sent straight to the gate without a wrapper, so it works under either sub-protocol. The
        /// connection string is not updated, so GetComParameter keeps reporting the rate parsed
        /// from it.
        /// </summary>
        public bool SetComParameter(BaudRate baudRate, out string errStr)
        {
            bool success = false;
            errStr = "";
            ComBaudrateConfig p = new ComBaudrateConfig(baudRate);
            if (this.Send(p))
            {
                success = true;
            }
            else
            {
                errStr = p.ErrInfo;
            }
            return success;
        }

        public bool SetEpcBasebandParameter(Dictionary<EntityClass.EpcBasebandParam, byte> paramList, out string errStr)
        {
            // Not supported; the method always returns false with this text.
            errStr = "不支持的指令";
            return false;
        }

        /// <summary>
        /// Only IP, gateway and subnet come from the caller. The port is fixed at 9090, and
        /// GetIpParameter does not copy a port back.
        /// </summary>
        public bool SetIpParameter(IpParameter ipParam, out string errStr)
        {
            bool success = false;
            errStr = "";
            Gate_IpParameter ip = new Gate_IpParameter();
            ip.IP = ipParam.IP;
            ip.Gateway = ipParam.Gateway;
            ip.Subnet = ipParam.Subnet;
            ip.Port = 9090;
            Gate_CtrbIPConfig p = new Gate_CtrbIPConfig(ip);
            if (this.Send(p))
            {
                success = true;
            }
            else
            {
                errStr = p.ErrInfo;
            }
            return success;
        }

        public bool SetPowerList(Dictionary<byte, byte> powerList, out string errStr)
        {
            bool success = false;
            errStr = "";

            //设置全部选中
            byte[] rs = new byte[19];
            Dictionary<byte, byte> ps = new Dictionary<byte, byte>();
            if (powerList.Count != 8)
            {
                // A list with other than 8 entries is merged into the current powers from
                // GetPowerList, so antennas not named keep their values. Keys up to 8 mark rs[key
                // + 2]: {2:20} sets ps[2] = 20 and rs[4]. If GetPowerList fails, ps starts empty
                // and only the given keys are sent.
                ps = GetPowerList(out errStr);

                foreach (byte key in powerList.Keys)
                {
                    ps[key] = powerList[key];
                    if (key <= 8)
                    {
                        rs[key + 2] = 0x01;
                    }
                }
            }
            else
            {
                // Exactly 8 entries replace everything. Keys 1 to 4 mark rs[3] to rs[6], and keys
                // above 4 mark rs[key + 6], so key 6 marks rs[12]. A key of 13 or more gives an
                // index past the 19 bytes and throws.
                foreach (byte key in powerList.Keys)
                {
                    ps.Add(key, powerList[key]);
                    if (key > 4)
                    {
                        rs[key + 6] = 0x01;
                    }
                    else
                    {
                        rs[key + 2] = 0x01;
                    }
                }
            }
            byte[] pl = new byte[ps.Count];
            int i = 0;
            rs[1] = 0x01;
            rs[2] = 0x01;
            // pl takes the values in the dictionary's enumeration order, with no sort by key. The
            // LRP power message therefore depends on that order matching the antenna order.
            foreach (byte key in ps.Keys)
            {
                pl[i++] = ps[key];
            }

            if (SubProtocolVer == ProtocolVersion.LRP)
            {
                ReaderAPI.Protocol.LRP.PowerConfig p = new ReaderAPI.Protocol.LRP.PowerConfig(pl);
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, p);
                // Under LRP the gate work configuration is sent only after the module accepts the
                // powers, and its own Send result does not affect success. Under ZALTAZO the
                // dictionary itself is sent, and no work configuration goes out.
                if (this.Send(wrap))
                {
                    Gate_WorkReaderConfig w = new Gate_WorkReaderConfig(rs);
                    this.Send(w);
                    success = true;
                }
                else
                {
                    errStr = wrap.ErrInfo;
                }
            }
            else if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                MsgPowerConfig p = new MsgPowerConfig(ps);
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, p);
                if (this.Send(wrap))
                {
                    success = true;
                }
                else
                {
                    errStr = wrap.ErrInfo;
                }
            }

            return success;
        }

        public bool Stop(out string errStr)
        {
            bool success = true;
            errStr = "";

            // Under LRP, scanTag is cleared before the gate message, so the scan threads end at
            // their next check even if the manual-inventory stop fails. Under ZALTAZO, MsgStop is
            // sent and scanTag is left unchanged; a failure is decoded from the reply's
            // ConfigResult, as in ScanEPC.
            if (SubProtocolVer == ProtocolVersion.LRP)
            {
                //手动停止盘存
                scanTag = false;

                //手动停止
                Gate_ManualInventory invenstory = new Gate_ManualInventory(false);
                if (!this.Send(invenstory))
                {
                    errStr = invenstory.ErrInfo;
                    success = false;
                }
                else
                {
                    success = true;
                }
            }
            else if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                MsgStop m = new MsgStop();
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, m);
                if (!this.Send(wrap))
                {
                    try
                    {
                        if (wrap.ReceivedMessage.SubMessage != null)
                        {
                            (wrap.ReceivedMessage.SubMessage as MsgStop).getErrInfo((wrap.ReceivedMessage.SubMessage as MsgStop).ReceivedMessage.ConfigResult.ToString("X2"));
                        }
                        errStr = wrap.ReceivedMessage.SubMessage.ErrInfo;
                    }
                    catch (Exception e)
                    {
                    }
                    success = false;
                }
            }
            return success;
        }

        public bool TagInventory(ReaderAPI.EntityClass.ScanTagParameter param, out string errStr)
        {
            bool success = true;
            //last position
            int flag = 0;
            errStr = "";
            try
            {
                // Only the low byte of the antenna number goes into the antenna config and the
                // inventory parameter. Bits 8 to 23 become the 16-port mask further down.
                byte antenna = (byte)(param.Antenna & 0xFF);
                flag = 3;
                if (SubProtocolVer == ProtocolVersion.LRP)
                {
                    // Under LRP, inventory is a single gate manual-inventory start, with no
                    // background thread. Stop sends the matching manual-inventory stop.
                    Gate_ManualInventory invenstory = new Gate_ManualInventory(true);
                    if (!this.Send(invenstory))
                    {
                        errStr = invenstory.ErrInfo;
                        success = false;
                    }
                    else
                    {
                        success = true;
                    }
                }
                else if (SubProtocolVer == ProtocolVersion.ZALTAZO)
                {
                    //设置天线
                    MsgAntennaConfig a = new MsgAntennaConfig(antenna);//设置天线使能
                    Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, a);
                    Log.Error("is16Port:" + is16Port);
                    // The antenna-enable message is sent only when neither is16Port nor isLrp8 is
                    // set; otherwise success stays true and the inventory carries the antennas.
                    // ScanEPC skips this message only on 16-port modules.
                    if (!is16Port&&!isLrp8)
                    {
                        success = this.Send(wrap);
                    }
                    if (success)
                    {
                        flag = 4;
                        //扫描标签
                        ReaderAPI.Protocol.ZALTAZO.ScanTagParameter p = new ReaderAPI.Protocol.ZALTAZO.ScanTagParameter();
                        p.Antenna = antenna;
                        // ZALTAZO inventory started here always loops until Stop.
                        p.IsLoop = true;
                        p.TidParameter = param.TidParameter;
                        p.UserDataParameter = param.UserDataParameter;

                        MsgTagInventory t;
                        if (is16Port)
                        {
                            flag = 5;
                            // Bits 8 to 23 of the caller's Antenna become the 16-port mask, as in
                            // the other ZALTAZO commands.
                            ushort antennaMask = (ushort)(param.Antenna >> 8 & 0xffff);
                            t = new MsgTagInventory(p, antennaMask);
                        }
                        else
                        {
                            t = new MsgTagInventory(p);
                        }
                        Gate_PassingMessages wrap2 = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, t);
                        if (!this.Send(wrap2))
                        {
                            flag = 6;
                            try
                            {
                                if (wrap2.ReceivedMessage.SubMessage != null)
                                {
                                    (wrap2.ReceivedMessage.SubMessage as MsgTagInventory).getErrInfo((wrap2.ReceivedMessage.SubMessage as MsgTagInventory).ReceivedMessage.ConfigResult.ToString("X2"));
                                }
                                errStr = wrap2.ReceivedMessage.SubMessage.ErrInfo;
                            }
                            catch (Exception e)
                            {
                            }
                            success = false;
                        }
                    }
                    else
                    {
                        flag = 7;
                        try
                        {
                            if (wrap.ReceivedMessage.SubMessage != null)
                            {
                                (wrap.ReceivedMessage.SubMessage as MsgAntennaConfig).getErrInfo((wrap.ReceivedMessage.SubMessage as MsgAntennaConfig).ReceivedMessage.ConfigResult.ToString("X2"));
                            }
                            errStr = wrap.ReceivedMessage.SubMessage.ErrInfo;
                        }
                        catch (Exception e)
                        {
                        }
                        success = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("flag:" + flag);
            }
            return success;
        }

        public bool EpcMatch(byte[] epc, out string errStr)
        {
            errStr = "";

            if (SubProtocolVer == ProtocolVersion.LRP)
            {
                // The EPC filter is applied to index 0. Under ZALTAZO nothing is sent and the method
                // reports true.
                ReaderAPI.Protocol.LRP.EpcMatchConfig em = new ReaderAPI.Protocol.LRP.EpcMatchConfig(0, epc);
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, em);
                // The result is Send's result alone. errStr stays empty even when the Send fails.
                return this.Send(wrap);
            }
            return true;
        }

        public bool WriteTag(ReaderAPI.EntityClass.WriteTagParameter param, out string errStr)
        {
            bool success = false;
            errStr = "";

            if (SubProtocolVer == ProtocolVersion.LRP)
            {
                // LRP switches to the lowest antenna in the mask first. The write then counts as
                // done only when the reply is a WriteTagBlock with ConfigResult 0x10. Any other
                // code returns false with the reply's ErrInfo, and a reply of another type returns
                // false with errStr empty.
                if (!selectAntenna(param.Antenna, out errStr))
                    return false;
                ReaderAPI.Protocol.LRP.WriteTagBlock wtb = new ReaderAPI.Protocol.LRP.WriteTagBlock(param);
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, wtb);
                if (this.Send(wrap))
                {
                    if (wrap.ReceivedMessage.SubMessage is ReaderAPI.Protocol.LRP.WriteTagBlock)
                    {

                        if ((wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.WriteTagBlock).ReceivedMessage.ConfigResult != 0x10)
                        {
                            errStr = (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.WriteTagBlock).ErrInfo;
                            success = false;
                        }
                        else
                        {
                            success = true;
                        }
                    }
                }
                else
                {
                    errStr = wrap.ErrInfo;
                    success = false;
                }
            }
            else if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                ReaderAPI.Protocol.ZALTAZO.WriteTagParameter p = new ReaderAPI.Protocol.ZALTAZO.WriteTagParameter();
                // Antenna is copied without a low-byte cast here, unlike KillTag and LockTag. On
                // 16-port modules bits 8 to 23 also go in as the mask.
                p.Antenna = param.Antenna;
                p.MemoryBank = param.MemoryBank;
                p.MemoryBankPtr = param.MemoryBankPtr;
                p.WriteData = param.WriteData;
                p.SelectTagParameter = param.SelectTagParameter;
                p.AccessPassword = param.AccessPassword;
                p.BlockWriteParameter = param.BlockWriteParameter;

                MsgWriteTag wtb;
                if (is16Port)
                {
                    ushort antennaMask = (ushort)(param.Antenna >> 8 & 0xffff);
                    wtb = new MsgWriteTag(p, antennaMask);
                }
                else
                {
                    wtb = new MsgWriteTag(p);
                }
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, wtb);
                success = this.Send(wrap);
                if (!success)
                {
                    try
                    {
                        if (wrap.ReceivedMessage.SubMessage != null)
                        {
                            (wrap.ReceivedMessage.SubMessage as MsgWriteTag).getErrInfo((wrap.ReceivedMessage.SubMessage as MsgWriteTag).ReceivedMessage.WriteResult.ToString("X2"));
                        }
                        errStr = wrap.ReceivedMessage.SubMessage.ErrInfo;
                    }
                    catch (Exception e)
                    {
                    }
                    success = false;
                }
            }
            return success;
        }

        Dictionary<EntityClass.EpcBasebandParam, byte> IReader.GetEpcBasebandParameter(out string errStr)
        {
            // Not supported; the method returns null with this text.
            errStr = "不支持的指令";
            return null;
        }

        IpParameter IReader.GetIpParameter(out string errStr)
        {
            // Queried straight at the gate, whatever the sub-protocol. Only IP, subnet and gateway
            // are copied, and a failed Send returns null.
            errStr = "";
            IpParameter ip = null;

            Gate_CtrbIPQuery q = new Gate_CtrbIPQuery();
            if (this.Send(q))
            {
                ip = new IpParameter();
                ip.IP = q.ReceivedMessage.IPParam.IP;
                ip.Subnet = q.ReceivedMessage.IPParam.Subnet;
                ip.Gateway = q.ReceivedMessage.IPParam.Gateway;
            }
            else
            {
                errStr = q.ErrInfo;
            }

            return ip;
        }

        /// <summary>
        /// Module size flags. is16Port selects the extended-mask constructor in the ZALTAZO kill,
        /// lock, write, read and inventory commands. isLrp8 selects the 8-antenna power query and,
        /// together with is16Port, suppresses the antenna-enable step in TagInventory. Both start
        /// false and are only ever set to true.
        /// </summary>
        bool isLrp8 = false;
        bool is16Port = false;
        RfidCapabilityQueryResponse IReader.GetRfidCapability(out string errStr)
        {
            errStr = "";
            RfidCapabilityQueryResponse rfid = new RfidCapabilityQueryResponse();
            // Under ZALTAZO the capability query is sent with IsReturn set, and the antenna count
            // decides the flags: 16 or more sets is16Port, 8 to 15 sets isLrp8, and fewer sets
            // neither. For example, 12 antennas sets isLrp8. Every field of the reply is copied
            // into rfid.
            if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                ReaderAPI.Protocol.ZALTAZO.MsgRfidCapabilityQuery r = new ReaderAPI.Protocol.ZALTAZO.MsgRfidCapabilityQuery();
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, r);
                wrap.IsReturn = true;
                if (this.Send(wrap))
                {
                    if (wrap.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                    {
                        ReaderAPI.Protocol.ZALTAZO.MsgRfidCapabilityQuery msgRfid = (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.ZALTAZO.MsgRfidCapabilityQuery); 
                        int antennaCount = msgRfid.ReceivedMessage.AntennaCount;//天线数目
                        if (antennaCount >= 16)
                        {
                            is16Port = true;
                        }
                        else if (antennaCount >= 8)
                        {
                            isLrp8 = true;
                        }
                        rfid.AntennaCount = msgRfid.ReceivedMessage.AntennaCount;
                        rfid.FreqList = msgRfid.ReceivedMessage.FreqList;
                        rfid.MaxPower = msgRfid.ReceivedMessage.MaxPower;
                        rfid.MinPower = msgRfid.ReceivedMessage.MinPower;
                        rfid.RfidProtocolList = msgRfid.ReceivedMessage.RfidProtocolList;
                        return rfid;
                    }
                }
            }
            else
            { //8天线LRP的支持情况
                // Under LRP the capability is inferred from the 8-antenna power query. A reply of
                // 1 or 8 power values sets isLrp8 and returns an object with only AntennaCount 8.
                // Any other count, a failed Send or a non-success status falls through to null, as
                // do failed ZALTAZO queries.
                if(SubProtocolVer == ProtocolVersion.LRP)
                { 
                    ReaderAPI.Protocol.LRP.PowerQuery8Ant p = new ReaderAPI.Protocol.LRP.PowerQuery8Ant();
                    Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, p);
                    if (Send(wrap))
                    {
                        if (wrap.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            int labels = (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power.Length;
                            if (labels == 1 || labels == 8)
                            {
                                isLrp8 = true;
                                rfid.AntennaCount = 8;
                                return rfid;
                            }
                        }
                    }
                }
            }
            return null;
        }

        bool IReader.KeepAlive(int msgSerialNumber, out string errStr)
        {
            // Nothing is sent. The method returns true with the text in errStr.
            errStr = "不支持的指令";
            return true;
        }

        public bool ResetReader(out string errStr)
        {
            bool success = false;
            errStr = "";

            // The restart goes straight to the gate. true only means the Send succeeded.
            Gate_CtrbRestart m = new Gate_CtrbRestart();
            if (this.Send(m))
            {
                success = true;
            }
            else
            {
                success = false;
                errStr = m.ErrInfo;
            }

            return success;
        }

        public bool SetReaderAddress(byte address, out string errStr)
        {
            bool success = false;
            errStr = "";

            // Only the gate's address is changed. The local Rs485Port.Address used by Send and by
            // the receive filter is not touched, so frames keep using the old address until the
            // port is updated.
            ReaderAddressConfig r = new ReaderAddressConfig(address);
            if (this.Send(r))
            {
                success = true;
            }
            else
            {
                errStr = r.ErrInfo;
            }

            return success;
        }

        /// <summary>
        /// Makes the lowest antenna of the mask the LRP work antenna through the gate, as scanEPC
        /// does, so that a tag command acts on the antenna it names; an empty mask keeps the
        /// current one.
        /// </summary>
        private bool selectAntenna(uint antenna, out string errStr)
        {
            errStr = "";
            // Only bits 0 to 7 are examined, and the method returns after the first set bit. Mask
            // 0x0C therefore selects antenna 2, and antenna 3 is never used.
            for (byte ant = 0; ant < 8; ant++)
            {
                if ((antenna & 1 << ant) > 0)
                {
                    Gate_PassingMessages w = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, new ReaderAPI.Protocol.LRP.WorkAntennaConfig(ant));
                    if (!this.Send(w))
                    {
                        errStr = w.ErrInfo;
                        return false;
                    }
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Not supported by the gate, as SetEpcBasebandParameter.
        /// </summary>
        public bool SwitchModuleGroup(byte group, out string errStr)
        {
            errStr = "不支持的指令";
            return false;
        }

        /// <summary>
        /// Not supported by the gate; -1 is no group number.
        /// </summary>
        public int GetModuleGroup(out string errStr)
        {
            errStr = "不支持的指令";
            return -1;
        }

        public Dictionary<byte, byte> GetGpiLevel(out string errStr)
        {
            errStr = "";
            // Inputs 1 to 4 are queried one at a time. A failed input is left out of the map and
            // its error overwrites errStr, so a partial map comes back with only the last
            // failure's text.
            Dictionary<byte, byte> gpilevel = new Dictionary<byte, byte>();
            //1,2,3,4
            for (int i = 1; i <= 4; i++)
            {
                Gate_GpiQuery gpi = new Gate_GpiQuery((byte)i);//gpi=i
                if (Send(gpi))
                {
                    gpilevel.Add((byte)i, gpi.ReceivedMessage.Level);
                }
                else
                {
                    errStr = gpi.ErrInfo;
                }
            }
            return gpilevel;
        }

        public bool SetGpoLevel(Dictionary<byte, byte> gpoLevel, out string errStr)
        {
            bool success = true;
            errStr = "";

            // One gate message is sent per output. A failure does not stop the rest: success ends
            // false, and errStr keeps the last failure's text. An empty dictionary sends nothing
            // and returns true.
            foreach (byte key in gpoLevel.Keys)
            {
                Gate_GpoConfig gpo = new Gate_GpoConfig(key, gpoLevel[key]);
                if (!Send(gpo))
                {
                    success = false;
                    errStr = gpo.ErrInfo;
                }
            }

            return success;
        }

        public RxdTagData ReadTag(ReadTagParameter param, out string errStr)
        {
            errStr = "";
            RxdTagData tag = null;
            if (SubProtocolVer == ProtocolVersion.LRP)
            {
                // Under LRP, the lowest antenna in the mask becomes the work antenna and the read
                // uses param as given. null means the switch failed, the Send failed, or the reply
                // was of another type.
                if (!selectAntenna(param.Antenna, out errStr))
                    return null;
                ReaderAPI.Protocol.LRP.ReadTag rt = new ReaderAPI.Protocol.LRP.ReadTag(param);
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, rt);
                if (this.Send(wrap))
                {
                    if (wrap.ReceivedMessage.SubMessage is ReaderAPI.Protocol.LRP.ReadTag)
                    {
                        tag = (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.ReadTag).ReceivedMessage.TagData;
                    }
                }
                else
                {
                    errStr = wrap.ErrInfo;
                }
            }
            else if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                //扫描标签
                ReaderAPI.Protocol.ZALTAZO.ScanTagParameter p = new ReaderAPI.Protocol.ZALTAZO.ScanTagParameter();
                p.Antenna = param.Antenna;
                p.IsLoop = false;
                p.SelectTagParameter = param.SelectTagParameter;
                // For ZALTAZO, a read is a single non-looping inventory that asks for the chosen bank.
                // The EPC bank adds no extra parameter.
                switch (param.MemoryBank)
                {
                    case MemoryBank.TIDMemory:
                        // The TID parameter keeps byte 0 at 0 and puts the requested length in
                        // byte 1.
                        p.TidParameter = new byte[2];
                        p.TidParameter[1] = param.MemoryBankLen;
                        break;
                    case MemoryBank.UserMemory:
                        p.UserDataParameter = new byte[3];
                        // User memory is requested as pointer high byte, pointer low byte, then
                        // length. MemoryBankPtr 0x0102 with length 4 gives {0x01, 0x02, 0x04}.
                        p.UserDataParameter[0] = (byte)(param.MemoryBankPtr >> 8);
                        p.UserDataParameter[1] = (byte)(param.MemoryBankPtr & 0xFF);
                        p.UserDataParameter[2] = param.MemoryBankLen;
                        break;
                }

                // On a 16-port module bits 8..23 of the antenna number form the 16-port mask.
                MsgTagInventory t = is16Port ? new MsgTagInventory(p, (ushort)(param.Antenna >> 8 & 0xffff)) : new MsgTagInventory(p);
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, t);

                // stInventory is created before the command goes out, so a tag notification
                // arriving at any point afterwards is caught. While it is non-null, ZALTAZO tags
                // go to this slot instead of OnTagDataReceived.
                stInventory = new ReaderAPI.Protocol.ZALTAZO.Reader.SingleTagInventoryInfo();
                stInventory.ev = new AutoResetEvent(false);
                // Send's own result is not used. Only the event decides whether a tag is returned.
                this.Send(wrap);
                // The method waits at most 1000 ms for that signal. On timeout the wait is ended, so
                // later tags are raised again, and null is returned with the reply's error.
                if (stInventory.ev.WaitOne(1000, true))
                {
                    tag = stInventory.TagData;
                    stInventory.ev = null;
                    // The 200 ms pause blocks the caller before the handler returns to raising
                    // events. During that time ev is already null, so incoming tags are dropped.
                    System.Threading.Thread.Sleep(200);
                    stInventory = null;
                }
                else
                {
                    stInventory = null;
                    try
                    {
                        if (wrap.ReceivedMessage.SubMessage != null)
                        {
                            (wrap.ReceivedMessage.SubMessage as MsgTagInventory).getErrInfo((wrap.ReceivedMessage.SubMessage as MsgTagInventory).ReceivedMessage.ConfigResult.ToString("X2"));
                        }
                        errStr = wrap.ReceivedMessage.SubMessage.ErrInfo;
                    }
                    catch (Exception e)
                    {
                    }
                }
            }

            return tag;
        }
        /// <summary>
        /// Slot for a pending single-tag read, shared by ReadTag and the notification handler, and
        /// null when no ZALTAZO read is waiting. It holds one read at a time.
        /// </summary>
        ReaderAPI.Protocol.ZALTAZO.Reader.SingleTagInventoryInfo stInventory;
        public FrequencyParameter GetFrequency(out string errStr)
        {
            errStr = "";
            FrequencyParameter fre = new FrequencyParameter();
            if (subprotocolver == ProtocolVersion.LRP)
            {
                ReaderAPI.Protocol.LRP.FrequencyQuery q = new ReaderAPI.Protocol.LRP.FrequencyQuery();
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, q);
                if (Send(wrap))
                {
                    if (wrap.ReceivedMessage.SubMessage is ReaderAPI.Protocol.LRP.FrequencyQuery)
                    {
                        Byte bamd = (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.FrequencyBand;
                        switch(bamd)
                        {
                            // The FCC channel indices are shifted down by 7 for callers, so start
                            // 10 and end 12 give the list {3, 4, 5}. Each band lists every index
                            // from start to end inclusive, so only a contiguous range can be
                            // reported.
                            case 0x01:
                                fre.FrequencyBand = FrequencyArea.FCC;
                                byte start = (byte)((wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.StartFreqIndex - 7);
                                byte end = (byte)((wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.EndFreqIndex - 7);
                                fre.FrequencyList = new byte[end - start+1];
                                int index =0;
                                for (byte n = start; n <= end; n++)
                                {
                                    fre.FrequencyList[index++] = n;
                                }
                                break;
                            case 0x02:
                                //无法获取芯片具体支持频段,只能从成品出发，下面是最大7最小1
                                fre.FrequencyBand = FrequencyArea.ETSI;
                                // ETSI indices are passed through unshifted; start 2 and end 4
                                // give {2, 3, 4}.
                                byte start1 = (byte)((wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.StartFreqIndex - 0x00);
                                byte end1 = (byte)((wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.EndFreqIndex - 0x00);
                                fre.FrequencyList = new byte[end1 - start1 + 1];
                                int index1 = 0;
                                for (byte n = start1; n <= end1; n++)
                                {
                                    fre.FrequencyList[index1++] = n;
                                }
                                break;
                            case 0x03:
                                fre.FrequencyBand = FrequencyArea.CN1;
                                // CN1 indices are shifted down by 43, so 50 to 52 give {7, 8, 9}.
                                // SetFrequency adds the same 7 and 43 back.
                                byte start3 = (byte)((wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.StartFreqIndex - 43);
                                byte end3 = (byte)((wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.EndFreqIndex - 43);
                                fre.FrequencyList = new byte[end3 - start3 + 1];
                                int index3 = 0;
                                for (byte n = start3; n <= end3; n++)
                                {
                                    fre.FrequencyList[index3++] = n;
                                }
                                break;
                            case 0x04:
                                // Band 0x04 returns null with a message. Any other band code
                                // returns the empty FrequencyParameter created above, with errStr
                                // empty.
                                fre = null;
                                errStr = "无法获取自定义频点";
                                break;

                        }
                    }
                }
                else
                {
                    errStr = wrap.ErrInfo;
                }
            }
            else if (subprotocolver == ProtocolVersion.ZALTAZO)
            {
                // ZALTAZO takes two queries. The band comes first and defaults to FCC if that
                // query fails or replies with another type. Then come the channel parameters,
                // whose band is overwritten with it. Only a failed channel query sets errStr.
                ReaderAPI.EntityClass.FrequencyArea area = EntityClass.FrequencyArea.FCC;
                ReaderAPI.Protocol.ZALTAZO.MsgFrequencyBandQuery q = new ReaderAPI.Protocol.ZALTAZO.MsgFrequencyBandQuery();
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, q);
                if (Send(wrap))
                {
                    if (wrap.ReceivedMessage.SubMessage is ReaderAPI.Protocol.ZALTAZO.MsgFrequencyBandQuery)
                    {
                        area = (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.ZALTAZO.MsgFrequencyBandQuery).ReceivedMessage.FrequencyBand;
                    }
                }

                ReaderAPI.Protocol.ZALTAZO.MsgFrequencyQuery qf = new ReaderAPI.Protocol.ZALTAZO.MsgFrequencyQuery();
                Gate_PassingMessages wrap2 = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, qf);
                if (Send(wrap2))
                {
                    if (wrap2.ReceivedMessage.SubMessage is ReaderAPI.Protocol.ZALTAZO.MsgFrequencyQuery)
                    {
                        fre = (wrap2.ReceivedMessage.SubMessage as ReaderAPI.Protocol.ZALTAZO.MsgFrequencyQuery).ReceivedMessage.FrequencyParam;
                        fre.FrequencyBand = area;
                    }
                }
                else
                {
                    errStr = wrap2.ErrInfo;
                }
            }

            return fre;
        }

        public bool SetFrequency(FrequencyParameter freqParam, out string errStr)
        {
            bool success = false;
            errStr = "";

            // start and end become the smallest and largest entries, so {5, 2, 9} gives start 2
            // and end 9. LRP sends only this range, so gaps in the list are not sent. An empty
            // list leaves start 0xFF and end 0x00.
            byte start = 0xff;
            byte end = 0x00;
            for (int i = 0; i < freqParam.FrequencyList.Length; i++)
            {
                if (freqParam.FrequencyList[i] < start)
                {
                    start = freqParam.FrequencyList[i];
                }
                if (freqParam.FrequencyList[i] > end)
                {
                    end = freqParam.FrequencyList[i];
                }
            }
            byte band = 0x01;
            switch (freqParam.FrequencyBand)
            {
                // These offsets undo GetFrequency's: FCC channel 3 goes out as 10, and CN1 channel
                // 7 as 50. ETSI is sent unshifted. Any other area keeps band 0x01 with no shift.
                case FrequencyArea.FCC:
                    band = 0x01;
                    start = (byte)((int)start + 7);
                    end = (byte)((int)end + 7);
                    break;
                case FrequencyArea.ETSI:
                    //无法获取芯片具体是支持哪几个频道，这里只能从成品出发
                    band = 0x02;                    
                    break;
                case FrequencyArea.CN1:
                    band = 0x03;
                    start = (byte)((int)start + 43);
                    end = (byte)((int)end + 43);
                    break;
            }

            if (subprotocolver == ProtocolVersion.LRP)
            {
                ReaderAPI.Protocol.LRP.FrequencyConfig q = new ReaderAPI.Protocol.LRP.FrequencyConfig(band, start, end);
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.LRP, 0x01, q);
                if (Send(wrap))
                {
                    if (wrap.ReceivedMessage.SubMessage is ReaderAPI.Protocol.LRP.FrequencyConfig)
                    {
                        // As in WriteTag, only ConfigResult 0x10 counts as success. A reply of
                        // another type leaves success false with errStr empty.
                        if ((wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.FrequencyConfig).ReceivedMessage.ConfigResult != 0x10)
                        {
                            errStr = (wrap.ReceivedMessage.SubMessage as ReaderAPI.Protocol.LRP.FrequencyConfig).ErrInfo;
                            success = false;
                        }
                        else
                        {
                            success = true;
                        }
                    }
                }
                else
                {
                    errStr = wrap.ErrInfo;
                    success = false;
                }
            }
            else if(subprotocolver == ProtocolVersion.ZALTAZO)
            {
                // ZALTAZO ignores the computed start, end and band byte. It sends the band enum
                // itself first.
                ReaderAPI.Protocol.ZALTAZO.MsgFrequencyBandConfig m = new ReaderAPI.Protocol.ZALTAZO.MsgFrequencyBandConfig(freqParam.FrequencyBand);
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, m);
                if (Send(wrap))
                {
                    if (wrap.ReceivedMessage.SubMessage is ReaderAPI.Protocol.ZALTAZO.MsgFrequencyBandConfig)
                    {
                        // The channel list is sent only after the band change succeeds. For ZALTAZO
                        // the whole FrequencyParameter goes down rather than a start/end range.
                        ReaderAPI.Protocol.ZALTAZO.MsgFrequencyConfig mm = new ReaderAPI.Protocol.ZALTAZO.MsgFrequencyConfig(freqParam);
                        Gate_PassingMessages wrap2 = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, mm);
                        if (Send(wrap2))
                        {
                            success = true;
                        }
                        else
                        {
                            errStr = wrap2.ErrInfo;
                        }
                    }
                    else
                    {
                        // If the reply to the band change is of another type, that reply's ErrInfo
                        // is reported and no channel list is sent.
                        errStr = wrap.ReceivedMessage.SubMessage.ErrInfo;
                    }
                }
            }

            return success;
        }

        public bool FirmwareUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            errStr = "";
            bool success = false;

            // One upgrade package is sent straight to the gate. Success needs the reply to report
            // success and echo the package's SerialNumber. A successful reply with a different
            // serial returns false with errStr empty, while a failed reply gives the serial-number
            // text.
            Gate_CtrbUpdataApp p = new Gate_CtrbUpdataApp(package);
            if (this.Send(p))
            {
                if (p.ReceivedMessage.IsSuccessded)
                {
                    if (package.SerialNumber == p.ReceivedMessage.SerialNumber)
                    {
                        success = true;
                    }
                }
                else
                {
                    errStr = "SerialNumber error.";
                }
            }
            else
            {
                errStr = p.ErrInfo;
            }

            return success;
        }

        public bool BasebandUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            errStr = "不支持的指令";
            
            if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                bool success = true;
                errStr = "";
                ReaderAPI.Protocol.ZALTAZO.MsgBasebandUpgrade p = new ReaderAPI.Protocol.ZALTAZO.MsgBasebandUpgrade(package);
                // A baseband upgrade packet waits at most 1000 ms for its reply. Only ZALTAZO modules
                // accept it, and every other sub-protocol gets false.
                p.Timeout = 1000;
                p.IsReturn = true;
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, p);
                if (this.Send(wrap))
                {
                    if (wrap.ReceivedMessage.SubMessage is ReaderAPI.Protocol.ZALTAZO.MsgBasebandUpgrade)
                    {
                        // A status code of zero is success, and any other value returns the
                        // reply's ErrInfo. A reply of another type returns false with errStr
                        // empty.
                        if (wrap.ReceivedMessage.SubMessage.StatusCode != 0)
                        {
                            errStr = (wrap.ReceivedMessage.SubMessage).ErrInfo;
                            success = false;
                        }
                        else
                        {
                            success = true;
                        }
                    }
                    else
                    {
                        success = false;
                    }
                }
                else
                {
                    errStr = wrap.ErrInfo;
                    success = false;
                }
                return success;
            }
            return false;
        }

        public RS485Parameter GetRS485Parameter(out string errStr)
        {
            // Not supported; the method returns null with this text.
            errStr = "不支持的指令";
            return null;
        }

        public bool SetRS485Parameter(RS485Parameter param, out string errStr)
        {
            bool success = true;
            errStr = "";

            // Only param.Address is used, through the same ReaderAddressConfig as
            // SetReaderAddress. success starts true, so only a failed Send turns it false.
            ReaderAddressConfig p = new ReaderAddressConfig(param.Address);
            if (!this.Send(p))
            {
                errStr = p.ErrInfo;
                success = false;
            }

            return success;
        }

        public bool SetProtocol(ProtocolVersion protocol, out string errStr)
        {
            bool success = true;
            errStr = "";

            // subprotocolver changes even when the gate rejects the module type, so later commands
            // use the new sub-protocol either way. is16Port and isLrp8 are not reset here.
            Gate_CtrbModuleTypeConfig p = new Gate_CtrbModuleTypeConfig(protocol);
            if (!this.Send(p))
            {
                errStr = p.ErrInfo;
                success = false;
            }

            subprotocolver = protocol;
            return success;
        }

        public bool SetWGParameter(Gate_WGParameter param, out string errStr)
        {
            bool success = false;
            // Not supported; the method always returns false with this text.
            errStr = "不支持该指令";
            return success;
        }

        public Gate_WGParameter GetWGParameter(out string errStr)
        {
            errStr = "不支持该指令";
            return null;
        }

        public bool SetTagReportParamter(ushort repeatTime, byte rssi, out string errStr)
        {
            // Tag report settings exist only for ZALTAZO. Under LRP this returns false with a message,
            // and nothing is sent.
            if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                bool success = true;
                errStr = "";

                MsgTagReportParamConfig p = new MsgTagReportParamConfig(repeatTime, rssi);
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, p);
                if (this.Send(wrap))
                {
                    if (wrap.ReceivedMessage.SubMessage is MsgTagReportParamConfig)
                    {
                        // A status code of zero is success, and any other value returns the
                        // reply's ErrInfo. A reply of another type returns false with errStr
                        // empty.
                        if (wrap.ReceivedMessage.SubMessage.StatusCode != 0)
                        {
                            errStr = (wrap.ReceivedMessage.SubMessage).ErrInfo;
                            success = false;
                        }
                        else
                        {
                            success = true;
                        }
                    }
                    else
                    {
                        success = false;
                    }
                }
                else
                {
                    errStr = wrap.ErrInfo;
                    success = false;
                }
                return success;
            }
            errStr = "不支持的消息";
            return false;
        }

        public TagReportParameter GetTagReportParamter(out string errStr)
        {
            if (SubProtocolVer == ProtocolVersion.ZALTAZO)
            {
                // An object is returned even on failure. A failed Send gives default repeatTime
                // and rssi with errStr set, and a reply of another type gives defaults with errStr
                // empty. Only a sub-protocol other than ZALTAZO returns null.
                TagReportParameter ret = new TagReportParameter();
                errStr = "";

                MsgTagReportParamQuery p = new MsgTagReportParamQuery();
                Gate_PassingMessages wrap = new Gate_PassingMessages(ProtocolVersion.ZALTAZO, 0x01, p);
                if (this.Send(wrap))
                {
                    if (wrap.ReceivedMessage.SubMessage is MsgTagReportParamQuery)
                    {
                        ret.repeatTime = (wrap.ReceivedMessage.SubMessage as MsgTagReportParamQuery).ReceivedMessage.repeatTime;
                        ret.rssi = (wrap.ReceivedMessage.SubMessage as MsgTagReportParamQuery).ReceivedMessage.rssi;
                    }
                }
                else
                {
                    errStr = wrap.ErrInfo;
                }
                return ret;
            }
            errStr = "不支持的消息";
            return null;
        }

        #endregion
    }
}

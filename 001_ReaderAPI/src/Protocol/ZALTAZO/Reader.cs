/*
 * Carries out the reader operations for this protocol. Each call builds one request message, sends
 * it through Send and copies the reply's fields into the entity classes that callers use. In most
 * calls a false send result leaves a default return value and fills errStr from the message's
 * ErrInfo; when a reply was parsed, its device result code is first looked up through getErrInfo.
 * Unsolicited frames arrive in Reader_OnMessageNotificationReceived, which filters by RS485
 * address, answers keep-alives, and passes tag data either to a waiting ReadTag or to
 * OnTagDataReceived. The is16Port flag, set by the power and capability queries, makes later tag
 * access commands use the extended antenna form.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ReaderAPI.Core;

namespace ReaderAPI.Protocol.ZALTAZO
{
    public class Reader : BaseReader, IReader
    {
        /// <summary>
        /// Only stored and returned through inventoryParam; nothing in this class sends it.
        /// </summary>
        private ReaderAPI.EntityClass.InventoryParam inventoryparam = new ReaderAPI.EntityClass.InventoryParam();
        /// <summary>
        /// Held by ReadTag for its whole wait, including the 200 ms grace sleep, so only one
        /// single-tag read runs at a time.
        /// </summary>
        private object lockStInventory= new object();
        /// <summary>
        /// Handoff between ReadTag and the thread that delivers notifications: TagData holds the
        /// tag that was reported and ev is signalled after it is written.
        /// </summary>
        public class SingleTagInventoryInfo
        {
            public AutoResetEvent ev;
            public ReaderAPI.EntityClass.RxdTagData TagData;
        }

        /// <summary>
        /// Shared between ReadTag and the notification handler. It is non-null only while ReadTag
        /// runs, and while it is set tag reports never reach OnTagDataReceived.
        /// </summary>
        SingleTagInventoryInfo stInventory;

        /// <summary>
        /// Does not subscribe to notifications, so an instance made this way neither answers
        /// keep-alives nor reports tags.
        /// </summary>
        public Reader() { }
        public Reader(string readerName, IPort commPort)
            : base(readerName, commPort)
        {
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }
        public Reader(string readerName)
            : base(readerName)
        {
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }

        void Reader_OnMessageNotificationReceived(BaseReader reader, IMessageNotification msg)
        {
            // On an RS485 port, any frame whose address differs from the port's address is
            // ignored. Messages that are not a MessageFrame skip this check.
            if (reader.CommPort is Rs485Port && msg is MessageFrame)
            {
                byte addr = ((Rs485Port)reader.CommPort).Address;
                byte msgAddr = ((MessageFrame)msg).address;
                if (addr != msgAddr)
                {
                    return;
                }
            }
            // The reader expects its keep-alive to be answered with the same serial number it
            // sent, addressed as every frame this class sends.
            if (msg is MsgRxdKeepAlive)
            {
                MsgKeepAlive keepAliveMsg = new MsgKeepAlive(((msg as MsgRxdKeepAlive).ReceivedMessage.MsgSerialNumber));
                Send(keepAliveMsg);
            }

            if (msg is MsgRxdTagData)
            {
                ReaderAPI.EntityClass.RxdTagData rxdTagData = new ReaderAPI.EntityClass.RxdTagData();
                MsgRxdTagData rxdMsg = (msg as MsgRxdTagData);
                rxdTagData.Antenna = rxdMsg.ReceivedMessage.Antenna;
                rxdTagData.EPC = rxdMsg.ReceivedMessage.EPC;
                rxdTagData.RSSI = rxdMsg.ReceivedMessage.RSSI;
                rxdTagData.TID = rxdMsg.ReceivedMessage.TID;
                rxdTagData.UserData = rxdMsg.ReceivedMessage.UserData;

                // The two checks cover two stages of ReadTag. Before ReadTag clears the event, the
                // first tag fills TagData and wakes the waiter. After the event is set to null,
                // later tags in the 200 ms grace period are dropped instead of being raised as
                // events. Each is read once, as ReadTag may clear it meanwhile.
                SingleTagInventoryInfo st = stInventory;
                if (st != null)
                {
                    AutoResetEvent ev = st.ev;
                    if (ev != null)
                    {
                        st.TagData = rxdTagData;
                        ev.Set();
                    }
                }
                else
                {
                    if (OnTagDataReceived != null)
                    {
                        OnTagDataReceived(reader.ReaderName, rxdTagData);
                    }
                }
            }
        }

        #region IReader Members
         /// <summary>
         /// Exceptions from Connect become errStr. The return value is read from IsConnected after
         /// the attempt; it does not depend on whether an exception was caught.
         /// </summary>
         public bool Connect(out string errStr)
         {
             errStr = "";
             try 
	         {	        
                Connect();
	         }
	         catch (Exception ex)
	         {
                errStr = ex.Message;	       
	         }
             
             return IsConnected;
         }
        /// <summary>
        /// As in Connect, any exception becomes errStr, and the caller learns of failure only
        /// through that string.
        /// </summary>
        public void Disconnect(out string errStr)
        {

            errStr = "";
            try
            {
                Disconnect();
            }
            catch (Exception ex)
            {
                errStr = ex.Message;
            }
        }
        /// <summary>
        /// A null message fails at once. On an RS485 port every MessageFrame is marked as RS485 and
        /// stamped with the port's address before base.Send, so its MessageID carries the address.
        /// Every request in this class, the keep-alive reply included, passes through here.
        /// </summary>
        public override bool Send(IMessage msg)
        {
            if (msg == null) { return false; }
            if (msg is MessageFrame && CommPort != null && CommPort is Rs485Port)
            {
                ((MessageFrame)msg).IsRS485 = true;
                ((MessageFrame)msg).address = ((Rs485Port)CommPort).Address;
            }
            return base.Send(msg);
        }

        /// <summary>
        /// These explicit IReader members forward to the BaseReader members of the same name.
        /// </summary>
        IPort IReader.CommPort { get => CommPort; set => CommPort = value; }
        bool IReader.IsConnected => IsConnected;

        ProtocolVersion IReader.ProtocolVer { get => ProtocolVer; set => ProtocolVer = value; }
        string IReader.ReaderName { get => ReaderName; set => ReaderName = value; }
        public EntityClass.InventoryParam inventoryParam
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
        /// Raised only from the notification handler, and only when no ReadTag is in progress.
        /// </summary>
        public event TagDataReceivedHandle OnTagDataReceived;

        /// <summary>
        /// Returns an empty ReaderInfo on failure, with errStr taken from the message.
        /// </summary>
        public EntityClass.ReaderInfo ReaderInfoQuery(out string errStr)
        {
            ReaderAPI.EntityClass.ReaderInfo rtInfo = new ReaderAPI.EntityClass.ReaderInfo();
            MsgReaderInfoQuery readerInfoQuery = new MsgReaderInfoQuery();
            errStr = "";
            if (Send(readerInfoQuery))
            {
                rtInfo.Name = readerInfoQuery.ReceivedMessage.Name;
                rtInfo.PoweredOnTime = readerInfoQuery.ReceivedMessage.PoweredOnTime;
                rtInfo.Version = readerInfoQuery.ReceivedMessage.Version;
            }
            else
            {
                errStr = readerInfoQuery.ErrInfo;
            }
            return rtInfo;
        }

        public BaudRate GetComParameter(out string errStr)
        {
            errStr = "";

            // R115200 is returned when the query fails.
            BaudRate baud = BaudRate.R115200;
            MsgComParamQuery msgQuery = new MsgComParamQuery();
            if (Send(msgQuery))
            {
                baud = msgQuery.ReceivedMessage.BaudRate;
            }
            else
            {
                errStr = msgQuery.ErrInfo;
            }
            return baud;
        }

        public Dictionary<byte, byte> GetPowerList( out string errStr)
        {
            errStr = "";
            // Stays empty when the query fails.
            Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
            MsgPowerQuery msgQuery = new MsgPowerQuery();
            if (Send(msgQuery))
            {
                powerList = msgQuery.ReceivedMessage.PowerList;                
                // 16 or more power entries switch kill, lock, write and read to the extended
                // antenna form.
                if (powerList.Count >= 16)
                {
                    // Within this class is16Port is only ever set to true, here and in
                    // GetRfidCapability; nothing clears it.
                    is16Port = true;
                }
            }
            else
            {
                errStr = msgQuery.ErrInfo;
            }
            return powerList;

        }

        public bool SetPowerList(Dictionary<byte, byte> powerList, out string errStr)
        {
            bool result = true;
            errStr = "";
            MsgPowerConfig msgConfig = new MsgPowerConfig(powerList);
            if (!Send(msgConfig))
            {
                // A parsed reply's ConfigResult, written as two hex digits, becomes the device
                // code in the error key; with no reply, ErrInfo gives the timeout text. The other
                // setters below follow the same pattern.
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;
        }



        public bool KillTag(EntityClass.KillTagParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";
            KillTagParameter par = new KillTagParameter();
            // The base form carries only the low byte of the mask, and the extended form adds
            // (Antenna >> 8) & 0xffff as exAntenna. For example, a mask of 0x0301 gives
            // par.Antenna 0x01 and exAntenna 0x0003.
            par.Antenna = (byte)param.Antenna;
            par.KillPassword = param.KillPassword;
            par.SelectTagParameter = param.SelectTagParameter;
            MsgKillTag msgConfig;
            // Kill, lock, write and read send the extended form once a power or capability query
            // has shown 16 antennas, or when the mask names an antenna from 9 on (above 255), as
            // ScanEPC, ScanTID and TagInventory do.
            if (is16Port || param.Antenna > 255)
            {
                ushort exAntenna = (ushort)(param.Antenna >> 8 & 0xffff);
                msgConfig = new MsgKillTag(par, exAntenna);
            }
            else
            {
                msgConfig = new MsgKillTag(par);
            }
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage != null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.KillResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;
        }

        public bool LockTag(EntityClass.LockTagParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";
            LockTagParameter par = new LockTagParameter();
            par.Antenna = (byte)param.Antenna;
            // Lock memory and lock type are cast by numeric value from the entity enums to the
            // protocol enums.
            par.LockMemory = (LockMemory)param.LockMemory;
            par.LockType = (LockType)param.LockType;
            par.SelectTagParameter = param.SelectTagParameter;
            par.AccessPassword = param.AccessPassword;
            MsgLockTag msgConfig;
            if (is16Port || param.Antenna > 255)
            {
                ushort exAntenna = (ushort)(param.Antenna >> 8 & 0xffff);
                msgConfig = new MsgLockTag(par, exAntenna);
            }
            else
            {
                msgConfig = new MsgLockTag(par);
            }
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage != null)
                {
                    // Lock failures read WriteResult, not ConfigResult, for the device code.
                    msgConfig.getErrInfo(msgConfig.ReceivedMessage.WriteResult.ToString("X2"));
                }
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;
        }


        public bool ScanEPC(uint antenna, bool isLoop, out string errStr)
        {
            bool result = true;
            errStr = "";

            ScanTagParameter par = new ScanTagParameter();
            // Unlike kill, lock, write and read, this keeps the full antenna value and does not
            // consult is16Port; only a mask above 255 picks the extended form.
            par.Antenna = antenna;
            par.IsLoop = isLoop;
            MsgTagInventory msg;
            if (antenna > 255)
            {
                ushort exAntenna = (ushort)(antenna >> 8 & 0xffff);
                msg = new MsgTagInventory(par, exAntenna);
            }
            else
            {
                msg = new MsgTagInventory(par);
            }

            if (!Send(msg))
            {
                if (msg.ReceivedMessage!=null)
                {
                    msg.getErrInfo(msg.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = msg.ErrInfo;
                result = false;
            }
            return result;
        }

        public bool ScanTID(uint antenna, bool isLoop, byte maxLenght,  out string errStr)
        {
            bool result = true;
            errStr = "";

            ScanTagParameter par = new ScanTagParameter();
            par.Antenna = antenna;
            par.IsLoop = isLoop;
            // First byte 0, second byte the requested TID length. ReadTag builds the same layout
            // for TID reads.
            par.TidParameter = new byte[] { 0x00, maxLenght };
            MsgTagInventory msg;
            if (antenna > 255)
            {
                ushort exAntenna = (ushort)(antenna >> 8 & 0xffff);
                msg = new MsgTagInventory(par, exAntenna);
            }
            else
            {
                msg = new MsgTagInventory(par);
            }

            if (!Send(msg))
            {
                if (msg.ReceivedMessage != null)
                {
                    msg.getErrInfo(msg.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = msg.ErrInfo;
                result = false;
            }
            return result;

        }


        public bool SetComParameter(BaudRate baudRate, out string errStr)
        {
            bool result = true;
            errStr = "";

            MsgComParamConfig msgConfig = new MsgComParamConfig(baudRate);
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;

        }

        public bool SetEpcBasebandParameter(Dictionary<EntityClass.EpcBasebandParam, byte> paramList, out string errStr)
        {
            bool result = true;
            errStr = "";
            Dictionary<EpcBasebandParam, byte> dic = new Dictionary<EpcBasebandParam, byte>();
            foreach (EntityClass.EpcBasebandParam item in paramList.Keys)
            {
                // Keys are cast by numeric value from the entity enum to the protocol enum, and
                // the values are copied unchanged.
                dic.Add((EpcBasebandParam)(item), paramList[item]);
            }

            MsgEpcBasebandParameterConfig msgConfig = new MsgEpcBasebandParameterConfig(dic);
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;

        }

        public bool SetIpParameter(EntityClass.IpParameter ipParam, out string errStr)
        {
            bool result = true;
            errStr = "";
            EntityClass.IpParameter par = new EntityClass.IpParameter();
            // Only IP, Subnet and Gateway are copied into a fresh object before sending.
            par.IP = ipParam.IP;
            par.Subnet = ipParam.Subnet;
            par.Gateway = ipParam.Gateway;
            MsgIpParamConfig msgConfig = new MsgIpParamConfig(par);
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;

        }

        public bool Stop(out string errStr)
        {
            bool result = true;
            errStr = "";
            MsgStop msgConfig = new MsgStop();
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;
        }
        
        public bool TagInventory(EntityClass.ScanTagParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";
            if (result)
            {
                // Every field of the caller's parameter, including the TID, user-data and select
                // parameters, is copied into the protocol form. Unlike the tag access commands,
                // only the antenna mask chooses the extended form here.
                ScanTagParameter par = new ScanTagParameter();
                par.Antenna = param.Antenna;
                par.IsLoop = param.IsLoop;
                par.TidParameter = param.TidParameter;
                par.UserDataParameter = param.UserDataParameter;
                par.SelectTagParameter = param.SelectTagParameter;
                MsgTagInventory msgConfig;
                if (param.Antenna > 255)
                {
                    ushort exAntenna = (ushort)((param.Antenna >> 8) & 0xffff);
                    // Every extended-antenna inventory is logged at error level with both antenna
                    // values.
                    Log.Error("ant:" + param.Antenna + ", exant:" + exAntenna);
                    msgConfig = new MsgTagInventory(par, exAntenna);
                }
                else
                {
                    msgConfig = new MsgTagInventory(par);
                }
                if (!Send(msgConfig))
                {
                    if (msgConfig.ReceivedMessage!=null)
                    	{
                            msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                    	}
                    errStr = msgConfig.ErrInfo;
                    result = false;
                }
            }
            return result;
        }


        #endregion

        #region IReader Members


        public bool EpcMatch(byte[] epc, out string errStr)
        {
            errStr = "";
            return true;
        }

        public bool WriteTag(EntityClass.WriteTagParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";
            WriteTagParameter par = new WriteTagParameter();
            par.Antenna = param.Antenna;
            par.MemoryBank = param.MemoryBank;
            par.MemoryBankPtr = param.MemoryBankPtr;
            par.WriteData = param.WriteData;
            par.SelectTagParameter = param.SelectTagParameter;
            par.AccessPassword = param.AccessPassword;
            par.BlockWriteParameter = param.BlockWriteParameter;
            MsgWriteTag msgConfig;
            // The antenna is split as in KillTag, and write failures read WriteResult for the
            // device code.
            if (is16Port || param.Antenna > 255)
            {
                ushort exAntenna = (ushort)(param.Antenna >> 8 & 0xffff);
                msgConfig = new MsgWriteTag(par, exAntenna);
            }
            else
            {
                msgConfig = new MsgWriteTag(par);
            }
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.WriteResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;
        }

        public Dictionary<EntityClass.EpcBasebandParam, byte> GetEpcBasebandParameter(out string errStr)
        {
            errStr = "";
            Dictionary<EntityClass.EpcBasebandParam, byte> paramList = new Dictionary<EntityClass.EpcBasebandParam, byte>();
            MsgEpcBasebandParameterQuery msgQuery = new MsgEpcBasebandParameterQuery();
            if (Send(msgQuery))
            {
                // Keys are cast back, one by one, from the protocol enum to the entity enum; when
                // the query fails the returned dictionary is empty.
                Dictionary<EpcBasebandParam, byte> dicParam = msgQuery.ReceivedMessage.ParamList;
                foreach (EpcBasebandParam item in dicParam.Keys)
                {
                    paramList.Add((EntityClass.EpcBasebandParam)(item), dicParam[item]);
                }
            }
            else
            {
                errStr = msgQuery.ErrInfo;
            }
            return paramList;

        }

        public EntityClass.IpParameter GetIpParameter(out string errStr)
        {
            errStr = "";
            // On failure an empty IpParameter is returned, not null.
            ReaderAPI.EntityClass.IpParameter rtInfo = new ReaderAPI.EntityClass.IpParameter();
            MsgIpParamQuery msgQuery = new MsgIpParamQuery();
            if (Send(msgQuery))
            {
                EntityClass.IpParameter par = msgQuery.ReceivedMessage.IpParam;
              
                rtInfo.IP = par.IP;
                rtInfo.Subnet = par.Subnet;
                rtInfo.Gateway = par.Gateway;
            }
            else
            {
                errStr = msgQuery.ErrInfo;
            }
            return rtInfo;

        }

        public EntityClass.RfidCapabilityQueryResponse GetRfidCapability(out string errStr)
        {
            errStr = "";
            ReaderAPI.EntityClass.RfidCapabilityQueryResponse rtInfo = new ReaderAPI.EntityClass.RfidCapabilityQueryResponse();
            MsgRfidCapabilityQuery msgQuery = new MsgRfidCapabilityQuery();
            if (Send(msgQuery))
            {
                rtInfo.AntennaCount = msgQuery.ReceivedMessage.AntennaCount;
                // Sets the same flag as GetPowerList, from the reported antenna count instead of
                // the number of power entries.
                if (rtInfo.AntennaCount >= 16)
                {
                    is16Port = true;
                }
                rtInfo.FreqList = msgQuery.ReceivedMessage.FreqList;
                rtInfo.MaxPower = msgQuery.ReceivedMessage.MaxPower;
                rtInfo.MinPower = msgQuery.ReceivedMessage.MinPower;
                rtInfo.RfidProtocolList = msgQuery.ReceivedMessage.RfidProtocolList;
            }
            else
            {
                errStr = msgQuery.ErrInfo;
            }
            return rtInfo;
        }

        public bool KeepAlive(int msgSerialNumber, out string errStr)
        {
            errStr = "";
            // Starts unlike the request's number, so a failed send never matches.
            int msgSerialNumberRxd = ~msgSerialNumber;
            MsgKeepAlive msgQuery = new MsgKeepAlive(msgSerialNumber);
            if (Send(msgQuery))
            {
                msgSerialNumberRxd = msgQuery.ReceivedMessage.MsgSerialNumber;
            }
            else
            {
                errStr = msgQuery.ErrInfo;
            }
            // Returns true only when the reply echoes the same serial number.
            return (msgSerialNumber == msgSerialNumberRxd);
        }

        public bool ResetReader(out string errStr)
        {
            bool result = true;
            errStr = "";
            MsgReaderReset msgConfig = new MsgReaderReset();
            // No device result code is looked up here; errStr is the message's ErrInfo, which
            // gives the timeout text when no reply was accepted.
            if (!Send(msgConfig))
            {
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;
        }

        public bool SetReaderAddress(byte address, out string errStr)
        {
            // Always fails with a fixed error string, and nothing is sent.
            errStr = "不支持的指令";
            return false;
        }

        /// <summary>
        /// Not supported on this protocol, as SetReaderAddress.
        /// </summary>
        public bool SwitchModuleGroup(byte group, out string errStr)
        {
            errStr = "不支持的指令";
            return false;
        }

        /// <summary>
        /// Not supported on this protocol; -1 is no group number.
        /// </summary>
        public int GetModuleGroup(out string errStr)
        {
            errStr = "不支持的指令";
            return -1;
        }

        public Dictionary<byte, byte> GetGpiLevel(out string errStr)
        {
            errStr = "";
            // Stays empty when the query fails.
            Dictionary<byte, byte> gpiLevel = new Dictionary<byte, byte>();
            MsgGpiQuery msgQuery = new MsgGpiQuery();
            if (Send(msgQuery))
            {
                foreach (GpioParameter param in msgQuery.ReceivedMessage.GpiParams)
                {
                    // Only ports 1 to 4 are reported, with High as 1 and any other level as 0;
                    // other ports are skipped. Each port is expected once, since Dictionary.Add
                    // throws on a repeated key.
                    switch (param.Port)
                    {
                        case GpioParameter.GpioPort.Port1:
                            gpiLevel.Add(1, param.Level == GpioParameter.GpioLevel.High ? (byte)1 : (byte)0);
                            break;
                        case GpioParameter.GpioPort.Port2:
                            gpiLevel.Add(2, param.Level == GpioParameter.GpioLevel.High ? (byte)1 : (byte)0);
                            break;
                        case GpioParameter.GpioPort.Port3:
                            gpiLevel.Add(3, param.Level == GpioParameter.GpioLevel.High ? (byte)1 : (byte)0);
                            break;
                        case GpioParameter.GpioPort.Port4:
                            gpiLevel.Add(4, param.Level == GpioParameter.GpioLevel.High ? (byte)1 : (byte)0);
                            break;
                    }
                }
            }
            else
            {
                errStr = msgQuery.ErrInfo;
            }
            return gpiLevel;
        }

        public bool SetGpoLevel(Dictionary<byte, byte> gpoLevel, out string errStr)
        {
            bool result= false;
            errStr = "";
            List<GpioParameter> gpoParams = new List<GpioParameter>();
            foreach(byte key in gpoLevel.Keys)
            {
                GpioParameter param = new GpioParameter();
                // Keys are 1-based port numbers, so key 1 becomes GpioPort value 0. Levels are
                // cast straight from the byte.
                param.Port = (GpioParameter.GpioPort)(key - 1);
                param.Level = (GpioParameter.GpioLevel)gpoLevel[key];
                gpoParams.Add(param);
            }
            // An empty dictionary still sends a config with no ports.
            MsgGpoConfig msgConfig = new MsgGpoConfig(gpoParams);
            if (Send(msgConfig))
            {
                result = true;
            }
            else
            {
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Runs one inventory with looping off and returns the tag handed over by the notification
        /// handler, or null when none arrives within the 1000 ms wait.
        /// </summary>
        public EntityClass.RxdTagData ReadTag(EntityClass.ReadTagParameter param, out string errStr)
        {
            errStr = "";
            EntityClass.RxdTagData rtInfo=null;
            
            ScanTagParameter par = new ScanTagParameter();
            par.Antenna = param.Antenna;
            par.IsLoop = false;
            par.SelectTagParameter = param.SelectTagParameter;
            MsgTagInventory msgConfig;

            // TID reads send {0, length}. User memory sends the big-endian start pointer and then
            // the length, so pointer 0x0102 with length 4 gives {0x01, 0x02, 0x04}. Any other bank
            // adds no read parameter.
            switch (param.MemoryBank)
            {
                case EntityClass.MemoryBank.TIDMemory:
                    par.TidParameter = new byte[2];
                    par.TidParameter[1] = param.MemoryBankLen;
                    break;
                case EntityClass.MemoryBank.UserMemory:
                    par.UserDataParameter = new byte[3];
                    par.UserDataParameter[0] = (byte)(param.MemoryBankPtr >> 8);
                    par.UserDataParameter[1] = (byte)(param.MemoryBankPtr & 0xff);
                    par.UserDataParameter[2] = param.MemoryBankLen;
                    break;

            }            



            // The antenna is split as in KillTag.
            if (is16Port || param.Antenna > 255)
            {
                ushort exAntenna = (ushort)(param.Antenna >> 8 & 0xffff);
                msgConfig = new MsgTagInventory(par, exAntenna);
            }
            else
            {
                msgConfig = new MsgTagInventory(par);
            }
            lock (lockStInventory)
            {
                // stInventory and its event exist before the request goes out, so a tag reported
                // at once is still caught; an AutoResetEvent that is set before WaitOne stays
                // signalled until the wait consumes it.
                stInventory = new SingleTagInventoryInfo();
                stInventory.ev = new AutoResetEvent(false);
                // The Send result is not checked; success depends only on a tag arriving within
                // the wait.
                Send(msgConfig);
                if (stInventory.ev.WaitOne(1000, true))
                {
                    rtInfo = stInventory.TagData;
                    // Clearing ev before the sleep, and stInventory only after it, gives the
                    // handler's dropping stage its 200 ms. The lock is still held, so another
                    // ReadTag waits through the sleep as well.
                    stInventory.ev = null;
                    Thread.Sleep(200);
                    stInventory = null;
                }
                else
                {
                    // On timeout stInventory is cleared at once, so later tags go straight to
                    // OnTagDataReceived; rtInfo stays null and errStr is filled in.
                    stInventory = null;
                    if (msgConfig.ReceivedMessage != null)
                    {
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                    }

                    errStr = msgConfig.ErrInfo;
                }
            }
            return rtInfo;
        }

        public EntityClass.FrequencyParameter GetFrequency(out string errStr)
        {
            errStr = "";
            // A failed band query leaves FCC and sets errStr; a failed frequency query sets
            // errStr and returns null.
            EntityClass.FrequencyArea fa = EntityClass.FrequencyArea.FCC;
            MsgFrequencyBandQuery msgQueryBand = new MsgFrequencyBandQuery();
            if (Send(msgQueryBand))
            {
                fa = msgQueryBand.ReceivedMessage.FrequencyBand;
            }
            else
            {
                errStr = msgQueryBand.ErrInfo;
            }
            EntityClass.FrequencyParameter freqParam = null;
            MsgFrequencyQuery msgQuery = new MsgFrequencyQuery();
            if (Send(msgQuery))
            {
                freqParam = msgQuery.ReceivedMessage.FrequencyParam;
                // The band from the first query overwrites FrequencyBand on the returned object.
                freqParam.FrequencyBand = fa;
            }
            else
            {
                // When both queries fail, errStr holds only this second error.
                errStr = msgQuery.ErrInfo;
            }
            return freqParam;
        }

        public bool SetFrequency(EntityClass.FrequencyParameter freqParam, out string errStr)
        {
            bool result = false;
            errStr = "";
            // The band is sent first, and the frequency settings are sent only if the band was
            // accepted; errStr describes whichever step failed, and the result is true only when
            // both succeed.
            MsgFrequencyBandConfig msgConfigBand = new MsgFrequencyBandConfig(freqParam.FrequencyBand);
            if (Send(msgConfigBand))
            {
                MsgFrequencyConfig msgConfig = new MsgFrequencyConfig(freqParam);
                if (Send(msgConfig))
                {
                    result = true;
                }
                else
                {
                    if (msgConfig.ReceivedMessage!=null)
                    	{
                            msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                    	}
                    errStr = msgConfig.ErrInfo;
                }
            }
            else
            {
                if (msgConfigBand.ReceivedMessage!=null)
                	{
                        msgConfigBand.getErrInfo(msgConfigBand.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfigBand.ErrInfo;
            }
            return result;
        }

        public bool FirmwareUpgrade(EntityClass.Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            bool result = true;
            errStr = "";
            // Uses the message's default Timeout of 2000, unlike BasebandUpgrade.
            MsgFirmwareUpgrade msgConfig = new MsgFirmwareUpgrade(package);
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;
        }

        public bool BasebandUpgrade(EntityClass.Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            bool result = true;
            errStr = "";
            MsgBasebandUpgrade msgConfig = new MsgBasebandUpgrade(package);
            // Lowers BaseMessage's default Timeout of 2000 to 1000. IsReturn is already true by
            // default.
            msgConfig.Timeout = 1000;
            msgConfig.IsReturn = true;
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;

        }

        public EntityClass.RS485Parameter GetRS485Parameter(out string errStr)
        {
            errStr = "";
            
            // Null, not an empty object, when the query fails.
            EntityClass.RS485Parameter rs485Param=null;
            MsgRS485ParamQuery msgQuery = new MsgRS485ParamQuery();
            if (Send(msgQuery))
            {
                rs485Param = msgQuery.ReceivedMessage.RS485Param;
            }
            else
            {
                errStr = msgQuery.ErrInfo;
            }
            return rs485Param;

        }

        public bool SetRS485Parameter(EntityClass.RS485Parameter param, out string errStr)
        {
            bool result = true;
            errStr = "";
            MsgRS485ParamConfig msgConfig = new MsgRS485ParamConfig(param);
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result; 
        }


        public bool SetWGParameter(EntityClass.Gate_WGParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";
            // Each WG field is cast by numeric value between the entity and protocol enums, here
            // and in GetWGParameter alike.
            var subParam = new WGParameter()
            {
                isenable = (WGParameter.WGEnable)param.isenable,
                format = (WGParameter.WGConnFormat)param.format,
                transcontent = (WGParameter.TransContent)param.transcontent
            };
            MsgWGParamConfig msgConfig = new MsgWGParamConfig(subParam);
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;
        }

        public EntityClass.Gate_WGParameter GetWGParameter(out string errStr)
        {
	        errStr="";
	        // A default Gate_WGParameter is returned when the query fails.
	        ReaderAPI.EntityClass.Gate_WGParameter rtInfo = new ReaderAPI.EntityClass.Gate_WGParameter();
            MsgWGParamQuery msgQuery=new MsgWGParamQuery();
            if (Send(msgQuery))
            {
                var par = msgQuery.ReceivedMessage.wgparam;              
                rtInfo.isenable = (EntityClass.Gate_WGParameter.WGEnable)par.isenable;
                rtInfo.format = (EntityClass.Gate_WGParameter.WGConnFormat)par.format;
                rtInfo.transcontent = (EntityClass.Gate_WGParameter.TransContent)par.transcontent;

            }
            else
            {
                errStr = msgQuery.ErrInfo;
            }		     
            return rtInfo;
        }

        public bool SetTagReportParamter(ushort repeatTime, byte rssi, out string errStr)
        {
            bool result = true;
            errStr = "";
            // repeatTime and rssi are passed through unchanged.
            MsgTagReportParamConfig msgConfig = new MsgTagReportParamConfig(repeatTime, rssi);
            if (!Send(msgConfig))
            {
                if (msgConfig.ReceivedMessage!=null)
                	{
                        msgConfig.getErrInfo(msgConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                	}
                errStr = msgConfig.ErrInfo;
                result = false;
            }
            return result;
        }

        public EntityClass.TagReportParameter GetTagReportParamter(out string errStr)
        {
            // A default TagReportParameter is returned when the query fails.
            var rtInfo = new ReaderAPI.EntityClass.TagReportParameter();
            errStr = "";
            MsgTagReportParamQuery msgQuery = new MsgTagReportParamQuery();
            if (Send(msgQuery))
            {
                rtInfo.repeatTime = msgQuery.ReceivedMessage.repeatTime;
                rtInfo.rssi = msgQuery.ReceivedMessage.rssi;

            }
            else
            {
                errStr = msgQuery.ErrInfo;
            }
            return rtInfo;
        }


        #endregion

        /// <summary>
        /// Set by GetPowerList or GetRfidCapability when the reader has 16 antennas.
        /// </summary>
        private bool is16Port = false;
        private byte group = 0;

        ~Reader()
        {
            // Delegate removal matches by target and method, so this new delegate detaches the one
            // added in the constructor. For an instance made with the parameterless constructor
            // nothing was added, and the removal does nothing.
            OnMessageNotificationReceived -= new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }


        public byte Group
        {
            get => group;
            set
            {
            }
        }
    }
}

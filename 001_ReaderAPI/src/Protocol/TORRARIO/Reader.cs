using System.Collections.Generic;
using ReaderAPI.Core;
using ReaderAPI.EntityClass;
using System.Threading;

namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// Reader implementation for ReaderMessage.dll
    /// </summary>
    public class Reader : BaseReader, IReader
    {
        #region Variables
        /// <summary>标签盘点信息</summary>
        private SingleTagInventoryInfo stInventory;

        /// <summary>天线数量是否为16始</summary>
        private bool is16Port = false;

        private InventoryParam inventoryparam = new InventoryParam();

        /// <summary>object of locker</summary>
        private object lockStInventory = new object();

        private byte group;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public Reader()
        {
        }

        /// <summary>
        /// Parameterized constructors
        /// </summary>
        /// <param name="readerName">Reader name</param>
        /// <param name="commPort">Reader interface packaging</param>
        public Reader(string readerName, IPort commPort)
            : base(readerName, commPort)
        {
            // Every instance routes incoming frames through the handler below, which covers
            // keep-alives, RS485 filtering and tag events.
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }

        public Reader(string readerName)
            : base(readerName)
        {
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }
        #endregion

        #region Event processing
        /// <summary>
        /// The reader to receive the message
        /// </summary>
        /// <param name="reader">The reader sends the message</param>
        /// <param name="msg">Message</param>
        private void Reader_OnMessageNotificationReceived(BaseReader reader, IMessageNotification msg)
        {
            // On an RS485 bus several readers share the line, so frames whose address differs from
            // this port's configured address are ignored. None of the handling below runs for
            // them: no keep-alive echo and no tag event.
            if (reader.CommPort is Rs485Port && msg is MessageFrame)
            {
                byte pAddress = (reader.CommPort as Rs485Port).Address;
                byte readeraddress = (msg as MessageFrame).address;

                if (pAddress != readeraddress)
                {
                    return;
                }
            }

            // A keep-alive sent by the reader is sent back unchanged through base.Send; it keeps
            // the received RS485 flag and address, which the check above matched to the port's.
            // Processing continues afterwards, but a keep-alive frame is not also tag data.
            if (msg is MsgRxdKeepAlive)
            {
                MsgRxdKeepAlive message = msg as MsgRxdKeepAlive;

                base.Send(message);
            }

            if (msg is MsgRxdTagData)
            {
                RxdTagData data = new RxdTagData();
                MsgRxdTagData rtd = msg as MsgRxdTagData;
                data.Antenna = rtd.ReceivedMessage.Antenna;
                data.EPC = rtd.ReceivedMessage.EPC;
                data.RSSI = rtd.ReceivedMessage.RSSI;
                data.TID = rtd.ReceivedMessage.TID;
                data.UserData = rtd.ReceivedMessage.UserData;

                // While a single ReadTag is pending, tag frames go only to that read and never to
                // OnTagDataReceived. The early return applies even when ev is already null, so
                // frames in that window are dropped. ReadTag clears the slot and its event on its
                // own thread, so each is read once here.
                SingleTagInventoryInfo inventory = stInventory;
                if (inventory != null)
                {
                    AutoResetEvent ev = inventory.ev;
                    if (ev != null)
                    {
                        // TagData must be stored before Set, because the waiting thread reads it
                        // as soon as WaitOne returns.
                        inventory.TagData = data;
                        ev.Set();
                    }
                    return;
                }

                if (OnTagDataReceived != null)
                {
                    OnTagDataReceived(reader.ReaderName, data);
                }
            }

        }


        #endregion

        #region Interface methods
        /// <summary>
        /// Connect to the reader
        /// </summary>
        /// <param name="errStr">Error Message</param>
        /// <returns>True/false</returns>
        public bool Connect(out string errStr)
        {
            // Connection errors are reported through errStr instead of thrown, and the result
            // reflects IsConnected after the attempt.
            errStr = "";
            try
            {
                this.Connect();
            }
            catch (System.Exception ex)
            {
                errStr = ex.Message;
            }

            return IsConnected;

        }

        /// <summary>
        /// Disconnect the reader
        /// </summary>
        /// <param name="errStr">Error Message</param>
        public void Disconnect(out string errStr)
        {
            // Exceptions from disconnecting are turned into errStr.
            errStr = "";
            try
            {
                this.Disconnect();
            }
            catch (System.Exception ex)
            {
                errStr = ex.Message;
            }
        }

        public override bool Send(IMessage msg)
        {
            // A null message returns false without touching the port.
            if (msg == null)
            {
                return false;
            }

            // Every outgoing frame on an RS485 port is marked for RS485 framing and stamped with
            // the port address, so callers never set these themselves. Frames on other port types
            // are passed through untouched.
            if (msg is MessageFrame)
            {
                if (CommPort != null && CommPort is Rs485Port)
                {
                    (msg as MessageFrame).IsRS485 = true;
                    (msg as MessageFrame).address = (CommPort as Rs485Port).Address;
                }
            }
            return base.Send(msg);
        }

        /// <summary>
        /// Reader Destructor
        /// </summary>
        ~Reader()
        {
            OnMessageNotificationReceived -= new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }
        #endregion

        #region IReader members
        /// <summary>communication channel.</summary>
        IPort IReader.CommPort { get { return CommPort; } set { CommPort = value; } }


        /// <summary>Gets the current connect status.</summary>
        bool IReader.IsConnected { get { return IsConnected; } }



        /// <summary>Agreement version.</summary>
        ProtocolVersion IReader.ProtocolVer { get { return ProtocolVer; } set { ProtocolVer = value; } }


        /// <summary>Reader name</summary>
        string IReader.ReaderName { get { return ReaderName; } set { ReaderName = value; } }

        /// <summary>Reading script parameters</summary>
        public InventoryParam inventoryParam { get { return inventoryparam; } set { inventoryparam = value; } }

        /// <summary>
        /// Gets groups of read-write module
        /// </summary>
        public byte Group
        {
            set
            {
            }
            get
            {
                return group;
            }
        }

        /// <summary>Tag data received automatically call the method</summary>
        public event TagDataReceivedHandle OnTagDataReceived;

        #region Basic
        /// <summary>Reader basic information query</summary>
        /// <param name="errStr">Error message.</param>
        /// <returns>Basic information reader</returns>
        public ReaderInfo ReaderInfoQuery(out string errStr)
        {
            // Not supported here: always returns null with a fixed error text.
            errStr = "不支持！";
            return null;
        }

        /// <summary>Gets the serial communications parameters</summary>
        /// <param name="errStr">Error message</param>
        /// <returns>Baud rate</returns>
        public BaudRate GetComParameter(out string errStr)
        {
            errStr = "";
            // If the query fails, 115200 is returned as a default together with a non-empty
            // errStr, so check errStr rather than the value.
            BaudRate baudRate = BaudRate.R115200;

            MsgComParamQuery msgComParamQuery = new MsgComParamQuery();
            if (Send(msgComParamQuery))
            {
                baudRate = msgComParamQuery.ReceivedMessage.BaudRate;
            }
            else
            {
                errStr = msgComParamQuery.ErrInfo;
            }

            return baudRate;
        }

        /// <summary>Reading power query.</summary>
        /// <param name="errStr">Error message.</param>
        /// <returns><power>Antenna</power>
        /// <description><para>key ：Antenna number</para>
        /// <para>Value ：Antenna power</para></description></returns>
        public Dictionary<byte, byte> GetPowerList(out string errStr)
        {
            errStr = "";
            Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();

            MsgPowerQuery msgPowerQuery = new MsgPowerQuery();
            if (Send(msgPowerQuery))
            {
                powerList = msgPowerQuery.ReceivedMessage.PowerList;
                // Learns the antenna layout from the reply: 16 or more power entries switch kill,
                // lock, write and read to the extended antenna form.
                if (powerList.Count >= 16)
                {
                    is16Port = true;
                }
            }
            else
            {
                errStr = msgPowerQuery.ErrInfo;
            }

            return powerList;
        }

        /// <summary>Set reader power.</summary>
        /// <param name="powerList">The power of the returned/antenna</param> 
        /// <param name="errStr">Error message</param>
        /// <returns>True/false ， If the configuration is successful return true ，On error returns false.</returns>
        public bool SetPowerList(Dictionary<byte, byte> powerList, out string errStr)
        {
            bool ret = true;
            errStr = "";

            MsgPowerConfig msgPowerConfig = new MsgPowerConfig(powerList);
            if (!Send(msgPowerConfig))
            {
                // When the reader did reply, its result code is turned into error text as a
                // two-digit hex string. Without a reply, ErrInfo keeps whatever the send recorded.
                if (msgPowerConfig.ReceivedMessage != null)
                {
                    msgPowerConfig.getErrInfo(msgPowerConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = msgPowerConfig.ErrInfo;
                ret = false;
            }

            return ret;
        }
        #endregion

        #region electronic label
        /// <summary>Write Tag Destroy</summary>
        /// <param name="param">TAG destroy the operating parameters</param>
        /// <param name="errStr">Error message.</param>
        /// <returns>True/false ，Write successful returns true, on error returns false.</returns>
        public bool KillTag(EntityClass.KillTagParameter param, out string errStr)
        {
            bool ret = true;
            errStr = "";
            ReaderAPI.Protocol.TORRARIO.KillTagParameter killTagParameter = new ReaderAPI.Protocol.TORRARIO.KillTagParameter();
            killTagParameter.Antenna = (byte)param.Antenna;
            killTagParameter.KillPassword = param.KillPassword;
            killTagParameter.SelectTagParameter = param.SelectTagParameter;

            MsgKillTag msgKillTag;
            // The extended form is sent once a power or capability query has reported 16 or more
            // antennas, or when the mask names an antenna from 9 on (above 255), as the scans do.
            if (is16Port || param.Antenna > 255)
            {
                // Antennas are split in two: the low 8 bits go into the parameter through the byte
                // cast, and bits 8 to 23 go out as the extended target antenna. For example,
                // antenna 0x0201 gives low byte 0x01 and target 0x0002.
                ushort TargetAntenna1 = (ushort)((param.Antenna >> 8) & 0x0000FFFF);

                msgKillTag = new MsgKillTag(killTagParameter, TargetAntenna1);
            }
            else
            {
                msgKillTag = new MsgKillTag(killTagParameter);
            }
            if (!Send(msgKillTag))
            {
                if (msgKillTag.ReceivedMessage != null)
                {
                    msgKillTag.getErrInfo(msgKillTag.ReceivedMessage.KillResult.ToString("X2"));
                }
                errStr = msgKillTag.ErrInfo;
                ret = false;
            }

            return ret;
        }


        /// <summary>Tag Lock</summary>
        /// <param name="param">Lock the operation parameters</param>
        /// <param name="errStr">Error message.</param>
        /// <returns>True/false ，Write successful returns true, on error returns false.</returns>
        public bool LockTag(EntityClass.LockTagParameter param, out string errStr)
        {
            bool ret = true;
            errStr = "";
            ReaderAPI.Protocol.TORRARIO.LockTagParameter lockTagParameter = new ReaderAPI.Protocol.TORRARIO.LockTagParameter();

            lockTagParameter.Antenna = (byte)param.Antenna;
            lockTagParameter.LockMemory = (ReaderAPI.Protocol.TORRARIO.LockMemory)param.LockMemory;
            lockTagParameter.LockType = (ReaderAPI.Protocol.TORRARIO.LockType)param.LockType;
            lockTagParameter.SelectTagParameter = param.SelectTagParameter;
            lockTagParameter.AccessPassword = param.AccessPassword;
            MsgLockTag msgLockTag;
            if (is16Port || param.Antenna > 255)
            {
                // Same split as in KillTag: the low byte is the antenna field and bits 8 to 23 are
                // the extended target antenna.
                ushort TargetAntenna1 = (ushort)((param.Antenna >> 8) & 0x0000FFFF);
                msgLockTag = new MsgLockTag(lockTagParameter, TargetAntenna1);
            }
            else
            {
                msgLockTag = new MsgLockTag(lockTagParameter);
            }
            if (!Send(msgLockTag))
            {
                if (msgLockTag.ReceivedMessage != null)
                {
                    msgLockTag.getErrInfo(msgLockTag.ReceivedMessage.WriteResult.ToString("X2"));
                }
                errStr = msgLockTag.ErrInfo;

                ret = false;
            }

            return ret;
        }
        #endregion


        #region Tags
        /// <summary>Start polling to read EPC.</summary>
        /// <param name="antenna">Antenna number.</param>
        /// <param name="isLoop">Whether the cycle mode is not set to false in the circulation mode.</param> 
        /// <param name="errStr">err</param>
        /// <returns>True/false ，  Whether the command is successfully issued exec_result</returns>
        public bool ScanEPC(uint antenna, bool isLoop, out string errStr)
        {
            bool ret = true;
            errStr = "";
            ScanTagParameter parameter = new ScanTagParameter();

            parameter.Antenna = antenna;
            parameter.IsLoop = isLoop;



            MsgTagInventory msgTagInventory;
            // Scanning chooses the extended form from the antenna value itself, not from is16Port.
            // Any value above 255 sends bits 8 to 23 as the target antenna, so 0x0100 sends target
            // 0x0001.
            if (antenna > 255)
            {
                ushort TargetAntenna1 = (ushort)((antenna >> 8) & 0x0000FFFF);
                msgTagInventory = new MsgTagInventory(parameter, TargetAntenna1);
            }
            else
            {
                msgTagInventory = new MsgTagInventory(parameter);
            }
            if (!Send(msgTagInventory))
            {
                if (msgTagInventory.ReceivedMessage != null)
                {
                    msgTagInventory.getErrInfo(msgTagInventory.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = msgTagInventory.ErrInfo;
                ret = false;
            }


            return ret;
        }

        /// <summary>Start polling reading EPC+TID.</summary>
        /// <param name="antenna">Antenna number.</param> 
        /// <param name="maxLenght">Maximum length of TID 1byte =（Range 0～16）+ 1</param>
        /// <param name="isLoop">Whether the cycle mode is not set to false in the circulation mode.</param>
        /// <param name="errStr">Error message</param>
        /// <returns>True/false ，  Whether the command is successfully issued exec_result</returns>
        public bool ScanTID(uint antenna, bool isLoop, byte maxLenght, out string errStr)
        {
            bool ret = true;
            errStr = "";
            ScanTagParameter parameter = new ScanTagParameter();

            parameter.Antenna = antenna;
            parameter.IsLoop = isLoop;
            // The TID parameter is two bytes: a leading 0x00 followed by the maximum length
            // supplied by the caller.
            byte[] TidParameter = new byte[2] { 0x00, maxLenght };
            parameter.TidParameter = TidParameter;
            MsgTagInventory msgTagInventory;
            if (antenna > 255)
            {
                ushort TargetAntenna1 = (ushort)((antenna >> 8) & 0x0000FFFF);
                msgTagInventory = new MsgTagInventory(parameter, TargetAntenna1);
            }
            else
            {
                msgTagInventory = new MsgTagInventory(parameter);
            }
            if (!Send(msgTagInventory))
            {
                if (msgTagInventory.ReceivedMessage != null)
                {
                    msgTagInventory.getErrInfo(msgTagInventory.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = msgTagInventory.ErrInfo;
                ret = false;
            }

            return ret;
        }
        #endregion

        #region Configuration
        /// <summary>Set serial port communication parameters</summary>
        /// <param name="baudRate">Baud rate</param>
        /// <param name="errStr">Error Message</param>
        /// <returns>True/false  If the configuration is successful return true ，On error returns false. altered.</returns>
        public bool SetComParameter(BaudRate baudRate, out string errStr)
        {
            bool ret = true;
            errStr = "";

            MsgComParamConfig mcpc = new MsgComParamConfig(baudRate);
            if (!Send(mcpc))
            {
                if (mcpc.ReceivedMessage != null)
                {
                    mcpc.getErrInfo(mcpc.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = mcpc.ErrInfo;
                ret = false;
            }

            return ret;
        }

        /// <summary>Reader parameter settings EPC baseband</summary>
        /// <param name="paramList">key：Dictionary<EpcBasebandParam, byte> The parameter name；Value ：The parameter values.</param>
        /// <param name="errStr">Error message.</param>
        /// <returns>True/false  If the configuration is successful return true ，On error returns false.</returns>
        public bool SetEpcBasebandParameter(Dictionary<EntityClass.EpcBasebandParam, byte> paramList, out string errStr)
        {
            bool ret = true;
            errStr = "";
            Dictionary<ReaderAPI.Protocol.TORRARIO.EpcBasebandParam, byte> dic = new Dictionary<ReaderAPI.Protocol.TORRARIO.EpcBasebandParam, byte>();
            // The public enum is cast value for value to the protocol enum, so both must keep the
            // same numeric values.
            foreach (EntityClass.EpcBasebandParam ep in paramList.Keys)
            {
                dic.Add((ReaderAPI.Protocol.TORRARIO.EpcBasebandParam)ep, paramList[ep]);
            }
            MsgEpcBasebandParameterConfig mebpc = new MsgEpcBasebandParameterConfig(dic);
            if (!Send(mebpc))
            {
                if (mebpc.ReceivedMessage != null)
                {
                    mebpc.getErrInfo(mebpc.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = mebpc.ErrInfo;
                ret = false;
            }

            return ret;
        }

        /// <summary>Set the network parameters reader</summary>
        /// <param name="ipParam">Network Parameters</param>
        /// <param name="errStr">Error message</param>
        /// <returns>True/false ，If the configuration is successful return true ，On error returns false.</returns>
        public bool SetIpParameter(IpParameter ipParam, out string errStr)
        {
            bool ret = true;
            errStr = "";

            IpParameter ip = new IpParameter();
            ip.IP = ipParam.IP;
            ip.Subnet = ipParam.Subnet;
            ip.Gateway = ipParam.Gateway;
            MsgIpParamConfig mipc = new MsgIpParamConfig(ip);
            if (!Send(mipc))
            {
                if (mipc.ReceivedMessage != null)
                {
                    mipc.getErrInfo(mipc.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = mipc.ErrInfo;
                ret = false;
            }

            return ret;
        }

        /// <summary>Stop the continuous polling mechanism within a reader</summary>
        /// <param name="errStr">Error message.</param>
        /// <returns>True/false，In the inner cycle is 'stop-read' status, return true, otherwise false.</returns>
        public bool Stop(out string errStr)
        {
            bool ret = true;
            errStr = "";
            MsgStop ms = new MsgStop();
            if (!Send(ms))
            {
                if (ms.ReceivedMessage != null)
                {
                    ms.getErrInfo(ms.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = ms.ErrInfo;
                ret = false;
            }

            return ret;
        }

        /// <summary>TAG inventory params</summary>
        /// <param name="errStr">Error message</param>
        /// <returns>True/false  whether for single step the command is successfully issued exec_result</returns>
        public bool TagInventory(ScanTagParameter param, out string errStr)
        {
            bool ret = true;
            errStr = "";

            if (ret)
            {
                ScanTagParameter scanTagParameter = new ScanTagParameter();

                scanTagParameter.Antenna = param.Antenna;

                scanTagParameter.IsLoop = param.IsLoop;
                scanTagParameter.TidParameter = param.TidParameter;
                scanTagParameter.UserDataParameter = param.UserDataParameter;
                scanTagParameter.SelectTagParameter = param.SelectTagParameter;
                MsgTagInventory msgTagInventory;
                // The extended form is chosen from the antenna value, as in ScanEPC. The log line
                // records both the raw and the extended antenna.
                if (param.Antenna > 255)
                {
                    ushort TargetAntenna1 = (ushort)((param.Antenna >> 8) & 0x0000FFFF);
                    Log.Error("ant:" + param.Antenna + ", exant:" + TargetAntenna1);
                    msgTagInventory = new MsgTagInventory(scanTagParameter, TargetAntenna1);
                }
                else
                {
                    msgTagInventory = new MsgTagInventory(scanTagParameter);
                }
                if (!Send(msgTagInventory))
                {
                    if (msgTagInventory.ReceivedMessage != null)
                    {
                        msgTagInventory.getErrInfo(msgTagInventory.ReceivedMessage.ConfigResult.ToString("X2"));
                    }
                    errStr = msgTagInventory.ErrInfo;
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>EPC matching</summary>
        /// <param name="epc">EPC number.</param>
        /// <param name="errStr">Error message.</param>
        /// <returns>True/false ， Whether to match.</returns>
        public bool EpcMatch(byte[] epc, out string errStr)
        {
            errStr = "";

            return true;
        }

        /// <summary>Write TAG</summary>
        /// <param name="param">Write parameters</param> 
        /// <param name="errStr">Error message.</param>
        /// <returns>True/false  ，Write successful returns true, on error returns false.</returns>
        public bool WriteTag(EntityClass.WriteTagParameter param, out string errStr)
        {
            bool ret = true;
            errStr = "";
            ReaderAPI.Protocol.TORRARIO.WriteTagParameter writeTagParameter = new ReaderAPI.Protocol.TORRARIO.WriteTagParameter();
            writeTagParameter.Antenna = param.Antenna;
            writeTagParameter.MemoryBank = param.MemoryBank;
            writeTagParameter.MemoryBankPtr = param.MemoryBankPtr;
            writeTagParameter.WriteData = param.WriteData;
            writeTagParameter.SelectTagParameter = param.SelectTagParameter;
            writeTagParameter.AccessPassword = param.AccessPassword;
            writeTagParameter.BlockWriteParameter = param.BlockWriteParameter;

            MsgWriteTag msgWriteTag;
            if (is16Port || param.Antenna > 255)
            {
                // Same antenna split as in KillTag.
                ushort TargetAntenna1 = (ushort)((param.Antenna >> 8) & 0x0000FFFF);
                msgWriteTag = new MsgWriteTag(writeTagParameter, TargetAntenna1);
            }
            else
            {
                msgWriteTag = new MsgWriteTag(writeTagParameter);
            }
            if (!Send(msgWriteTag))
            {
                if (msgWriteTag.ReceivedMessage != null)
                {
                    msgWriteTag.getErrInfo(msgWriteTag.ReceivedMessage.WriteResult.ToString("X2"));
                }
                errStr = msgWriteTag.ErrInfo;
                ret = false;
            }

            return ret;
        }
        #endregion

        #region Query
        /// <summary>Read EPC baseband parameters</summary>
        /// <param name="errStr">Error Message</param>
        /// <returns><Paramlist>key ：Tota1SymTab, FstSymTab, θ0	<para>Value ：Parameter value.</para></Paramlist></returns>
        public Dictionary<EntityClass.EpcBasebandParam, byte> GetEpcBasebandParameter(out string errStr)
        {
            errStr = "";
            Dictionary<EntityClass.EpcBasebandParam, byte> paramList = new Dictionary<EntityClass.EpcBasebandParam, byte>();
            MsgEpcBasebandParameterQuery mebpq = new MsgEpcBasebandParameterQuery();
            if (Send(mebpq))
            {
                Dictionary<ReaderAPI.Protocol.TORRARIO.EpcBasebandParam, byte> dic = mebpq.ReceivedMessage.ParamList;
                foreach (ReaderAPI.Protocol.TORRARIO.EpcBasebandParam ep in dic.Keys)
                {
                    // The reverse cast relies on the same numeric match between the two enums.
                    paramList.Add((EntityClass.EpcBasebandParam)ep, dic[ep]);
                }
            }
            else
            {
                errStr = mebpq.ErrInfo;
            }

            return paramList;
        }

        /// <summary>Network Parameters query</summary>
        /// <param name="errStr">Error Message</param>
        /// <returns>Network Parameters</returns>
        public IpParameter GetIpParameter(out string errStr)
        {
            errStr = "";
            // A failed query returns empty parameters with errStr set.
            IpParameter ipParam = new IpParameter();
            MsgIpParamQuery mipq = new MsgIpParamQuery();
            if (Send(mipq))
            {
                IpParameter ip = mipq.ReceivedMessage.IpParam;
                ipParam.IP = ip.IP;
                ipParam.Subnet = ip.Subnet;
                ipParam.Gateway = ip.Gateway;
            }
            else
            {
                errStr = mipq.ErrInfo;
            }

            return ipParam;
        }

        /// <summary>Hardware capability query</summary>
        /// <param name="errStr">Error message</param>
        /// <returns>Hardware response capabilities</returns>
        public RfidCapabilityQueryResponse GetRfidCapability(out string errStr)
        {
            errStr = "";
            RfidCapabilityQueryResponse ret = new RfidCapabilityQueryResponse();
            MsgRfidCapabilityQuery mrcq = new MsgRfidCapabilityQuery();
            if (Send(mrcq))
            {
                ret.AntennaCount = mrcq.ReceivedMessage.AntennaCount;
                // The capability reply sets the same 16-port flag as the power query. The flag is
                // never cleared back to false in this class.
                if (ret.AntennaCount >= 16)
                {
                    is16Port = true;
                }
                ret.FreqList = mrcq.ReceivedMessage.FreqList;
                ret.MaxPower = mrcq.ReceivedMessage.MaxPower;
                ret.MinPower = mrcq.ReceivedMessage.MinPower;
                ret.RfidProtocolList = mrcq.ReceivedMessage.RfidProtocolList;
            }
            else
            {
                errStr = mrcq.ErrInfo;
            }

            return ret;
        }
        #endregion

        #region System
        /// <summary>Reader query query heartbeat</summary>
        /// <param name="msgSerialNumber">Serial No</param>
        /// <param name="errStr">Error Message</param>
        /// <returns>True/false  return is a request without changing the value of whether the same message serial number in the message</returns>
        public bool KeepAlive(int msgSerialNumber, out string errStr)
        {
            errStr = "";
            int rcvsn = 0;
            MsgKeepAlive mka = new MsgKeepAlive(msgSerialNumber);
            if (Send(mka))
            {
                rcvsn = mka.ReceivedMessage.MsgSerialNumber;
            }
            else
            {
                errStr = mka.ErrInfo;
                return false;
            }

            // Succeeds only when the reader echoes the same serial number.
            return msgSerialNumber == rcvsn;
        }

        /// <summary>Reader reset</summary>
        /// <param name="errStr">Error message</param>
        /// <returns>True/false ，If the configuration is successful return true ，On error returns false.</returns>
        public bool ResetReader(out string errStr)
        {
            bool ret = true;
            errStr = "";
            MsgReaderReset mrr = new MsgReaderReset();
            if (!Send(mrr))
            {
                errStr = mrr.ErrInfo;
                ret = false;
            }

            return ret;
        }

        /// <summary>Set reader addresses</summary>
        /// <param name="address">byte 48-57、A－Z、97-122 a－z；</param>
        /// <param name="errStr">Error message</param>
        /// <returns>True/false </returns>
        public bool SetReaderAddress(byte address, out string errStr)
        {
            // Not supported here: always returns false.
            errStr = "不支持的指令";
            return false;
        }

        /// <summary>Switch the module group: not supported here, as SetReaderAddress.</summary>
        /// <param name="group">Module group</param>
        /// <param name="errStr">Error message</param>
        /// <returns>False</returns>
        public bool SwitchModuleGroup(byte group, out string errStr)
        {
            errStr = "不支持的指令";
            return false;
        }

        /// <summary>Module group query: not supported here; -1 is no group number.</summary>
        /// <param name="errStr">Error message</param>
        /// <returns>-1</returns>
        public int GetModuleGroup(out string errStr)
        {
            errStr = "不支持的指令";
            return -1;
        }
        #endregion

        #region GPIO
        /// <summary>Reader I/O level query</summary>
        /// <param name="errStr">Error message.</param>
        /// <returns><para>key ：Port number.</para><para>value ：The high and low levels of signal.</para></returns>
        public Dictionary<byte, byte> GetGpiLevel(out string errStr)
        {
            errStr = "";
            Dictionary<byte, byte> portList = new Dictionary<byte, byte>();

            MsgGpiQuery mgq = new MsgGpiQuery();
            if (Send(mgq))
            {

                foreach (GpioParameter gp in mgq.ReceivedMessage.GpiParams)
                {
                    switch (gp.Port)
                    {
                        // GPI levels come back as 1 for high and 0 otherwise, keyed by port
                        // numbers 1 to 4. Other ports are skipped. Add throws if the reply repeats
                        // a port.
                        case GpioParameter.GpioPort.Port1: portList.Add(1, (byte)(gp.Level == GpioParameter.GpioLevel.High ? 1 : 0)); break;
                        case GpioParameter.GpioPort.Port2: portList.Add(2, (byte)(gp.Level == GpioParameter.GpioLevel.High ? 1 : 0)); break;
                        case GpioParameter.GpioPort.Port3: portList.Add(3, (byte)(gp.Level == GpioParameter.GpioLevel.High ? 1 : 0)); break;
                        case GpioParameter.GpioPort.Port4: portList.Add(4, (byte)(gp.Level == GpioParameter.GpioLevel.High ? 1 : 0)); break;
                        default: break;
                    }
                }
            }
            else
            {
                errStr = mgq.ErrInfo;
            }

            return portList;
        }


        /// <summary>Set output level</summary>
        /// <param name="gpoLevel">Output port number and level.</param>
        /// <param name="errStr">Error message.</param>
        /// <returns>True/false ，If the configuration is successful return true ，On error returns false.</returns>
        public bool SetGpoLevel(Dictionary<byte, byte> gpoLevel, out string errStr)
        {
            bool ret = false;
            errStr = "";
            List<GpioParameter> list = new List<GpioParameter>();

            foreach (byte portNo in gpoLevel.Keys)
            {
                GpioParameter gp = new GpioParameter();
                // Caller port numbers start at 1 while the enum starts at 0, so port 1 maps to
                // enum value 0. The level byte is cast straight to the level enum.
                gp.Port = (GpioParameter.GpioPort)(portNo - 1);
                gp.Level = (GpioParameter.GpioLevel)gpoLevel[portNo];
                list.Add(gp);
            }

            MsgGpoConfig mgc = new MsgGpoConfig(list);
            if (Send(mgc))
            {
                ret = true;


            }
            else
            {
                if (mgc.ReceivedMessage != null)
                {
                    mgc.getErrInfo(mgc.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = mgc.ErrInfo;
                ret = false;
            }

            return ret;
        }

        #endregion


        /// <summary>TAG single inventory</summary>
        /// <param name="param">Single polling parameters</param>
        /// <param name="errStr">Error message</param>
        /// <returns>Success: returns the label data; failure: returns null.</returns>
        public RxdTagData ReadTag(ReadTagParameter param, out string errStr)
        {
            errStr = "";
            RxdTagData ret = null;

            ScanTagParameter scanTagParameter = new ScanTagParameter();
            scanTagParameter.Antenna = param.Antenna;
            // A single read never loops, so the reader answers once and the wait below can finish.
            scanTagParameter.IsLoop = false;
            scanTagParameter.SelectTagParameter = param.SelectTagParameter;

            switch (param.MemoryBank)
            {
                case MemoryBank.TIDMemory: scanTagParameter.TidParameter = new byte[2] { 0x00, param.MemoryBankLen }; break;
                // The user memory parameter is the 16-bit word pointer split high byte first, then
                // the length. Pointer 0x0102 with length 4 gives {0x01, 0x02, 0x04}. Any memory
                // bank other than TID or User reads EPC only.
                case MemoryBank.UserMemory: scanTagParameter.UserDataParameter = new byte[3] { (byte)(param.MemoryBankPtr >> 8), (byte)(param.MemoryBankPtr & 0xFF), param.MemoryBankLen }; break;
                default: break;
            }
            MsgTagInventory mti;
            if (is16Port || param.Antenna > 255)
            {
                ushort TargetAntenna1 = (ushort)((param.Antenna >> 8) & 0x0000FFFF);
                mti = new MsgTagInventory(scanTagParameter, TargetAntenna1);
            }
            else
            {
                mti = new MsgTagInventory(scanTagParameter);
            }
            // The lock makes concurrent ReadTag calls run one at a time, since they all share the
            // single stInventory slot. stInventory and its event are created before the inventory
            // command goes out, so a tag frame that arrives right after sending is already routed
            // to this wait and not raised as OnTagDataReceived.
            lock (lockStInventory)
            {
                stInventory = new SingleTagInventoryInfo();
                stInventory.ev = new AutoResetEvent(false);
                Send(mti);
                // Waits at most 1000 ms for the first tag frame. The send result is not checked,
                // so a failed send ends up on the timeout path.
                if (stInventory.ev.WaitOne(1000, true))
                {
                    ret = stInventory.TagData;
                    // The event is cleared but stInventory stays set for another 200 ms. During
                    // that time the handler sees a non-null stInventory with a null event and
                    // drops further tag frames, so late replies from this single read do not reach
                    // OnTagDataReceived.
                    stInventory.ev = null;
                    Thread.Sleep(200);
                    stInventory = null;
                }
                else
                {
                    // On timeout the slot is cleared at once, so later tag frames go back to
                    // OnTagDataReceived. The error text comes from the inventory reply's
                    // ConfigResult when a reply exists, otherwise from the message's own ErrInfo.
                    stInventory = null;
                    if (mti.ReceivedMessage != null)
                    {
                        mti.getErrInfo(mti.ReceivedMessage.ConfigResult.ToString("X2"));
                    }
                    errStr = mti.ErrInfo;
                }
            }

            return ret;
        }

        /// <summary>Tag single inventory uses information stored structure.</summary>
        public class SingleTagInventoryInfo
        {
            public AutoResetEvent ev;
            public RxdTagData TagData;
        }


        #region Frequencies
        /// <summary>Frequency query</summary>
        /// <param name="errStr">Error Message</param>
        /// <returns>Success： <freqParam>Frequency Parameters</freqParam>;
        /// <para>Failed: Null.</para></returns>
        public FrequencyParameter GetFrequency(out string errStr)
        {
            errStr = "";
            // A failed band query leaves FCC and sets errStr; a failed frequency query sets
            // errStr and returns null.
            FrequencyArea curBand = FrequencyArea.FCC;
            MsgFrequencyBandQuery mfgq = new MsgFrequencyBandQuery();
            if (Send(mfgq))
            {
                curBand = mfgq.ReceivedMessage.FrequencyBand;
            }
            else
            {
                errStr = mfgq.ErrInfo;
            }

            FrequencyParameter freqParam = null;
            MsgFrequencyQuery mfq = new MsgFrequencyQuery();
            if (Send(mfq))
            {
                // The band comes from a separate query, so it is written onto the returned
                // parameters after the fact.
                freqParam = mfq.ReceivedMessage.FrequencyParam;
                freqParam.FrequencyBand = curBand;
            }
            else
            {
                errStr = mfq.ErrInfo;
            }

            return freqParam;
        }

        /// <summary>Frequency configuration</summary>
        /// <param name="freqParam">Frequency Parameters</param>
        /// <param name="errStr">error</param>
        /// <returns>True/false ， If the configuration is successful return true ，On error returns false</returns>
        public bool SetFrequency(FrequencyParameter freqParam, out string errStr)
        {
            bool ret = false;
            errStr = "";
            // The band must be configured before the frequency list, and the frequencies are sent
            // only if the band was accepted. If the band succeeds but the frequencies fail, the
            // band change stays applied.
            MsgFrequencyBandConfig mfbc = new MsgFrequencyBandConfig(freqParam.FrequencyBand);
            // The band command gets a 2000 ms timeout.
            mfbc.Timeout = 2000;
            if (Send(mfbc))
            {
                MsgFrequencyConfig mfc = new MsgFrequencyConfig(freqParam);
                if (Send(mfc))
                {
                    ret = true;
                }
                else
                {
                    if (mfc.ReceivedMessage != null)
                    {
                        mfc.getErrInfo(mfc.ReceivedMessage.ConfigResult.ToString("X2"));
                    }
                    errStr = mfc.ErrInfo;
                }
            }
            else
            {
                if (mfbc.ReceivedMessage != null)
                {
                    mfbc.getErrInfo(mfbc.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = mfbc.ErrInfo;
            }

            return ret;
        }
        #endregion


        #region Upgrade
        /// <summary>Upgrade procedure.</summary>
        /// <param name="package">Upgrade package</param>
        /// <param name="errStr">Error Message</param>
        /// <returns>True/false ， If the configuration is successful return true ，On error returns false.</returns>
        public bool FirmwareUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            bool ret = true;
            errStr = "";
            MsgFirmwareUpgrade mfu = new MsgFirmwareUpgrade(package);
            if (!Send(mfu))
            {
                if (mfu.ReceivedMessage != null)
                {
                    mfu.getErrInfo(mfu.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = mfu.ErrInfo;
                ret = false;
            }

            return ret;
        }

        /// <summary>Baseband upgrade</summary>
        /// <param name="package">Baseband upgrade package.</param>
        /// <param name="errStr">Error message.</param>
        /// <returns>True/false  If the configuration is successful return true ，On error returns false.</returns>
        public bool BasebandUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            bool ret = true;
            errStr = "";
            MsgBasebandUpgrade mbu = new MsgBasebandUpgrade(package);
            // The baseband upgrade waits 1000 ms for a reply and expects one.
            mbu.Timeout = 1*1000;
            mbu.IsReturn = true;
            if (!Send(mbu))
            {
                if (mbu.ReceivedMessage != null)
                {
                    mbu.getErrInfo(mbu.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = mbu.ErrInfo;
                ret = false;
            }

            return ret;
        }
        #endregion

        #region Wiegand and RS485
        /// <summary>RS485 reader parameter queries</summary>
        /// <param name="errStr">Error message.</param>
        /// <returns>Success：Return RS485 Parameters;Failed：Return null.</returns>
        public RS485Parameter GetRS485Parameter(out string errStr)
        {
            errStr = "";
            // Null is returned only when the query fails.
            RS485Parameter param = null;
            MsgRS485ParamQuery msg = new MsgRS485ParamQuery();
            if (Send(msg))
            {
                param = msg.ReceivedMessage.RS485Param;
            }
            else
            {
                errStr = msg.ErrInfo;
            }
            return param;
        }


        /// <summary>RS485 reader parameter configuration</summary>
        /// <param name="param">RS485 Parameters.</param>
        /// <param name="errStr">Error message</param>
        /// <returns>True/false，Set up successfully return true, on error returns false.</returns>
        public bool SetRS485Parameter(RS485Parameter param, out string errStr)
        {
            bool ret = true;
            errStr = "";

            MsgRS485ParamConfig msg = new MsgRS485ParamConfig(param);
            if (!Send(msg))
            {
                if (msg.ReceivedMessage != null)
                {
                    msg.getErrInfo(msg.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = msg.ErrInfo;
                ret = false;
            }
            return ret;
        }


        /// <summary>Wiegand reader parameter configuration.</summary>
        /// <param name="param">Wiegang parameter.</param>
        /// <param name="errStr">Error message.</param>
        /// <returns>True/false</returns>
        public bool SetWGParameter(Gate_WGParameter param, out string errStr)
        {
            bool ret = true;
            errStr = "";

            // The Wiegand fields are cast by value between the public and protocol enums.
            MsgWGParamConfig msg = new MsgWGParamConfig(
                new ReaderAPI.Protocol.TORRARIO.WGParameter()
                {
                    isenable = (ReaderAPI.Protocol.TORRARIO.WGParameter.WGEnable)param.isenable,
                    format = (ReaderAPI.Protocol.TORRARIO.WGParameter.WGConnFormat)param.format,
                    transcontent = (ReaderAPI.Protocol.TORRARIO.WGParameter.TransContent)param.transcontent
                });
            if (!Send(msg))
            {
                if (msg.ReceivedMessage != null)
                {
                    msg.getErrInfo(msg.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = msg.ErrInfo;
                ret = false;
            }
            return ret;
        }


        /// <summary>Wiegand reader parameter query.</summary>
        /// <param name="errStr">Error message.</param>
        /// <returns>Success: return Wiegang ,Failed: Return null.</returns>
        public Gate_WGParameter GetWGParameter(out string errStr)
        {
            errStr = "";
            // If the query fails, a default-constructed object is returned instead of null, with
            // errStr set.
            Gate_WGParameter param = new Gate_WGParameter();
            MsgWGParamQuery msg = new MsgWGParamQuery();
            if (Send(msg))
            {
                var p = msg.ReceivedMessage.wgparam;
                param.isenable = (Gate_WGParameter.WGEnable)p.isenable;
                param.format = (Gate_WGParameter.WGConnFormat)p.format;
                param.transcontent = (Gate_WGParameter.TransContent)p.transcontent;
            }
            else
            {
                errStr = msg.ErrInfo;
            }
            return param;
        }
        #endregion

        /// <summary>Tag report parameters</summary>
        /// <param name="repeatTime">Filtering time.Range（1~65535）unit：  10 ms.</param>
        /// <param name="rssi">Filtering RSSI.</param>
        /// <param name="errStr">Error message.</param>
        /// <returns>True/False，Success return true, failed return false.</returns>
        public bool SetTagReportParamter(ushort repeatTime, byte rssi, out string errStr)
        {
            bool ret = true;
            errStr = "";

            MsgTagReportParamConfig msg = new MsgTagReportParamConfig(repeatTime, rssi);
            if (!Send(msg))
            {
                if (msg.ReceivedMessage != null)
                {
                    msg.getErrInfo(msg.ReceivedMessage.ConfigResult.ToString("X2"));
                }
                errStr = msg.ErrInfo;
                ret = false;
            }
            return ret;
        }

        /// <summary>Tag report parameters query.</summary>
        /// <param name="errStr">Error message.</param>
        /// <returns>Success: Return Tag report parameters. Failed: Return null.</returns>
        public TagReportParameter GetTagReportParamter(out string errStr)
        {
            // On failure a default object is returned, not null, with errStr set.
            TagReportParameter trp = new TagReportParameter();
            errStr = "";
            MsgTagReportParamQuery msg = new MsgTagReportParamQuery();
            if (Send(msg))
            {
                trp.repeatTime = msg.ReceivedMessage.repeatTime;
                trp.rssi = msg.ReceivedMessage.rssi;
            }
            else
            {
                errStr = msg.ErrInfo;
            }
            return trp;
        }
        #endregion


    }
}

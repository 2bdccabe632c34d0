using System;
using System.Collections.Generic;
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
    /// Gate controller: answers some gate notifications itself and raises the rest as IGate's
    /// events; handling is wired only by the named constructors.
    /// </summary>
    public class Gate : BaseReader, IGate
    {
        /// <summary>
        /// Subscribes no handler, so an instance built this way never raises any of the gate
        /// events.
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

        /// <summary>
        /// Runs for each notification the base reader receives. It dispatches on the runtime type,
        /// so an unrecognised type, or a null message, matches no branch and is dropped silently.
        /// </summary>
        private void Reader_OnMessageNotificationReceived(BaseReader reader, IMessageNotification msg)
        {
            IMessageNotification it = msg;
            if (it is Gate_TriggerRxdDataState)
            {
                raise(OnTriggerRxdDataState, (it as Gate_TriggerRxdDataState).ReceivedMessage.TriggerState);
                return;
            }
            //收到标签数据
            if (it is Gate_RxdTagData)
            {
                raise(OnTagDataReceived, (it as Gate_RxdTagData).ReceivedMessage.TagData);
                return;
            }
            // Buffered tag records are raised, then echoed back to the gate unchanged.
            if (it is Gate_RxdBufData)
            {
                Gate_RxdBufData m = it as Gate_RxdBufData;
                Gate_RxdBufData e = m as Gate_RxdBufData;
                Gate_RxdBuffData q = new Gate_RxdBuffData();
                // The fields are copied into a new Gate_RxdBuffData, so handlers receive a
                // separate record rather than the received message object.
                q.Antenna = e.ReceivedMessage.Antenna;
                q.EPC = e.ReceivedMessage.EPC;
                q.RSSI = e.ReceivedMessage.RSSI;
                q.Chanel = e.ReceivedMessage.Chanel;
                q.PC = e.ReceivedMessage.PC;
                q.Time = e.ReceivedMessage.Time;
                q.InOutState = e.ReceivedMessage.InOutState;
                q.TagNUM = e.ReceivedMessage.TagNUM;
                raise(OnGateBuffTagDataReceived, q);
                // raise calls the handlers synchronously through DynamicInvoke, so every handler
                // has finished before the received message is sent back.
                this.Send(e);
                return;
            }
            if (it is Gate_RxdGpiTriggerState)
            {
                raise(OnRxdGpiTriggerState, (it as Gate_RxdGpiTriggerState).ReceivedMessage.GpiState);
                return ;
            }
            if (it is Gate_RxdIrTriggerState)
            {
                raise(OnRxdIrTriggerState, (it as Gate_RxdIrTriggerState).ReceivedMessage.IrState);
                return;
            }

            if (it is Gate_RxdInOutResult)
            {
                raise(OnRxdInOutState, (it as Gate_RxdInOutResult).ReceivedMessage.State);
                return;
            }
            if (it is Gate_PassingMessages)
            {
                Gate_PassingMessages m = it as Gate_PassingMessages;
                // Forwarded frames are decoded by their message type; each recognised tag kind is
                // copied into a record that is raised as a tag.
                IMessageNotification ss = Decode.ParseSubMessageNotification(m.ReceivedMessage.MessageFrame, m.ReceivedMessage.MType);

                #region 消息判断
                if (ss is MsgRxdTagData)
                {
                    RxdTagData q = new RxdTagData();
                    MsgRxdTagData ms = ss as MsgRxdTagData;
                    q.Antenna = ms.ReceivedMessage.Antenna;
                    q.EPC = ms.ReceivedMessage.EPC;
                    q.RSSI = ms.ReceivedMessage.RSSI;

                    // Only this tag kind carries UserData across; the other two kinds below leave
                    // it unset.
                    q.TID = ms.ReceivedMessage.TID;
                    q.UserData = ms.ReceivedMessage.UserData;
                    raise(OnTagDataReceived, q);
                }

                //实时
                if (ss is LRP.RxdRealTimeInventory)
                {
                    RxdTagData q = new RxdTagData();
                    LRP.RxdRealTimeInventory ms = ss as LRP.RxdRealTimeInventory;
                    // The antenna number reported by real-time inventory is shifted up by one
                    // before raising, for example 0 becomes 1. In the default unchecked context,
                    // 255 would wrap to 0.
                    q.Antenna = (byte)(ms.ReceivedMessage.Antenna + 1);
                    q.EPC = ms.ReceivedMessage.EPC;
                    q.RSSI = ms.ReceivedMessage.RSSI;
                    raise(OnTagDataReceived, q);
                }

                //盘点，交易
                if (ss is RRP.MsgTagInventory)
                {
                    // A reply of 8 bytes or fewer ends the handler here, with no event raised.
                    if (ss.ReceivedData.Length <= 8)
                        return;
                    RxdTagData q = new RxdTagData();
                    RRP.MsgTagInventory ms = ss as RRP.MsgTagInventory;
                    q.Antenna = ms.ReceivedMessage.Antenna;
                    q.EPC = ms.ReceivedMessage.EPC;
                    q.RSSI = ms.ReceivedMessage.RSSI;
                    q.TID = ms.ReceivedMessage.TID;
                    raise(OnTagDataReceived, q);
                }
                #endregion
               
                return;
            }
            if (it is Gate_CtrbLinkConfirm)
            {
                // Only a confirmation of exactly 10 bytes is answered; one of any other length is
                // dropped. The answer reuses the received serial number and has IsReturn cleared.
                if (msg.ReceivedData.Length == 10)
                {
                    Gate_CtrbLinkConfirm m = it as Gate_CtrbLinkConfirm;
                    Gate_CtrbLinkConfirm rs = new Gate_CtrbLinkConfirm(m.ReceivedMessage.SerialNumber); rs.IsReturn = false;
                    this.Send(rs);
                }
                return;
            }
        }
        ~Gate()
        {
            // Removing a newly created delegate still detaches the handler, because delegate
            // equality compares the target and the method.
            this.OnMessageNotificationReceived -= new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }

        #region IGate 成员

        /// <summary>
        /// All six events are raised through raise, with GateName as the first argument and the
        /// notification's payload as the second.
        /// </summary>
        public event TagDataReceivedHandle OnTagDataReceived;
        public event RxdIrTriggerStateHandle OnRxdIrTriggerState;
        public event RxdInOutStateHandle OnRxdInOutState;
        public event RxdGpiTriggerStateHandle OnRxdGpiTriggerState;
        public event GateRxdBuffDataReceivedHandle OnGateBuffTagDataReceived;
        public event TriggerRxdDataStateHandle OnTriggerRxdDataState;

        /// <summary>
        /// Raises an event of this gate with what a notification carries.
        /// </summary>
        private void raise(Delegate handler, object data)
        {
            // The event field is null when nothing is subscribed, and then nothing is invoked.
            if (handler != null)
            {
                // DynamicInvoke binds the call late. If the arguments do not fit the delegate's
                // parameters, it throws ArgumentException or TargetParameterCountException at run
                // time, and an exception thrown by a handler arrives wrapped in
                // TargetInvocationException.
                handler.DynamicInvoke(GateName, data);
            }
        }

        public string GateName
        {
            // GateName is the base ReaderName under another name, so setting either one changes
            // both.
            get { return ReaderName; }
            set { ReaderName = value; }
        }

        /// <summary>
        /// The protocol of the readers behind the gate, its module type; Unknown when the query
        /// fails.
        /// </summary>
        public ProtocolVersion ReaderProtocolVer
        {
            get
            {
                string errStr;
                // Every read sends a new query to the gate, and nothing is cached. The setter
                // below discards both its result and the error text.
                return Gate_Ctrb_GetModuleType(out errStr);
            }
            set
            {
                string errStr;
                Gate_Ctrb_SetModuleType(value, out errStr);
            }
        }

        /// <summary>
        /// Byte 1 of the work-reader setting (Gate_SetWorkReader).
        /// </summary>
        public bool Reader1Enable
        {
            // Each access sends a query; a set sends a query and then a setting.
            get { return workReaderEnable(1, null); }
            set { workReaderEnable(1, value); }
        }

        /// <summary>
        /// Byte 2 of the work-reader setting (Gate_SetWorkReader).
        /// </summary>
        public bool Reader2Enable
        {
            get { return workReaderEnable(2, null); }
            set { workReaderEnable(2, value); }
        }

        /// <summary>
        /// Reads a reader's enable byte of the work-reader setting and, given a value, sets it;
        /// false when the setting cannot be read.
        /// </summary>
        private bool workReaderEnable(int index, bool? enable)
        {
            string errStr;
            // Example: if the gate returns {b0, 1, 0}, Reader1Enable is true and Reader2Enable is
            // false. Setting Reader2Enable writes {b0, 1, 1}, passing byte 0 back unchanged. A
            // reply too short for the index gives false, and in that case nothing is written.
            byte[] param = Gate_GetWorkReader(out errStr);
            if (param == null || param.Length <= index)
            {
                return false;
            }
            if (enable != null)
            {
                param[index] = (byte)(enable.Value ? 0x01 : 0x00);
                Gate_SetWorkReader(param, out errStr);
            }
            // The return value reflects the local array after any change, not a re-read from the
            // gate. Any byte other than 0x01 counts as disabled.
            return param[index] == 0x01;
        }

        /// <summary>
        /// Returns only a flag: a failure to connect gives false.
        /// </summary>
        bool IGate.Connect()
        {
            // An explicit interface member, so it can only be reached through an IGate reference.
            // Only the exception message is logged, and the caller sees false.
            try
            {
                return Connect();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends the message and gives whether it succeeded, with its error text otherwise.
        /// </summary>
        private bool send(IMessage msg, out string errStr)
        {
            // On success errStr is the empty string; on failure it is the message's ErrInfo. Query
            // methods rely on this: they read the reply from the same message object once send
            // reports success.
            bool success = Send(msg);
            errStr = success ? "" : msg.ErrInfo;
            return success;
        }

        bool IGate.Gate_PassingMessages(ProtocolVersion pVer, byte address, IMessage msg, out string errStr)
        {
            // Wraps a reader-protocol message with the protocol and reader address so the gate
            // forwards it. GetPowerList and SetPowerList use the same wrapping.
            return send(new Gate_PassingMessages(pVer, address, msg), out errStr);
        }

        public bool Gate_SetWorkReader(byte[] param, out string errStr)
        {
            return send(new Gate_WorkReaderConfig(param), out errStr);
        }

        public byte[] Gate_GetWorkReader(out string errStr)
        {
            Gate_WorkReaderQuery q = new Gate_WorkReaderQuery();
            // The reply's configuration bytes are returned as the reader reports them. Index 1 and
            // index 2 are read as the enable flags of readers 1 and 2.
            return send(q, out errStr) ? q.ReceivedMessage.ConfigParam : null;
        }

        public bool Gate_SetEas(EasParameter param, out string errStr)
        {
            return send(new Gate_EasConfig(param), out errStr);
        }

        public EasParameter Gate_GetEas(out string errStr)
        {
            Gate_EasQuery q = new Gate_EasQuery();
            return send(q, out errStr) ? q.ReceivedMessage.EasParam : null;
        }

        public bool Gate_SetIrDelay(byte sec, out string errStr)
        {
            return send(new Gate_IrDelayConfig(sec), out errStr);
        }

        public byte Gate_GetIrDelay(out string errStr)
        {
            Gate_IrDelayQuery q = new Gate_IrDelayQuery();
            // A failed query also returns 0, so a zero delay can only be told apart from a failure
            // by errStr.
            return send(q, out errStr) ? q.ReceivedMessage.Time : (byte)0;
        }

        /// <summary>
        /// No reply is awaited: true once the command is written.
        /// </summary>
        bool IGate.Gate_ManualInventory(bool isStart, out string errStr)
        {
            // Only callable through IGate.
            return send(new Gate_ManualInventory(isStart), out errStr);
        }

        public bool Gate_SetInventoryMode(GateInventoryModeParameter param, out string errStr)
        {
            return send(new Gate_InventoryModeConfig(param), out errStr);
        }

        public GateInventoryModeParameter Gate_GetInventoryMode(byte address, out string errStr)
        {
            Gate_InventoryModeQuery q = new Gate_InventoryModeQuery(address);
            return send(q, out errStr) ? q.ReceivedMessage.GateInventoryModeParam : null;
        }

        public bool Gate_SetPeopleCount(Gate_PeopleCountParameter param, out string errStr)
        {
            return send(new Gate_PeopleCountConfig(param), out errStr);
        }

        public Gate_PeopleCountParameter Gate_GetPeopleCount(out string errStr)
        {
            Gate_PeopleCountQuery q = new Gate_PeopleCountQuery();
            return send(q, out errStr) ? q.ReceivedMessage.Gate_PeopleCountParam : null;
        }

        public bool Gate_SetBufMode(Gate_BufModeInfo bufMode, out string errStr)
        {
            return send(new Gate_BufModeConfig(bufMode), out errStr);
        }

        public Gate_BufModeInfo Gate_GetBufMode(out string errStr)
        {
            Gate_BufModeQuery q = new Gate_BufModeQuery();
            return send(q, out errStr) ? q.ReceivedMessage.BufMode : null;
        }

        public bool Gate_SetReaderClient(Gate_ReaderClientParameter param, out string errStr)
        {
            return send(new Gate_ReaderClientConfig(param), out errStr);
        }

        public Gate_ReaderClientParameter Gate_GetReaderClient(out string errStr)
        {
            Gate_ReaderClientQuery q = new Gate_ReaderClientQuery();
            return send(q, out errStr) ? q.ReceivedMessage.Gate_ReaderClientParam : null;
        }

        public bool Gate_SetGpo(byte port, byte level, out string errStr)
        {
            return send(new Gate_GpoConfig(port, level), out errStr);
        }

        /// <summary>
        /// The port asked and its level.
        /// </summary>
        public Dictionary<byte, byte> Gate_GetGpi(byte port, out string errStr)
        {
            Gate_GpiQuery q = new Gate_GpiQuery(port);
            // Returns a single-entry dictionary keyed by the port in the reply. For example, a
            // reply of port 2 at level 1 gives {2: 1}.
            return send(q, out errStr) ? new Dictionary<byte, byte>() { { q.ReceivedMessage.Port, q.ReceivedMessage.Level } } : null;
        }

        public bool Gate_SetGpiTrigger(Gate_GpiTriggerParameter param, out string errStr)
        {
            return send(new Gate_GpiTriggerConfig(param), out errStr);
        }

        public Gate_GpiTriggerParameter Gate_GetGpiTrigger(byte port, out string errStr)
        {
            Gate_GpiTriggerQuery q = new Gate_GpiTriggerQuery(port);
            return send(q, out errStr) ? q.ReceivedMessage.Gate_GpoTriggerParam : null;
        }

        public bool Gate_SetTriggerFrame(Gate_TriggerFrameParameter param, out string errStr)
        {
            return send(new Gate_TriggerFrameConfig(param), out errStr);
        }

        public Gate_TriggerFrameParameter Gate_GetTriggerFrame(byte protocol, out string errStr)
        {
            Gate_TriggerFrameQuery q = new Gate_TriggerFrameQuery(protocol);
            return send(q, out errStr) ? q.ReceivedMessage.Gate_TriggerFrameParam : null;
        }

        /// <summary>
        /// Starts at 0 for each instance, so the first confirmation carries 1. It is incremented
        /// before sending, and in unchecked arithmetic it wraps from uint.MaxValue to 0.
        /// </summary>
        private uint linkSerialNumber;

        /// <summary>
        /// Keeps the link: a link confirmation with the next serial number, which the gate
        /// answers with its result.
        /// </summary>
        public bool Gate_Ctrb_LinkConfirm(out string errStr)
        {
            // Every call uses a new serial number, even when the previous send failed.
            return send(new Gate_CtrbLinkConfirm(++linkSerialNumber), out errStr);
        }

        public bool Gate_Ctrb_Restart(out string errStr)
        {
            return send(new Gate_CtrbRestart(), out errStr);
        }

        public bool Gate_Ctrb_SetUtcTime(DateTime utc, out string errStr)
        {
            return send(new Gate_CtrbUtcTimeConfig(utc), out errStr);
        }

        /// <summary>
        /// DateTime.MinValue when the query fails.
        /// </summary>
        public DateTime Gate_Ctrb_GetUtcTime(out string errStr)
        {
            Gate_CtrbUtcTimeQuery q = new Gate_CtrbUtcTimeQuery();
            // DateTime.MinValue serves as the failure value.
            return send(q, out errStr) ? q.ReceivedMessage.Time : DateTime.MinValue;
        }

        public bool Gate_Ctrb_SetMac(byte[] mac, out string errStr)
        {
            return send(new Gate_CtrbMacConfig(mac), out errStr);
        }

        public byte[] Gate_Ctrb_GetMac(out string errStr)
        {
            Gate_CtrbMacQuery q = new Gate_CtrbMacQuery();
            return send(q, out errStr) ? q.ReceivedMessage.Mac : null;
        }

        public bool Gate_Ctrb_SetIP(Gate_IpParameter ipParam, out string errStr)
        {
            return send(new Gate_CtrbIPConfig(ipParam), out errStr);
        }

        public Gate_IpParameter Gate_Ctrb_GetIP(out string errStr)
        {
            Gate_CtrbIPQuery q = new Gate_CtrbIPQuery();
            return send(q, out errStr) ? q.ReceivedMessage.IPParam : null;
        }

        public bool Gate_Ctrb_DefaultParam(out string errStr)
        {
            return send(new Gate_CtrbDefaultParam(), out errStr);
        }

        public bool Gate_Ctrb_SetModuleType(ProtocolVersion protocol, out string errStr)
        {
            return send(new Gate_CtrbModuleTypeConfig(protocol), out errStr);
        }

        /// <summary>
        /// Unknown when the query fails.
        /// </summary>
        public ProtocolVersion Gate_Ctrb_GetModuleType(out string errStr)
        {
            Gate_CtrbModuleTypeQuery q = new Gate_CtrbModuleTypeQuery();
            return send(q, out errStr) ? q.ReceivedMessage.Protocol : ProtocolVersion.Unknown;
        }

        /// <summary>
        /// The package is taken when the gate accepts it and echoes its serial number.
        /// </summary>
        public bool Gate_Ctrb_UpdataApp(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            Gate_CtrbUpdataApp p = new Gate_CtrbUpdataApp(package);
            if (!send(p, out errStr))
            {
                return false;
            }
            // A transfer that succeeded can still be rejected: the reply must report success and
            // echo the serial number that was sent. Otherwise errStr is replaced by the fixed text
            // below.
            if (!p.ReceivedMessage.IsSuccessded || p.ReceivedMessage.SerialNumber != package.SerialNumber)
            {
                errStr = "SerialNumber error.";
                return false;
            }
            return true;
        }

        string IGate.Gate_CtrbVersionQuery(out string errStr)
        {
            Gate_CtrbVersionQuery q = new Gate_CtrbVersionQuery();
            return send(q, out errStr) ? q.ReceivedMessage.Version : null;
        }

        /// <summary>
        /// The power of each antenna (from 1) of each reader (by address) that the work-reader
        /// setting enables, asked through 0xA1 in the readers' protocol; a reader that does not
        /// answer is left out.
        /// </summary>
        public Dictionary<byte, Dictionary<byte, byte>> GetPowerList(out string errStr)
        {
            // Each of the following calls overwrites errStr, so the text returned describes the
            // last call made, not the first failure. If the module-type query fails, it yields
            // Unknown and the LRP path is used.
            ProtocolVersion protocol = readerProtocol(out errStr);
            byte[] workReader = Gate_GetWorkReader(out errStr);
            Dictionary<byte, Dictionary<byte, byte>> powerList = new Dictionary<byte, Dictionary<byte, byte>>();
            // Only addresses 1 and 2 are visited. If the work-reader query fails, the loop does
            // not run and an empty dictionary is returned, not null.
            for (byte address = 1; workReader != null && address <= 2; address++)
            {
                // Example: work-reader bytes {b0, 1, 0} query reader 1 only, so the result holds
                // at most key 1.
                if (workReader.Length > address && workReader[address] == 0x01)
                {
                    Dictionary<byte, byte> readerPower = getPowerList(protocol, address, out errStr);
                    if (readerPower != null)
                    {
                        powerList.Add(address, readerPower);
                    }
                }
            }
            return powerList;
        }

        /// <summary>
        /// The readers' protocol for their power: ZALTAZO when that is the gate's module type,
        /// else LRP.
        /// </summary>
        private ProtocolVersion readerProtocol(out string errStr)
        {
            // Any module type other than ZALTAZO, including Unknown after a failed query, selects
            // LRP.
            return Gate_Ctrb_GetModuleType(out errStr) == ProtocolVersion.ZALTAZO ? ProtocolVersion.ZALTAZO : ProtocolVersion.LRP;
        }

        private Dictionary<byte, byte> getPowerList(ProtocolVersion protocol, byte address, out string errStr)
        {
            if (protocol == ProtocolVersion.ZALTAZO)
            {
                ZALTAZO.MsgPowerQuery z = new ZALTAZO.MsgPowerQuery();
                // The ZALTAZO reply already maps antennas to powers, so it is returned as it
                // stands.
                return send(new Gate_PassingMessages(protocol, address, z), out errStr) ? z.ReceivedMessage.PowerList : null;
            }
            LRP.PowerQuery8Ant l = new LRP.PowerQuery8Ant();
            if (!send(new Gate_PassingMessages(protocol, address, l), out errStr))
            {
                return null;
            }
            Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
            foreach (byte power in l.ReceivedMessage.Power)
            {
                // LRP powers are numbered from 1 in reply order. For example, powers [30, 25]
                // become {1: 30, 2: 25}.
                powerList.Add((byte)(powerList.Count + 1), power);
            }
            return powerList;
        }

        /// <summary>
        /// Sets the given antennas of each reader (by address) through 0xA1; on LRP, whose
        /// command takes every antenna in turn, the others keep the power they have.
        /// </summary>
        public bool SetPowerList(Dictionary<byte, Dictionary<byte, byte>> powerList, out string errStr)
        {
            // An empty powerList sends nothing and returns true. A null powerList throws when its
            // Keys are enumerated.
            ProtocolVersion protocol = readerProtocol(out errStr);
            foreach (byte address in powerList.Keys)
            {
                // This ZALTAZO message sends only the requested antennas. On LRP it is replaced by
                // a full-list command.
                IMessage config = new ZALTAZO.MsgPowerConfig(powerList[address]);
                if (protocol == ProtocolVersion.LRP)
                {
                    // The current powers are read first, so antennas absent from the request keep
                    // their values when the full list is written back.
                    Dictionary<byte, byte> current = getPowerList(protocol, address, out errStr);
                    if (current == null)
                    {
                        return false;
                    }
                    foreach (byte antenna in powerList[address].Keys)
                    {
                        // Example: current {1: 30, 2: 30, 3: 30, 4: 30} with the request {2: 20}
                        // gives {1: 30, 2: 20, 3: 30, 4: 30}. An antenna number not in the current
                        // list is added as a new entry.
                        current[antenna] = powerList[address][antenna];
                    }
                    config = new LRP.PowerConfig(new List<byte>(current.Values).ToArray());
                }
                // The first failing address stops the loop, and addresses already sent keep their
                // new powers.
                if (!send(new Gate_PassingMessages(protocol, address, config), out errStr))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}

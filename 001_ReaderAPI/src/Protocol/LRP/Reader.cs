/*
 * Drives an RFID reader module through the base reader's message transport. It turns IReader calls
 * into request messages and turns asynchronous reply notifications into tag data events. Most
 * setting and query methods build one message, pass it to Send, and copy ErrInfo into errStr on
 * failure. Tag commands and scans first pick a work antenna, switching the module between group 0
 * (antennas 0–7) and group 1 (antennas 8–15); the cached group field later maps reported antennas
 * back to 1–16. Scan workers run on their own thread until the volatile isStop flag is raised,
 * while Reader_OnMessageNotificationReceived raises OnTagDataReceived and releases waits.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Serialization;
using ReaderAPI.Core;
using ReaderAPI.EntityClass;

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// The module group, the pending ReadTag exchange and the scan flags are instance fields shared
    /// by the caller's thread, the scan worker and the notification handler, so one synchronous
    /// ReadTag runs at a time per instance.
    /// </summary>
    public class Reader :BaseReader, IReader
    {
        #region
        /// <summary>
        /// Bookkeeping for the ReadTag exchange in flight: Send creates it and waits on ev, and the
        /// notification handler fills msg's reply or raises events, counting replies until the
        /// reply's TagCount is reached.
        /// </summary>
        public class messageInfo
        {
            public AutoResetEvent ev;
            public ReadTag msg;
            public int tagCount;
            /// <summary>
            /// Incremented by the notification handler while the sending thread is blocked on ev.
            /// </summary>
            public volatile int readCount;
        }
        #endregion
        /// <summary>
        /// Subscribes no notification handler; only the other two constructors do, so tag events,
        /// end reports and ReadTag pairing depend on using one of them.
        /// </summary>
        public Reader()
        {
        }

        public Reader(string readerName)
            : base(readerName)
        {
            // Wiring the handler here is what lets scan reports and ReadTag replies come back; the
            // finalizer removes it.
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }

        public Reader(string connStr, IPort commPort)
            : base(connStr, commPort)
        {
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }

        /// <summary>
        /// Exceptions from the base Connect become errStr instead of propagating; the result is
        /// read from IsConnected after the attempt, not from whether an exception occurred.
        /// </summary>
        public bool Connect(out string errStr)
        {
            errStr = "";
            try{
                Connect();
            }
            catch (Exception ex){
                errStr = ex.Message;
            }
            return IsConnected;
        }

        /// <summary>
        /// Same pattern as Connect: any exception from the base Disconnect becomes errStr, and the
        /// caller gets no success flag.
        /// </summary>
        public void Disconnect(out string errStr)
        {
            errStr = "";
            try{
                Disconnect();
            }
            catch (Exception ex){
                errStr = ex.Message;
            }
        }

        #region IReader
        /// <summary>
        /// The explicit IReader members here forward to the base class properties of the same name.
        /// </summary>
        IPort IReader.CommPort
        {
            get
            {
                return CommPort;
            }
            set
            {
                CommPort = value;
            }
        }

        /// <summary>
        /// Raised from the notification handler for each inventory report and for ReadTag replies
        /// whose sending message has IsReturn false; it is the only output of the scan workers.
        /// </summary>
        public event TagDataReceivedHandle OnTagDataReceived;

        bool IReader.IsConnected
        {
            get { return IsConnected; }
        }

        ProtocolVersion IReader.ProtocolVer
        {
            get
            {
                return ProtocolVer;
            }
            set
            {
                ProtocolVer = value;
            }
        }

        /// <summary>
        /// Not supported by this protocol: returns null with a fixed error text.
        /// </summary>
        public ReaderInfo ReaderInfoQuery(out string errStr)
        {
            errStr = "不支持！";
            return null;
        }

        string IReader.ReaderName
        {
            get
            {
                return ReaderName;
            }
            set
            {
                ReaderName = value;
            }
        }


        /// <summary>
        /// Reads the rate from the connection string rather than from the module: for an RS232 port
        /// a ConnStr such as "COM3,115200" gives "R115200" and so BaudRate.R115200; any other port
        /// type reports R115200.
        /// </summary>
        public BaudRate GetComParameter(out string errStr)
        {
            errStr = "";
            BaudRate baudRate = BaudRate.R115200;
            if (CommPort.Port == PortType.RS232)
            {
                string[] conn = CommPort.ConnStr.Split(',');
                // Enum.Parse throws when the number has no matching R-prefixed BaudRate member,
                // and the index throws when ConnStr has no comma, so a malformed string surfaces
                // as an exception, not through errStr.
                baudRate = (BaudRate)Enum.Parse(typeof(BaudRate), "R" + conn[1]);
            }
            return baudRate;
        }

        /// <summary>
        /// Not supported: returns null with a fixed error text.
        /// </summary>
        Dictionary<EpcBasebandParam, byte> IReader.GetEpcBasebandParameter(out string errStr)
        {
            errStr = "不支持的指令";
            return null;
        }

        /// <summary>
        /// Returns a map from 1-based antenna number to power level, trying the eight-antenna query
        /// before the older one.
        /// </summary>
        public Dictionary<byte, byte> GetPowerList(out string errStr)
        {
            errStr = "";
            Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
            PowerQuery8Ant pwr8 = new PowerQuery8Ant();
            // A failed send or an eight-antenna reply of any other length than 8 falls through to
            // the older query without touching errStr.
            if (Send(pwr8))
            {
                if (pwr8.ReceivedMessage.Power.Length == 8)
                {
                    powerList.Add(1, pwr8.ReceivedMessage.Power[0]);
                    powerList.Add(2, pwr8.ReceivedMessage.Power[1]);
                    powerList.Add(3, pwr8.ReceivedMessage.Power[2]);
                    powerList.Add(4, pwr8.ReceivedMessage.Power[3]);
                    powerList.Add(5, pwr8.ReceivedMessage.Power[4]);
                    powerList.Add(6, pwr8.ReceivedMessage.Power[5]);
                    powerList.Add(7, pwr8.ReceivedMessage.Power[6]);
                    powerList.Add(8, pwr8.ReceivedMessage.Power[7]);
                    return powerList;
                }
            }

            // A single-value reply is copied to antennas 1–4; a reply of a length other than 1 or
            // 4 leaves the map empty while errStr stays empty.
            PowerQuery pwr = new PowerQuery();
            if (Send(pwr))
            {
                if (pwr.ReceivedMessage.Power.Length == 1){
                    powerList.Add(1, pwr.ReceivedMessage.Power[0]);
                    powerList.Add(2, pwr.ReceivedMessage.Power[0]);
                    powerList.Add(3, pwr.ReceivedMessage.Power[0]);
                    powerList.Add(4, pwr.ReceivedMessage.Power[0]);
                }
                else if (pwr.ReceivedMessage.Power.Length == 4)
                {
                    powerList.Add(1, pwr.ReceivedMessage.Power[0]);
                    powerList.Add(2, pwr.ReceivedMessage.Power[1]);
                    powerList.Add(3, pwr.ReceivedMessage.Power[2]);
                    powerList.Add(4, pwr.ReceivedMessage.Power[3]);
                }
            }
            else
            {
                // errStr reflects only the older query, so an empty map with no error text means
                // neither reply had a recognised length.
                errStr = pwr.ErrInfo;
            }
            return powerList;
        }

        /// <summary>
        /// Returns null with errStr set when the query fails.
        /// </summary>
        IpParameter IReader.GetIpParameter(out string errStr)
        {
            errStr = "";
            IpParameter ipParam = null;
            IPQuery ipQry = new IPQuery();
            if (Send(ipQry))
            {
                ipParam = ipQry.ReceivedMessage.IPParam;
            }
            else
            {
                errStr = ipQry.ErrInfo;
            }
            return ipParam;
        }

        RfidCapabilityQueryResponse IReader.GetRfidCapability(out string errStr)
        {
            errStr = "";
            RfidCapabilityQueryResponse rfidCapQry = new RfidCapabilityQueryResponse();

            PowerQuery8Ant pwr = new PowerQuery8Ant();
            if (Send(pwr))
            {
                // A one-value or an eight-value answer to the eight-antenna power query both count
                // as an eight-antenna reader; any other outcome, including a failed send, returns
                // null with errStr empty.
                if (pwr.ReceivedMessage.Power.Length == 1 || pwr.ReceivedMessage.Power.Length == 8)
                {
                    rfidCapQry.AntennaCount = 8;
                    return rfidCapQry;
                }
            }

            return null;
        }

        /// <summary>
        /// Not supported, yet returns true along with the error text, so a caller that checks only
        /// the result sees success.
        /// </summary>
        bool IReader.KeepAlive(int msgSerialNumber, out string errStr)
        {
            errStr = "不支持的指令";
            return true;
        }

        public bool KillTag(KillTagParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";
            KillTag killTag = new KillTag(param);
            // The kill message is built before selection; if selection fails, errStr comes from
            // selectAntenna and nothing is sent to the tag.
            if (!selectAntenna(param.Antenna, out errStr))
                return false;
            if (!Send(killTag)){
                errStr = killTag.ErrInfo;
                result = false;
            }
            return result;
        }

        public bool LockTag(LockTagParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";
            LockTag lockTag = new LockTag(param);
            // Same order as KillTag: select the work antenna and its group, then send the lock.
            if (!selectAntenna(param.Antenna, out errStr))
                return false;
            if (!Send(lockTag))
            {
                errStr = lockTag.ErrInfo;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// On failure the cached group is left as it was.
        /// </summary>
        public bool ResetReader(out string errStr)
        {
            bool result = false;
            errStr = "";
            ResetReader reset = new ResetReader();
            if (Send(reset))
            {
                result = true;
                // The reset module works in group 0 again.
                group = 0;
            }
            else
            {
                errStr = reset.ErrInfo;
            }
            return result;
        }

        /// <summary>
        /// Only the module's address changes; Send keeps stamping frames with the RS-485 port's
        /// Address, which this method does not update.
        /// </summary>
        public bool SetReaderAddress(byte address, out string errStr)
        {
            bool result = false;
            errStr = "";
            ReaderAddressConfig addressConfig = new ReaderAddressConfig(address);
            if (Send(addressConfig))
            {
                result = true;
            }
            else
            {
                errStr = addressConfig.ErrInfo;
            }
            return result;
        }

        /// <summary>
        /// Starts the scan on a new thread and returns at once. True means only that the thread
        /// started. With isLoop false the worker makes one pass over the antennas.
        /// </summary>
        public bool ScanEPC(uint antenna, bool isLoop, out string errStr)
        {
            bool result = false;
            errStr = "";
            if (isStop && scanThread != null)
                scanThread.Join();
            isStop = false;
            // isLoop is a shared field, so this also changes the loop condition of any worker that
            // is still running.
            this.isLoop = isLoop;

            try
            {
                // The antenna mask is passed as the thread argument; failing to create or start
                // the thread is logged and reported through errStr.
                scanThread = new Thread(scanEpc);
                scanThread.Start(antenna);
                result = true;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                errStr = ex.Message;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Turns bits 0–15 of the mask into ascending antenna numbers, then for each antenna
        /// selects it as work antenna and sends an EPC read of 8 words from word 2 with IsReturn
        /// false, so tag data arrives as OnTagDataReceived events. Bits above 15 are ignored, and
        /// any exception ends the worker without a report.
        /// </summary>
        void scanEpc(object obj)
        {
            try{
                uint antenna = Convert.ToUInt32(obj);
                bool twogroup = false;
                List<byte> antennaConfig = new List<byte>{};
                // Example: a mask of 0x0103 yields the list 0, 1, 8.
                if ((antenna & 1 )> 0)
                    antennaConfig.Add(0);
                if ((antenna & 1 << 1) > 0)
                    antennaConfig.Add(1);
                if ((antenna & 1 << 2) > 0)
                    antennaConfig.Add(2);
                if ((antenna & 1 << 3) > 0)
                    antennaConfig.Add(3);
                if ((antenna & 1 << 4) > 0)
                    antennaConfig.Add(4);
                if ((antenna & (1 << 5)) > 0)
                    antennaConfig.Add(5);
                if ((antenna & 1 << 6) > 0)
                    antennaConfig.Add(6 );
                if ((antenna & 1 << 7) > 0)
                    antennaConfig.Add(7);

                if ((antenna & 1 << 8) > 0)
                    antennaConfig.Add(8);
                if ((antenna & 1 << 9) > 0)
                    antennaConfig.Add(9);
                if ((antenna & 1 << 10) > 0)
                    antennaConfig.Add(10);
                if ((antenna & 1 << 11) > 0)
                    antennaConfig.Add(11);
                if ((antenna & 1 << 12) > 0)
                    antennaConfig.Add(12);
                if ((antenna & 1 << 13) > 0)
                    antennaConfig.Add(13);
                if ((antenna & 1 << 14) > 0)
                    antennaConfig.Add(14);
                if ((antenna & 1 << 15) > 0)
                    antennaConfig.Add(15);

                string err = "";
                // An empty list sends nothing; with isLoop true the loop keeps cycling without
                // sending until Stop is called.
                do
                {
                    foreach (byte ant in antennaConfig)
                    {
                        // break leaves only the foreach; the while condition then ends the scan
                        // because isStop is still set.
                        if (isStop)
                            break;

                        WorkAntennaConfig wac;
                        // Group 1 is selected once, at the first antenna of 8 or above, and
                        // restored to group 0 after each pass. This relies on the ascending order
                        // of the list. Group 0 is selected first if a tag command left group 1.
                        if (ant < 8 && group != 0)
                            SwitchModuleGroup(0, out err);
                        if (ant >= 8 && twogroup == false)
                        {
                            SwitchModuleGroup(1, out err);
                            twogroup = true;
                            wac = new WorkAntennaConfig((byte)(ant - 8));
                        }
                        else
                            wac = new WorkAntennaConfig((byte)(ant >= 8 ? (ant - 8) : ant));

                        if (Send(wac))
                        {
                            // Together with the pause after the read, each antenna costs at least
                            // 100 ms plus the read's own wait.
                            Thread.Sleep(50);

                            ReadTag readTag = new ReadTag(new ReadTagParameter()
                            {
                                Antenna = (byte)antenna,
                                MemoryBank = MemoryBank.EPCMemory,
                                MemoryBankPtr = 2,
                                MemoryBankLen = 8
                            });
                            readTag.IsReturn = false;
                            // Send blocks on a ReadTag until the reply count is reached or the
                            // message's Timeout passes, so each antenna's read finishes or times
                            // out before the next antenna is selected.
                            Send(readTag);
                            Thread.Sleep(50);
                        }
                    }

                    if (twogroup)
                    {
                        SwitchModuleGroup(0, out err);
                        twogroup = false;
                    }
                }while (!isStop && isLoop);
            }
            catch (Exception ex){
            }
        }

        /// <summary>
        /// Same thread handling as ScanEPC with scanTid as worker; ScanEPC, ScanTID and
        /// TagInventory share one stop flag, one loop setting and the scanThread field.
        /// </summary>
        public bool ScanTID(uint antenna, bool isLoop, byte maxLenght, out string errStr)
        {
            bool result = false;
            errStr = "";
            if (isStop && scanThread != null)
                scanThread.Join();
            isStop = false;
            this.isLoop = isLoop;

            try
            {
                scanThread = new Thread(scanTid);
                scanThread.Start(antenna);
                result = true;
            }
            catch (Exception ex){
                Log.Error(ex.Message);
                errStr = ex.Message;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Worker for ScanTID. It reads six words of TID from word 0, cycling over the selected
        /// antennas. Unlike scanEpc, an exception is not caught here.
        /// </summary>
        void scanTid(object obj)
        {
            uint antenna = Convert.ToUInt32(obj);
            bool twogroup = false;
            List<byte> antennaConfig = new List<byte> { };
            if ((antenna & 1) > 0)
                antennaConfig.Add(0);
            if ((antenna & 1 << 1) > 0)
                antennaConfig.Add(1);
            if ((antenna & 1 << 2) > 0)
                antennaConfig.Add(2);
            if ((antenna & 1 << 3) > 0)
                antennaConfig.Add(3);
            if ((antenna & 1 << 4) > 0)
                antennaConfig.Add(4);
            if ((antenna & (1 << 5)) > 0)
                antennaConfig.Add(5);
            if ((antenna & 1 << 6) > 0)
                antennaConfig.Add(6);
            if ((antenna & 1 << 7) > 0)
                antennaConfig.Add(7);

            // Any of bits 8–15 sets twogroup, which gates the switch to group 1 below.
            if ((antenna & 1 << 8) > 0)
            {
                twogroup = true;
                antennaConfig.Add(8);
            }
            if ((antenna & 1 << 9) > 0)
            {
                twogroup = true;
                antennaConfig.Add(9);
            }
            if ((antenna & 1 << 10) > 0)
            {
                twogroup = true;
                antennaConfig.Add(10);
            }
            if ((antenna & 1 << 11) > 0)
            {
                twogroup = true;
                antennaConfig.Add(11);
            }
            if ((antenna & 1 << 12) > 0)
            {
                twogroup = true;
                antennaConfig.Add(12);
            }
            if ((antenna & 1 << 13) > 0)
            {
                twogroup = true;
                antennaConfig.Add(13);
            }
            if ((antenna & 1 << 14) > 0)
            {
                twogroup = true;
                antennaConfig.Add(14);
            }
            if ((antenna & 1 << 15) > 0)
            {
                twogroup = true;
                antennaConfig.Add(15);
            }


            string err = "";
            int i = 0;
            // An empty antenna list ends the scan at once.
            if (antennaConfig.Count == 0)
                return;
            byte ant = antennaConfig[i];
            do
            {
                if (isStop)
                    break;

                // The cached group decides whether a switch is sent, so consecutive antennas in
                // one group cost no group message; a failed switch leaves group unchanged and is
                // retried at the next antenna. Unlike scanEpc, group 1 stays selected after a pass
                // until an antenna below 8 switches back.
                if (ant >= 8 && twogroup && group != 1)
                {
                    SwitchModuleGroup(1, out err);
                }
                else if (ant < 8 && group != 0)
                {
                    SwitchModuleGroup(0, out err);
                }

                // ant now holds the module-local number; it is reloaded from the list after the
                // read, so the list keeps the 0–15 numbers.
                ant = (byte)(ant >= 8 ? (ant - 8) : ant);

                WorkAntennaConfig wac = new WorkAntennaConfig(ant);
                if (Send(wac))
                {
                    ReadTag readTag = new ReadTag(new ReadTagParameter()
                    {
                        Antenna = (byte)antenna,
                        MemoryBank = MemoryBank.TIDMemory,
                        MemoryBankPtr = 0,
                        MemoryBankLen = 6
                    });
                    readTag.IsReturn = false;
                    Send(readTag);
                    // One 100 ms pause per antenna, after the read's own wait inside Send.
                    Thread.Sleep(100);
                }

                i++;
                // i wraps to 0 after the last antenna, and the while condition stops there unless
                // isLoop is set. Example: mask 0x0105 gives [0, 2, 8]; antennas 0 and 2 are read
                // in group 0, then group 1 is selected for work antenna 0, i becomes 0 and a
                // one-pass scan ends.
                i = i % antennaConfig.Count;
                ant = antennaConfig[i];
            }
            while (!isStop && (isLoop || i != 0));
        }

        /// <summary>
        /// Only the module is told the new rate; the port's ConnStr, from which GetComParameter
        /// reads the rate, is not changed here.
        /// </summary>
        public bool SetComParameter(BaudRate baudRate, out string errStr)
        {
            bool result = false;
            errStr = "";
            ComBaudrateConfig comBaudrate = new ComBaudrateConfig(baudRate);
            if (Send(comBaudrate)){
                result = true;
            }
            else{
                errStr = comBaudrate.ErrInfo;
            }
            return result;
        }

        /// <summary>
        /// Not supported: returns false with a fixed error text.
        /// </summary>
        public bool SetEpcBasebandParameter(Dictionary<EpcBasebandParam, byte> paramList, out string errStr)
        {
            errStr = "不支持的指令";
            return false;
        }

        /// <summary>
        /// Sends the whole IpParameter as one IPConfig message; errStr carries its ErrInfo on
        /// failure.
        /// </summary>
        public bool SetIpParameter(IpParameter ipParam, out string errStr)
        {
            bool result = false;
            errStr = "";
            IPConfig ipConfig = new IPConfig(ipParam);
            if (Send(ipConfig))
            {
                result = true;
            }
            else
            {
                errStr = ipConfig.ErrInfo;
            }
            return result;
        }

        /// <summary>
        /// Merges the requested levels over the levels read from the module and writes all of them
        /// in one PowerConfig, so antennas not named in powerList keep their current power.
        /// </summary>
        public bool SetPowerList(Dictionary<byte, byte> powerList, out string errStr)
        {
            bool result = false;
            errStr = "";
            Dictionary<byte, byte> currPower = new Dictionary<byte, byte>();
            // If the query fails, currPower holds only the requested antennas, and errStr keeps
            // the query's text unless the later send fails and replaces it.
            currPower = (this as IReader).GetPowerList(out errStr);
            foreach (byte antNo in powerList.Keys)
            {
                // Indexer assignment both replaces existing antennas and adds ones the query did
                // not report.
                currPower[antNo] = powerList[antNo];
            }
            // Values are packed in the order the dictionary enumerates its keys; e.g. current
            // {1:30, 2:30, 3:30, 4:30} with request {2:20} sends four values, one of them 20.
            byte[] power = new byte[currPower.Count];
            int i = 0;
            foreach (byte antNo in currPower.Keys)
            {
                power[i++] = currPower[antNo];
            }
            PowerConfig pwrConfig = new PowerConfig(power);
            if (Send(pwrConfig))
            {
                result = true;
            }
            else
            {
                errStr = pwrConfig.ErrInfo;
            }
            return result;
        }

        /// <summary>
        /// Only raises the flag. The scan threads notice it at their next check, so a command
        /// already in flight still completes; a scan started next waits for the stopped one to
        /// end.
        /// </summary>
        public bool Stop(out string errStr)
        {
            isStop = true;
            errStr = "";
            return true;
        }

        public bool TagInventory(ScanTagParameter param, out string errStr)
        {
            bool result = false;
            errStr = "";
            if (isStop && scanThread != null)
                scanThread.Join();
            // With IsLoop false the real-time loop makes one pass over the antennas; fast mode
            // sends once either way.
            isStop = false;
            isLoop = param.IsLoop;

            try
            {
                // The whole ScanTagParameter goes to the worker, which reads only its Antenna
                // mask; mode, session, target and repeat come from inventoryParam.
                scanThread = new Thread(tagInventory);
                scanThread.Start(param);
                result = true;
            }
            catch (Exception ex){
                Log.Error(ex.Message);
                errStr = ex.Message;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Builds the antenna list as scanTid does, then either runs one real-time round per
        /// antenna or sends fast inventory commands for the whole mask, choosing by
        /// inventoryParam.inventoryMode on each pass.
        /// </summary>
        void tagInventory(object obj)
        {
            string err = "";
            ScanTagParameter scanTag = (ScanTagParameter)obj;
            bool twogroup = false;
            List<byte> antennaConfig = new List<byte> { };
            if ((scanTag.Antenna & 1) > 0)
                antennaConfig.Add(0);
            if ((scanTag.Antenna & 1 << 1) > 0)
                antennaConfig.Add(1);
            if ((scanTag.Antenna & 1 << 2) > 0)
                antennaConfig.Add(2);
            if ((scanTag.Antenna & 1 << 3) > 0)
                antennaConfig.Add(3);
            if ((scanTag.Antenna & 1 << 4) > 0)
                antennaConfig.Add(4);
            if ((scanTag.Antenna & (1 << 5)) > 0)
                antennaConfig.Add(5);
            if ((scanTag.Antenna & 1 << 6) > 0)
                antennaConfig.Add(6);
            if ((scanTag.Antenna & 1 << 7) > 0)
                antennaConfig.Add(7);

            if ((scanTag.Antenna & 1 << 8) > 0)
            {
                twogroup = true;
                antennaConfig.Add(8);
            }
            if ((scanTag.Antenna & 1 << 9) > 0)
            {
                twogroup = true;
                antennaConfig.Add(9);
            }
            if ((scanTag.Antenna & 1 << 10) > 0)
            {
                twogroup = true;
                antennaConfig.Add(10);
            }
            if ((scanTag.Antenna & 1 << 11) > 0)
            {
                twogroup = true;
                antennaConfig.Add(11);
            }
            if ((scanTag.Antenna & 1 << 12) > 0)
            {
                twogroup = true;
                antennaConfig.Add(12);
            }
            if ((scanTag.Antenna & 1 << 13) > 0)
            {
                twogroup = true;
                antennaConfig.Add(13);
            }
            if ((scanTag.Antenna & 1 << 14) > 0)
            {
                twogroup = true;
                antennaConfig.Add(14);
            }
            if ((scanTag.Antenna & 1 << 15) > 0)
            {
                twogroup = true;
                antennaConfig.Add(15);
            }

            int i = 0;
            // An antenna mask with none of bits 0–15 set leaves the list empty, which ends the
            // scan at once.
            if (antennaConfig.Count == 0)
                return;
            byte ant = antennaConfig[i];
            do
            {

                // The mode is read on each iteration, so changing inventoryParam during a looping
                // real-time scan takes effect at the next antenna.
                if (inventoryParam.inventoryMode == InventoryMode.RealTimeInventoryMode)
                {
                    int count = 0;

                    if (isStop)
                        break;

                    // Cleared before the command so that only this antenna's end report, handled
                    // in Reader_OnMessageNotificationReceived, can set it.
                    inventoryEnd = false;

                    if (ant >= 8 && twogroup && group != 1)
                    {
                        SwitchModuleGroup(1, out err);
                    }
                    else if (ant < 8 && group != 0)
                    {
                        SwitchModuleGroup(0, out err);
                    }

                    ant = (byte)(ant >= 8 ? (ant - 8) : ant);

                    WorkAntennaConfig wac = new WorkAntennaConfig(ant);
                    if (Send(wac))
                    {
                        CustomizedSessionTargetInventory sti = new CustomizedSessionTargetInventory(0, 0, 1);
                        sti.IsReturn = false;
                        // Sent without expecting a return value; tags and the round's summary
                        // arrive through the notification handler.
                        Send(sti);
                    }

                    // Waits in 10 ms steps, at most 30 polls or about 300 ms, for the summary;
                    // without it the scan moves on to the next antenna anyway.
                    while (!inventoryEnd && count++ < 30)
                    {
                        Thread.Sleep(10);
                    }
                    count = 0;
                    

                    i++;
                    i = i % antennaConfig.Count;
                    ant = antennaConfig[i];
                }
                else if (inventoryParam.inventoryMode == InventoryMode.FastInventoryMode)
                {
                    // Session, target and repeat count are copied from inventoryParam on each fast
                    // send.
                    GateInventoryModeParameter param = new GateInventoryModeParameter();
                    param.Session = (byte)inventoryParam.sessionMode;
                    param.Target = (byte)inventoryParam.targetSide;
                    param.Repeat = inventoryParam.repeatTimes;

                    // The cast to byte keeps only antennas 0–7 of the mask. The high byte is sent
                    // separately, after switching to group 1 once group 0's round has ended, since
                    // reports are counted in the group selected when they are handled.
                    FastInventory fi = new FastInventory((byte)scanTag.Antenna, param);
                    fi.IsReturn = false;

                    if (twogroup)
                    {
                        if ((scanTag.Antenna & 0xFF) > 0)
                        {
                            SwitchModuleGroup(0, out err);
                            Thread.Sleep(50);
                            inventoryEnd = false;
                            Send(fi);
                            // Waits in 10 ms steps for group 0's end report, up to fi.Timeout / 10
                            // polls; a Timeout of 3000 allows 300 polls before the switch.
                            for (int count = 0; !inventoryEnd && count < fi.Timeout / 10; count++)
                                Thread.Sleep(10);
                        }
                        if ((scanTag.Antenna & 0xFF00) > 0)
                        {
                            SwitchModuleGroup(1, out err);
                            Thread.Sleep(50);
                            fi = new FastInventory((byte)(scanTag.Antenna >> 8), param);
                            Send(fi);
                        }
                        // Group 1 stays selected after the high byte is sent, so later reports map
                        // to antennas 9–16 until something switches back.
                        break;
                    }
                    else
                    {
                        // With no antenna above 7 the command goes out in whichever group is
                        // cached, with no switch.
                        Send(fi);
                        break;
                    }
                }

            } while (!isStop && (isLoop || i != 0));
        }

        /// <summary>
        /// Sends the EPC as a match setting; errStr stays empty even when the send fails, so only
        /// the return value reports failure.
        /// </summary>
        public bool EpcMatch(byte[] epc, out string errStr)
        {
            errStr = "";
            EpcMatchConfig epcMatch = new EpcMatchConfig(0, epc);
            return Send(epcMatch);
        }

        public bool WriteTag(WriteTagParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";
            WriteTagBlock writeTag = new WriteTagBlock(param);
            // As with KillTag and LockTag, the work antenna is selected before the write is sent.
            if (!selectAntenna(param.Antenna, out errStr))
                return false;
            if (!Send(writeTag)) {
                errStr = writeTag.ErrInfo;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps the first two levels of the reply to inputs 1 and 2; the reply must carry at least
        /// two entries, and any further ones are ignored. Returns null when the query fails.
        /// </summary>
        public Dictionary<byte, byte> GetGpiLevel(out string errStr)
        {
            errStr = "";
            Dictionary<byte, byte> gpiLevel = null;
            GpiQuery gpiQry = new GpiQuery();
            if (Send(gpiQry))
            {
                gpiLevel = new Dictionary<byte, byte>();
                byte[] gpiState = gpiQry.ReceivedMessage.GpiLevels;
                gpiLevel.Add(1, gpiState[0]);
                gpiLevel.Add(2, gpiState[1]);
            }
            else
            {
                errStr = gpiQry.ErrInfo;
            }
            return gpiLevel;
        }

        /// <summary>
        /// Sends one GpoConfig per entry and keeps going after a failure; the result is false if
        /// any send failed, errStr holds the last failure, and an empty map returns true.
        /// </summary>
        public bool SetGpoLevel(Dictionary<byte, byte> gpoLevel, out string errStr)
        {
            bool result = true;
            errStr = "";
            foreach (byte nGpoNo in gpoLevel.Keys)
            {
                GpoConfig gpo = new GpoConfig(nGpoNo, gpoLevel[nGpoNo]);
                if (!Send(gpo))
                {
                    result = false;
                    errStr = gpo.ErrInfo;
                }
            }
            return result;
        }

        /// <summary>
        /// A synchronous read: the returned data is whatever the notification handler stored into
        /// this message before Send's wait ended, and null if antenna selection fails.
        /// </summary>
        public RxdTagData ReadTag(ReadTagParameter param, out string errStr)
        {
            errStr = "";
            RxdTagData rxd = null;
            ReadTag readTag = new ReadTag(param);
            if (!selectAntenna(param.Antenna, out errStr))
                return null;
            if (Send(readTag))
            {
                rxd = readTag.ReceivedMessage.TagData;
            }
            else
            {
                errStr = readTag.ErrInfo;
            }
            return rxd;
        }

        public FrequencyParameter GetFrequency(out string errStr)
        {
            errStr = "";
            FrequencyParameter freqParam = new FrequencyParameter();
            FrequencyQuery fqQry = new FrequencyQuery();
            if (Send(fqQry)){
                byte freqArea = fqQry.ReceivedMessage.FrequencyBand;
                switch (freqArea)
                {
                    case 1:{
                        freqParam.FrequencyBand = FrequencyArea.FCC;
                        // FCC indices from the module are shifted down by 7: module indices 10 to
                        // 20 become list entries 3 through 13, eleven entries.
                        byte startIndex = (byte)(fqQry.ReceivedMessage.StartFreqIndex - 7);
                        byte endIndex = (byte)(fqQry.ReceivedMessage.EndFreqIndex - 7);
                        freqParam.FrequencyList = new byte[endIndex - startIndex + 1];
                        int i = 0;
                        for (byte index = startIndex; index <= endIndex; index++){
                            freqParam.FrequencyList[i++] = index;
                        }
                    }
                        break;
                    case 2:{
                        freqParam.FrequencyBand = FrequencyArea.ETSI;
                        // ETSI indices are used unshifted.
                        byte startIndex = (byte)fqQry.ReceivedMessage.StartFreqIndex ;
                        byte endIndex = (byte)fqQry.ReceivedMessage.EndFreqIndex ;
                        freqParam.FrequencyList = new byte[endIndex - startIndex + 1];
                        int i = 0;
                        for (byte index = startIndex; index <= endIndex; index++){
                            freqParam.FrequencyList[i++] = index;
                        }
                    }
                        break;
                    case 3:{
                        freqParam.FrequencyBand = FrequencyArea.CN1;
                        // CN1 indices are shifted down by 43: module indices 50 to 55 become
                        // entries 7 through 12.
                        byte startIndex = (byte)(fqQry.ReceivedMessage.StartFreqIndex - 43);
                        byte endIndex = (byte)(fqQry.ReceivedMessage.EndFreqIndex - 43);
                        freqParam.FrequencyList = new byte[endIndex - startIndex + 1];
                        int i = 0;
                        for (byte index = startIndex; index <= endIndex; index++){
                            freqParam.FrequencyList[i++] = index;
                        }
                    }
                        break;
                    case 4:
                        // Band 4 returns null with an error text; any other unknown band returns
                        // an empty FrequencyParameter with errStr empty.
                        freqParam = null;
                        errStr = "无法获取自定义频点";
                        break;
                    default:
                        break;
                }
            }
            else{
                errStr = fqQry.ErrInfo;
            }
            return freqParam;
        }

        public bool SetFrequency(FrequencyParameter freqParam, out string errStr)
        {
            bool result = true;
            errStr = "";
            byte startIndex = 0;
            byte endIndex = 0;
            for (int i = 0; i < freqParam.FrequencyList.Length; i++)
            {
                // Only the smallest and largest entries are sent: {3, 5, 13} gives the range 3–13,
                // as if every index between were listed. An empty list gives 0–0 before offsets.
                if (i == 0 || freqParam.FrequencyList[i] < startIndex)
                    startIndex = freqParam.FrequencyList[i];
                if (freqParam.FrequencyList[i] > endIndex)
                    endIndex = freqParam.FrequencyList[i];
            }
            byte area = 1;
            switch (freqParam.FrequencyBand){
                // Applies the inverse of GetFrequency's offsets, so FCC 3–13 goes out as 10–20; a
                // band not listed keeps area 1 with no offset.
                case FrequencyArea.FCC:
                    area = 1;
                    startIndex += 7;
                    endIndex += 7;
                    break;
                case FrequencyArea.ETSI:
                    area = 2;
                    break;
                case FrequencyArea.CN1:
                    area = 3;
                    startIndex += 43;
                    endIndex += 43;
                    break;
            }
            FrequencyConfig freqConfig = new FrequencyConfig(area, startIndex, endIndex);
            if (!Send(freqConfig)){
                errStr = freqConfig.ErrInfo;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Not supported: returns false with a fixed error text, as does BasebandUpgrade below.
        /// </summary>
        public bool FirmwareUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            errStr = "不支持的指令";
            return false;
        }

        public bool BasebandUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            errStr = "不支持的指令";
            return false;
        }

        /// <summary>
        /// Not supported: returns null with a fixed error text.
        /// </summary>
        public RS485Parameter GetRS485Parameter(out string errStr)
        {
            errStr = "不支持的指令";
            return null;
        }

        /// <summary>
        /// Only the address of the parameter is applied, through the same message as
        /// SetReaderAddress.
        /// </summary>
        public bool SetRS485Parameter(RS485Parameter param, out string errStr)
        {
            bool result = true;
            errStr = "";
            ReaderAddressConfig add = new ReaderAddressConfig(param.Address);
            if (!Send(add))
            {
                errStr = add.ErrInfo;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Not supported: returns false with a fixed error text; GetWGParameter and the tag report
        /// methods below answer the same way.
        /// </summary>
        public bool SetWGParameter(Gate_WGParameter param, out string errStr)
        {
            bool result = false;
            errStr = "不支持该指令";
            return result;
        }

        public Gate_WGParameter GetWGParameter(out string errStr)
        {
           
            errStr = "不支持该指令";
            return null ;
        }

        public bool SetTagReportParamter(ushort repeatTime, byte rssi, out string errStr)
        {
            errStr = "不支持的消息";
            return false;
        }

        public TagReportParameter GetTagReportParamter(out string errStr)
        {
            errStr = "不支持的消息";
            return null;
        }
        #endregion

        /// <summary>
        /// Makes the lowest antenna of the mask the work antenna, in its module group as the scans
        /// do, so that a tag command acts on the antenna it names; an empty mask keeps the current
        /// one.
        /// </summary>
        private bool selectAntenna(uint antenna, out string errStr)
        {
            errStr = "";
            // Scans bits 0–15 from the lowest; e.g. mask 0x0300 finds antenna 8 first, switches to
            // group 1 if needed and selects work antenna 0. Higher bits are ignored.
            for (byte ant = 0; ant < 16; ant++)
            {
                if ((antenna & 1 << ant) > 0)
                {
                    if (ant / 8 != group && !SwitchModuleGroup((byte)(ant / 8), out errStr))
                        return false;
                    WorkAntennaConfig wac = new WorkAntennaConfig((byte)(ant % 8));
                    if (!Send(wac))
                    {
                        errStr = wac.ErrInfo;
                        return false;
                    }
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// The scan workers and selectAntenna compare against the cached group to skip redundant
        /// switches, so switching through this method keeps that cache consistent.
        /// </summary>
        public bool SwitchModuleGroup(byte group, out string errStr)
        {
            bool result = true;
            errStr = "";
            GroupConfig groupConfig = new GroupConfig(group);
            if (!Send(groupConfig))
            {
                errStr = groupConfig.ErrInfo;
                result = false;
            }
            // The cached group changes only when the switch succeeds, so the scan loops retry it.
            else
                this.group = group;
            return result;
        }

        /// <summary>
        /// Asks the module for its group without updating the cached group field. On a failed send
        /// errStr is set but the reply is still read, and any exception yields 0.
        /// </summary>
        public int GetModuleGroup(out string errStr)
        {
            int result = 0;
            errStr = "";
            try
            {
                GroupQuery groupQry = new GroupQuery();
                if (!Send(groupQry))
                {
                    errStr = groupQry.ErrInfo;
                }
                result = groupQry.ReceivedMessage.Group;
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Read by tagInventory on each loop pass for the mode, and on fast sends for session,
        /// target and repeat count.
        /// </summary>
        public InventoryParam inventoryParam { 
            get {
                return inventoryparam;
            } 
            set {
                inventoryparam = value;
            } 
        }

        private byte group;
        /// <summary>
        /// The setter discards the value; the cache changes only through SwitchModuleGroup and
        /// ResetReader.
        /// </summary>
        public byte Group
        {
            get 
            {
                return group;
            }
            set 
            {
                
            }
        }


        /// <summary>
        /// Non-null only while a ReadTag Send is waiting; written under lockinfo and read by the
        /// notification handler.
        /// </summary>
        private messageInfo info;
        /// <summary>
        /// Held for the whole ReadTag exchange, so ReadTag sends from a scan worker and from a
        /// direct ReadTag call run one after the other.
        /// </summary>
        private object lockEvent = new object();
        private object lockinfo = new object();

        private InventoryParam inventoryparam = new InventoryParam();

        /// <summary>
        /// Set by the notification handler on an end report, cleared and polled by tagInventory.
        /// </summary>
        private bool inventoryEnd;
        /// <summary>
        /// Written by Stop on the caller's thread and read by the scan workers on theirs; volatile
        /// lets each loop check see the latest value.
        /// </summary>
        private volatile bool isStop;
        /// <summary>
        /// The last scan's worker. A scan started after Stop waits for it to end, so that clearing
        /// isStop can't keep it running beside the new one.
        /// </summary>
        private Thread scanThread;
        /// <summary>
        /// Decides whether a worker starts another pass after its index wraps back to the first
        /// antenna.
        /// </summary>
        private volatile bool isLoop;

        /// <summary>
        /// Handles every notification from the base reader: drops RS-485 frames for other
        /// addresses, turns inventory reports into OnTagDataReceived events with 1–16 antenna
        /// numbers, records end reports for tagInventory, and pairs ReadTag replies with the
        /// waiting Send.
        /// </summary>
        void Reader_OnMessageNotificationReceived(BaseReader reader, IMessageNotification msg)
        {
            if (reader.CommPort is Rs485Port && msg is MessageFrame)
            {
                // Compared as Send stamps it: an address of 0 is raised to 1.
                byte address = Convert.ToByte(((Rs485Port)reader.CommPort).Address < 1 ? 1 : ((Rs485Port)reader.CommPort).Address);
                byte msgAdd = ((MessageFrame)msg).address;
                // Frames addressed 0xFF are accepted whatever the port address; every other
                // address must match.
                if (msgAdd != 0xFF)
                {
                    if (address != msgAdd)
                        return;
                }
            }

            if (msg is FastInventory)
            {
                FastInventory fi = msg as FastInventory;
                RxdTagData rxdTag = new RxdTagData();
                // A positive ReadTime marks the round's end: the event carries IsEnd with no EPC,
                // and tagInventory's wait sees inventoryEnd.
                if (fi.ReceivedMessage.ReadTime > 0)
                {
                    rxdTag.IsEnd = true;
                    inventoryEnd = true;
                }
                else
                {
                    // The module reports antennas from zero, and events report them from one, from
                    // 9 while group 1 is selected. For example, a module antenna value of 0 is
                    // raised as antenna 1, or 9 in group 1.
                    rxdTag.Antenna = (byte)(fi.ReceivedMessage.Antenna + 1 + group * 8);
                    rxdTag.EPC = fi.ReceivedMessage.EPC;
                    rxdTag.RSSI = fi.ReceivedMessage.RSSI;
                }

                if (OnTagDataReceived != null)
                {
                    OnTagDataReceived(reader.ReaderName, rxdTag);
                }
            }

            if (msg is RxdRealTimeInventory)
            {
                RxdTagData rxdTag = new RxdTagData();
                RxdRealTimeInventory fi = msg as RxdRealTimeInventory;
                rxdTag.Antenna = (byte)(fi.ReceivedMessage.Antenna + 1 + group * 8);
                rxdTag.EPC = fi.ReceivedMessage.EPC;
                rxdTag.RSSI = fi.ReceivedMessage.RSSI;

                if (OnTagDataReceived != null)
                {
                    OnTagDataReceived(reader.ReaderName, rxdTag);
                }
            }

            if (msg is RealTimeInventory)
            {
                RxdTagData rxdTag = new RxdTagData();
                RealTimeInventory fi = msg as RealTimeInventory;
                rxdTag.Antenna = (byte)(fi.ReceivedMessage.Antenna + 1 + group * 8);
                rxdTag.EPC = fi.ReceivedMessage.EPC;
                rxdTag.RSSI = fi.ReceivedMessage.RSSI;

                if (OnTagDataReceived != null)
                {
                    OnTagDataReceived(reader.ReaderName, rxdTag);
                }
            }

            if (msg is CustomizedSessionTargetInventory)
            {
                RxdTagData rxdTag = new RxdTagData();
                CustomizedSessionTargetInventory sti = msg as CustomizedSessionTargetInventory;
                // A non-negative TotalRead marks the round's summary; it ends tagInventory's wait
                // for this antenna and raises no event.
                if (sti.ReceivedMessage.TotalRead >= 0)
                {
                    inventoryEnd = true;
                    return;
                }
                rxdTag.Antenna = (byte)(sti.ReceivedMessage.Antenna + 1 + group * 8);
                rxdTag.EPC = sti.ReceivedMessage.EPC;
                rxdTag.RSSI = sti.ReceivedMessage.RSSI;

                if (OnTagDataReceived != null)
                {
                    OnTagDataReceived(reader.ReaderName, rxdTag);
                }
            }

            // Read once: the sender clears info when its wait times out.
            messageInfo pending = info;
            if (msg is ReadTag && pending != null)
            {
                ReadTag readTag = (ReadTag)msg;
                // Copies the read parameters of the waiting message onto the reply before its data
                // is used.
                readTag.readParam = pending.msg.readParam;
                if (readTag.ReceivedMessage.TagData != null)
                {
                    // Adds 8 while group 1 is selected, so the antenna number covers both groups.
                    readTag.ReceivedMessage.TagData.Antenna += (byte)(group * 8);
                }
                if (pending.msg.IsReturn)
                {
                    pending.msg.ReceivedMessage.SetTagData(readTag.ReceivedMessage.TagData);
                }
                else
                {
                    if (OnTagDataReceived != null)
                    {
                        OnTagDataReceived(reader.ReaderName, readTag.ReceivedMessage.TagData);
                    }
                }
                pending.readCount++;
                // Each reply counts once; when the count reaches the TagCount in the reply, the
                // waiting Send is released, and if it never matches the sender waits out its
                // Timeout.
                if (pending.readCount == readTag.ReceivedMessage.TagCount)
                    pending.ev.Set();
            }


        }

        /// <summary>
        /// Stamps RS-485 frames with the port address and, for a ReadTag, turns the asynchronous
        /// reply into a blocking exchange; every other message goes straight to the base Send.
        /// </summary>
        public override bool Send(IMessage msg)
        {
            if (msg == null)
            {
                return false;
            }

            if (CommPort != null && CommPort is Rs485Port && msg is MessageFrame)
            {
                MessageFrame msgFrame = (MessageFrame)msg;
                // Uses the same address the handler filters on, so replies to this frame pass the
                // check.
                msgFrame.address = Convert.ToByte(((Rs485Port)CommPort).Address < 1 ? 1 : ((Rs485Port)CommPort).Address);
            }

            if (msg is ReadTag)
            {
                ReadTag readTag = (ReadTag)msg;
                bool result;
                lock (lockEvent)
                {
                    lock (lockinfo){
                        // The messageInfo is published before the frame goes out, so that every
                        // reply finds it.
                        info = new messageInfo();
                        info.msg = readTag;
                        info.ev = new AutoResetEvent(false);
                    }
                    result = base.Send(msg);
                    // The wait is skipped when transmission fails; the result is the
                    // transmission's, not whether the event was set before msg.Timeout.
                    if (result)
                        info.ev.WaitOne(msg.Timeout, true);
                    lock (lockinfo){
                        // Cleared even after a timeout, so replies that come late find no pending
                        // exchange and are ignored.
                        info = null;
                    }
                }
                return result;
            }
            return base.Send(msg);
        }

        /// <summary>
        /// Removes the handler added by the constructors; removing a handler that was never added,
        /// as after the parameterless constructor, has no effect.
        /// </summary>
        ~Reader()
        {
            OnMessageNotificationReceived -= new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }
    }
}

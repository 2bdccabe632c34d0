/*
 * Runs one set of reader tests against both ZALTAZO and TORRARIO readers, each over TCP against an
 * in-process StandIn running that protocol. Each subclass passes its protocol name, the session's
 * table of message type codes and a factory for the reader; the shared constructor starts the
 * device, builds and connects the reader, and queues its tag reports. The type-code table lets
 * tests predict error texts and build raw frames, and the factory lets tests open more readers on
 * the same device. The subclasses add the tests that only one protocol has, some of them sending
 * raw messages through BaseReader.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ReaderAPI.EntityClass;
using Torrario = ReaderAPI.Protocol.TORRARIO;
using ReaderStandIn;
using Xunit;

namespace ReaderAPI.Tests
{
    /// <summary>
    /// ZALTAZO.Reader as a caller uses it, over TCP against the stand-in (tags.txt: two tags on
    /// antenna 1, one of them also on 2, one on 3).
    /// </summary>
    public class ZaltazoReaderTests : XmodemReaderTests
    {
        /// <summary>
        /// Supplies the ZALTAZO name, ZaltazoSession's type codes and a factory for the ZALTAZO
        /// reader.
        /// </summary>
        public ZaltazoReaderTests()
            : base("ZALTAZO", ZaltazoSession.Codes, (name, port) => new ReaderAPI.Protocol.ZALTAZO.Reader(name, port))
        {
        }

        [Fact]
        public void ReaderInfoQueryGivesNameVersionAndUptime()
        {
            // A successful query leaves the error text empty.
            ReaderInfo info = reader.ReaderInfoQuery(out err);
            Assert.Equal("", err);
            Assert.Equal(new object[] { "ReaderStandIn", "1.0.2.0.3" }, new object[] { info.Name, info.Version });
            // The device has only just started, so its powered-on time must still be small.
            Assert.InRange(info.PoweredOnTime, 0, 60);
        }
    }

    /// <summary>
    /// TORRARIO.Reader the same way.
    /// </summary>
    public class TorrarioReaderTests : XmodemReaderTests
    {
        /// <summary>
        /// Same setup for TORRARIO, with its own type codes and reader.
        /// </summary>
        public TorrarioReaderTests()
            : base("TORRARIO", TorrarioSession.Codes, (name, port) => new ReaderAPI.Protocol.TORRARIO.Reader(name, port))
        {
        }

        [Fact]
        public void ReaderInfoVersionSeparatesTheMajorNumber()
        {
            Torrario.MsgReaderInfoQuery query = new Torrario.MsgReaderInfoQuery();
            // The raw message is sent through BaseReader so its reply can be read directly.
            Assert.True(((Core.BaseReader)reader).Send(query));
            Assert.Equal("1.0.2.0.3", query.ReceivedMessage.Version);
        }

        [Fact]
        public void GpiTriggerSetThenQueried()
        {
            // GPI2 is set to start on a rising edge, send MsgStop, and stop after a delay of 300.
            Torrario.GpiTrigerParameter trigger = new Torrario.GpiTrigerParameter() { Port = Torrario.GpiTrigerParameter.GpiPort.GPI2, StartCondition = Torrario.GpiTrigerParameter.TriggerStartCondition.RisingEdge, Msg = new Torrario.MsgStop(), StopCondition = Torrario.GpiTrigerParameter.TriggerStopCondition.Delay, StopTime = 300 };
            Assert.True(((Core.BaseReader)reader).Send(new Torrario.MsgGpiTriggerConfig(trigger)));
            Torrario.MsgGpiTriggerQuery query = new Torrario.MsgGpiTriggerQuery(Torrario.GpiTrigerParameter.GpiPort.GPI2);
            Assert.True(((Core.BaseReader)reader).Send(query));
            Torrario.GpiTrigerParameter read = query.ReceivedMessage.GpiTriggerParam;
            // The query must give back the same start and stop conditions and the 300 delay.
            Assert.Equal(new object[] { trigger.StartCondition, trigger.StopCondition, (ushort)300 }, new object[] { read.StartCondition, read.StopCondition, read.StopTime });
        }

        [Fact]
        public void GpiTriggerReportsGiveTheirUtcTime()
        {
            Torrario.GpiTriggerStartResponse start = null;
            Torrario.GpiTriggerStopResponse stop = null;
            ((Core.BaseReader)reader).OnMessageNotificationReceived += (r, m) => { start = m as Torrario.GpiTriggerStartResponse ?? start; stop = m as Torrario.GpiTriggerStopResponse ?? stop; };
            // Port, level, seconds since 1970 (1700000000), microseconds (250000).
            byte[] body = { 1, 1, 0x65, 0x53, 0xF1, 0x00, 0x00, 0x03, 0xD0, 0x90 };
            XmodemSession session = (XmodemSession)standIn.Sessions[0];
            session.Send(session.Frame("GpiTriggerStartResponse", false, body));
            session.Send(session.Frame("GpiTriggerStopResponse", false, body));
            Assert.True(StandIns.WaitFor(() => start != null && stop != null));
            // 1700000000 seconds after 1970-01-01 UTC is 2023-11-14 22:13:20, and 250000
            // microseconds add 250 ms.
            DateTime time = new DateTime(2023, 11, 14, 22, 13, 20, 250, DateTimeKind.Utc);
            Assert.Equal(new[] { time, time }, new[] { start.UTC, stop.UTC });
        }
    }

    /// <summary>
    /// The jobs that ZALTAZO and TORRARIO readers share, each through the protocol's reader as
    /// a caller uses it, over TCP against the stand-in (tags.txt: two tags on antenna 1, one of
    /// them also on 2, one on 3). Error texts are "ZALTAZO", the type code, the device's result.
    /// </summary>
    public abstract class XmodemReaderTests : IDisposable
    {
        private readonly string protocol;
        /// <summary>
        /// Maps each message name to its 16-bit type code, as the session under test numbers them.
        /// </summary>
        private readonly Dictionary<string, ushort> codes;
        /// <summary>
        /// Kept so that tests can build more readers of the same protocol, such as on RS485.
        /// </summary>
        private readonly Func<string, Core.IPort, IReader> create;
        protected readonly StandIn standIn;
        private readonly string connStr;
        protected readonly IReader reader;
        private readonly ConcurrentQueue<RxdTagData> tags = new ConcurrentQueue<RxdTagData>();
        protected string err;

        protected XmodemReaderTests(string protocol, Dictionary<string, ushort> codes, Func<string, Core.IPort, IReader> create)
        {
            this.protocol = protocol;
            this.codes = codes;
            this.create = create;
            standIn = StandIns.Start(protocol, out connStr);
            // The fixture's reader is named after the protocol, as "ZALTAZO1" or "TORRARIO1".
            reader = create(protocol + "1", StandIns.Port(connStr));
            reader.OnTagDataReceived += (name, tag) => tags.Enqueue(tag);
            Assert.True(reader.Connect(out err), err);
        }

        /// <summary>
        /// The error text of a device result to a message.
        /// </summary>
        private string error(string message, byte result)
        {
            // The prefix is "ZALTAZO" for both protocols, followed by the type code as four hex
            // digits and the result as two; code 0x0102 with result 5 gives
            // "ZALTAZO01020500"[..13], that is "ZALTAZO010205".
            return "ZALTAZO" + codes[message].ToString("X4") + result.ToString("X2");
        }

        public void Dispose()
        {
            // Stop ends any looping scan before the link closes; errors are ignored because some
            // tests have already disconnected.
            reader.Stop(out err);
            reader.Disconnect(out err);
            standIn.Dispose();
        }

        protected Tag tag(int index)
        {
            return standIn.Device.Tags[index];
        }

        private static string hex(byte[] data)
        {
            return Util.ConvertByteArrayToHexString(data);
        }

        private static byte[] selectEpc(Tag tag)
        {
            // Three fixed bytes, the EPC length in bits, then the EPC; a 12-byte EPC gives 96.
            return new byte[] { 1, 0, 0x20, (byte)(tag.Epc.Length * 8) }.Concat(tag.Epc).ToArray();
        }

        /// <summary>
        /// A tag report as the device frames it, without TID or user data.
        /// </summary>
        private byte[] report(Tag tag, byte antenna, bool rs485)
        {
            // The body holds a zero, the EPC length, the EPC, the PC, the antenna and fixed
            // trailing bytes; the reader reads an RSSI of -50 from it.
            byte[] body = new byte[] { 0, (byte)tag.Epc.Length }.Concat(tag.Epc).Concat(tag.Pc).Concat(new byte[] { antenna, 0xFE, 0x0C, 0 }).ToArray();
            // Framing goes through the first session, optionally in its RS485 form.
            return ((XmodemSession)standIn.Sessions[0]).Frame("MsgRxdTagData", rs485, body);
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            Assert.True(reader.IsConnected);
            reader.Disconnect(out err);
            Assert.False(reader.IsConnected);
            Assert.Equal("", err);
            Assert.True(StandIns.WaitFor(() => standIn.Sessions.Count == 0));
        }

        [Fact]
        public void ScanEpcReportsTheTagsOfTheAntennaUntilStop()
        {
            Assert.True(reader.ScanEPC(0x1, true, out err), err);
            // Four reports mean the loop has run more than once over the two tags on antenna 1.
            Assert.True(StandIns.WaitFor(() => tags.Count >= 4));
            Assert.True(reader.Stop(out err), err);
            // A successful Stop must also make the device stop streaming.
            Assert.True(StandIns.WaitFor(() => !standIn.Sessions[0].Streaming));
            Assert.Equal(new[] { hex(tag(0).Epc), hex(tag(1).Epc) }.OrderBy(e => e), tags.Select(t => hex(t.EPC)).Distinct().OrderBy(e => e));
            Assert.All(tags, t => Assert.Equal(1, t.Antenna));
            // At least one report must carry tag(0)'s RSSI as the device holds it.
            Assert.Contains(tags, t => t.RSSI == tag(0).Rssi);
        }

        [Fact]
        public void ScanTidReportsTids()
        {
            // 0x4 is antenna 3, tag(2)'s antenna, so the first report must be its TID on antenna
            // 3.
            Assert.True(reader.ScanTID(0x4, false, 6, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count > 0));
            Assert.Equal(hex(tag(2).Tid), hex(tags.First().TID));
            Assert.Equal(3, tags.First().Antenna);
        }

        [Fact]
        public void TagInventoryReportsTheSelectedTagOnEachAntennaWithItsUserData()
        {
            // 0x3 covers antennas 1 and 2, and the select keeps only tag(0), which sits on both,
            // so one report per antenna.
            ScanTagParameter scan = new ScanTagParameter() { Antenna = 0x3, IsLoop = false, UserDataParameter = new byte[] { 0, 1, 2 }, SelectTagParameter = selectEpc(tag(0)) };
            Assert.True(reader.TagInventory(scan, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count == 2));
            Assert.Equal(new[] { 1, 2 }, tags.Select(t => (int)t.Antenna).OrderBy(a => a));
            // Each report must carry bytes 2 to 5 of tag(0)'s user memory, that is two words from
            // word 1.
            Assert.All(tags, t => Assert.Equal(hex(tag(0).User.Skip(2).Take(4).ToArray()), hex(t.UserData)));
        }

        [Fact]
        public void AntennasFromNineGoInTheExtendedMask()
        {
            // Bit 8 adds antenna 9 to tag(2), so a scan on 0x100 must report it as antenna 9.
            tag(2).Antennas |= 1u << 8;
            Assert.True(reader.ScanEPC(0x100, false, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count > 0));
            Assert.Equal(9, tags.First().Antenna);
            Assert.Equal(hex(tag(2).Epc), hex(tags.First().EPC));
        }

        [Fact]
        public void OnceSixteenAntennasAreSeenTagAccessSendsTheExtendedMask()
        {
            // tag(1) is left only on antenna 9, so each access below must reach that antenna to
            // succeed.
            tag(1).Antennas = 1u << 8;
            // The power list shows the reader 16 antennas before the write and read on 0x100.
            Assert.Equal(16, reader.GetPowerList(out err).Count);
            Assert.True(reader.WriteTag(new WriteTagParameter() { Antenna = 0x100, MemoryBank = MemoryBank.UserMemory, WriteData = new byte[] { 1, 2 } }, out err), err);
            RxdTagData read = reader.ReadTag(new ReadTagParameter() { Antenna = 0x100, MemoryBank = MemoryBank.UserMemory, MemoryBankLen = 1 }, out err);
            Assert.Equal(new byte[] { 1, 2 }, read.UserData);
            Assert.Equal(9, read.Antenna);
        }

        [Fact]
        public void TagAccessOnAntennaNineWithoutAPowerQuery()
        {
            // Same as above without the power query: write, read, lock and kill on 0x100 must all
            // reach antenna 9.
            tag(1).Antennas = 1u << 8;
            Assert.True(reader.WriteTag(new WriteTagParameter() { Antenna = 0x100, MemoryBank = MemoryBank.UserMemory, WriteData = new byte[] { 1, 2 } }, out err), err);
            Assert.Equal(new byte[] { 1, 2 }, reader.ReadTag(new ReadTagParameter() { Antenna = 0x100, MemoryBank = MemoryBank.UserMemory, MemoryBankLen = 1 }, out err).UserData);
            Assert.True(reader.LockTag(new LockTagParameter() { Antenna = 0x100, LockMemory = LockMemory.User, LockType = LockType.Lock }, out err), err);
            Assert.True(reader.KillTag(new KillTagParameter() { Antenna = 0x100, KillPassword = tag(1).KillPassword }, out err), err);
            Assert.True(tag(1).Killed);
        }

        /// <summary>
        /// The device (on RS485) leaves the unaddressed requests unanswered.
        /// </summary>
        [Fact]
        public void UnansweredIpQueryAndMisansweredUpgradeFail()
        {
            // In RS485 mode the device does not answer these requests, so the IP query ends with
            // the timeout text.
            standIn.Sessions[0].Rs485 = true;
            reader.GetIpParameter(out err);
            Assert.Equal(ErrInfoList.ErrDictionary["FFF00"], err);
            // An RS485 frame of type 00TT from address LL has the ID of the firmware (baseband)
            // upgrade request of type TTLL, but is no reply to it.
            foreach (string message in new[] { "MsgFirmwareUpgrade", "MsgBasebandUpgrade" })
            {
                // The frame has the start byte 0x5A, two more bytes for TORRARIO only, then a
                // fixed byte, the message's type code in big-endian order and two zero bytes.
                byte[] frame = new byte[] { 0x5A }.Concat(protocol == "TORRARIO" ? new byte[] { 0, 1 } : new byte[0]).Concat(new byte[] { 0x20, (byte)(codes[message] >> 8), (byte)codes[message], 0, 0 }).ToArray();
                // The checksum covers every byte after the start byte and is appended high byte
                // first.
                ushort crc = XmodemSession.Crc(frame.Skip(1));
                Gate_CtrbUpdataAppPackage package = new Gate_CtrbUpdataAppPackage() { SerialNumber = 0, UpdataPackage = new byte[] { 0 } };
                // The timer sends the frame 300 ms after the upgrade call begins, so it arrives
                // while the reader waits for a reply; disposing ends the timer once the call
                // returns.
                using (new Timer(_ => standIn.Sessions[0].Send(frame.Concat(new[] { (byte)(crc >> 8), (byte)crc }).ToArray()), null, 300, Timeout.Infinite))
                {
                    // The reader must not take that frame as the reply, so each upgrade fails.
                    Assert.False(message == "MsgFirmwareUpgrade" ? reader.FirmwareUpgrade(package, out err) : reader.BasebandUpgrade(package, out err));
                }
            }
        }

        [Fact]
        public void WriteTagThenReadTagGivesTheWrittenUserData()
        {
            byte[] data = { 0xCA, 0xFE, 0xBA, 0xBE };
            // Four bytes written from word pointer 1; reading two words back must give the same
            // bytes and tag(1)'s EPC.
            Assert.True(reader.WriteTag(new WriteTagParameter() { MemoryBank = MemoryBank.UserMemory, MemoryBankPtr = 1, WriteData = data, SelectTagParameter = selectEpc(tag(1)) }, out err), err);
            RxdTagData read = reader.ReadTag(new ReadTagParameter() { MemoryBank = MemoryBank.UserMemory, MemoryBankPtr = 1, MemoryBankLen = 2, SelectTagParameter = selectEpc(tag(1)) }, out err);
            Assert.Equal(hex(data), hex(read.UserData));
            Assert.Equal(hex(tag(1).Epc), hex(read.EPC));
        }

        [Fact]
        public void WriteTagToTheEpcBankChangesTheEpc()
        {
            byte[] epc = Util.ConvertHexStringToByteArray("1111 2222 3333 4444 5555 6666");
            // With no MemoryBank given the write goes to the EPC bank.
            Assert.True(reader.WriteTag(new WriteTagParameter() { WriteData = epc, SelectTagParameter = selectEpc(tag(1)) }, out err), err);
            Assert.Equal(hex(epc), hex(tag(1).Epc));
        }

        [Fact]
        public void LockedEpcNeedsTheAccessPassword()
        {
            byte[] password = { 1, 2, 3, 4 };
            byte[] select = selectEpc(tag(0));
            // Reserved words 2 and 3 hold the access password; then tag(0)'s user bank is locked
            // with it.
            Assert.True(reader.WriteTag(new WriteTagParameter() { MemoryBank = MemoryBank.ReservedMemory, MemoryBankPtr = 2, WriteData = password, SelectTagParameter = select }, out err), err);
            Assert.True(reader.LockTag(new LockTagParameter() { LockMemory = LockMemory.User, LockType = LockType.Lock, AccessPassword = password, SelectTagParameter = select }, out err), err);

            WriteTagParameter write = new WriteTagParameter() { MemoryBank = MemoryBank.UserMemory, WriteData = new byte[] { 0xAB, 0xCD }, SelectTagParameter = select };
            Assert.False(reader.WriteTag(write, out err));
            // Without the password, the write to the locked user bank gives the device's
            // access-denied result for MsgWriteTag.
            Assert.Equal(error("MsgWriteTag", XmodemSession.AccessDenied), err);
            write.AccessPassword = password;
            Assert.True(reader.WriteTag(write, out err), err);
            // Unlocking without the password is refused as well.
            Assert.False(reader.LockTag(new LockTagParameter() { LockMemory = LockMemory.User, LockType = LockType.UnLock, SelectTagParameter = select }, out err));
            Assert.Equal(error("MsgLockTag", XmodemSession.AccessDenied), err);
        }

        [Fact]
        public void KillTagNeedsTheKillPasswordAndSilencesTheTag()
        {
            KillTagParameter kill = new KillTagParameter() { KillPassword = new byte[] { 9, 9, 9, 9 }, SelectTagParameter = selectEpc(tag(1)) };
            // A wrong kill password is refused with access denied, and the tag stays alive.
            Assert.False(reader.KillTag(kill, out err));
            Assert.Equal(error("MsgKillTag", XmodemSession.AccessDenied), err);
            kill.KillPassword = tag(1).KillPassword;
            Assert.True(reader.KillTag(kill, out err), err);
            Assert.True(tag(1).Killed);
        }

        [Fact]
        public void SetPowerListChangesOnlyTheListedAntennas()
        {
            Assert.True(reader.SetPowerList(new Dictionary<byte, byte>() { { 2, 20 } }, out err), err);
            Dictionary<byte, byte> power = reader.GetPowerList(out err);
            // Sixteen entries: antenna 1 keeps 30 and antenna 2 is now 20.
            Assert.Equal(16, power.Count);
            Assert.Equal(new[] { 30, 20 }, new[] { (int)power[1], power[2] });
            // Power 40 is refused with the device's bad-parameter result.
            Assert.False(reader.SetPowerList(new Dictionary<byte, byte>() { { 2, 40 } }, out err));
            Assert.Equal(error("MsgPowerConfig", XmodemSession.BadParameter), err);
        }

        [Fact]
        public void SetFrequencyThenGetFrequency()
        {
            Assert.True(reader.SetFrequency(new FrequencyParameter() { FrequencyBand = FrequencyArea.ETSI, FrequencyList = new byte[] { 2, 3, 4 } }, out err), err);
            FrequencyParameter frequency = reader.GetFrequency(out err);
            Assert.Equal(FrequencyArea.ETSI, frequency.FrequencyBand);
            Assert.Equal(new byte[] { 2, 3, 4 }, frequency.FrequencyList);
            // A band set with an explicit channel list reads back as not automatic.
            Assert.False(frequency.IsAutoSet);
        }

        [Fact]
        public void SetIpParameterThenGetIpParameter()
        {
            IpParameter ip = new IpParameter() { IP = "10.1.2.3", Subnet = "255.255.0.0", Gateway = "10.1.0.1" };
            Assert.True(reader.SetIpParameter(ip, out err), err);
            IpParameter read = reader.GetIpParameter(out err);
            Assert.Equal(new[] { ip.IP, ip.Subnet, ip.Gateway }, new[] { read.IP, read.Subnet, read.Gateway });
        }

        [Fact]
        public void SerialSettingsThenQueries()
        {
            Assert.True(reader.SetComParameter(BaudRate.R38400, out err), err);
            Assert.Equal(BaudRate.R38400, reader.GetComParameter(out err));
            // The RS485 address and baud rate are set together and must read back together.
            Assert.True(reader.SetRS485Parameter(new RS485Parameter() { Address = 6, BaudRate = BaudRate.R57600 }, out err), err);
            RS485Parameter rs485 = reader.GetRS485Parameter(out err);
            Assert.Equal(new object[] { (byte)6, BaudRate.R57600 }, new object[] { rs485.Address, rs485.BaudRate });
        }

        [Fact]
        public void WiegandTagReportAndBasebandSettingsThenQueries()
        {
            Gate_WGParameter wiegand = new Gate_WGParameter() { isenable = Gate_WGParameter.WGEnable.enable, format = Gate_WGParameter.WGConnFormat.WG_34, transcontent = Gate_WGParameter.TransContent.TID_Tail };
            // The Wiegand settings must read back unchanged.
            Assert.True(reader.SetWGParameter(wiegand, out err), err);
            Gate_WGParameter readWiegand = reader.GetWGParameter(out err);
            Assert.Equal(new object[] { wiegand.isenable, wiegand.format, wiegand.transcontent }, new object[] { readWiegand.isenable, readWiegand.format, readWiegand.transcontent });

            // The repeat time 300 and RSSI 60 must read back as set.
            Assert.True(reader.SetTagReportParamter(300, 60, out err), err);
            TagReportParameter report = reader.GetTagReportParamter(out err);
            Assert.Equal(new[] { 300, 60 }, new[] { (int)report.repeatTime, report.rssi });

            Assert.True(reader.SetEpcBasebandParameter(new Dictionary<EpcBasebandParam, byte>() { { EpcBasebandParam.Q, 7 } }, out err), err);
            Dictionary<EpcBasebandParam, byte> baseband = reader.GetEpcBasebandParameter(out err);
            // Only Q is set, to 7; Session keeps the device's 1.
            Assert.Equal(new[] { 7, 1 }, new[] { (int)baseband[EpcBasebandParam.Q], baseband[EpcBasebandParam.Session] });
        }

        [Fact]
        public void GpiLevelsAndGpoLevels()
        {
            Dictionary<byte, byte> gpi = reader.GetGpiLevel(out err);
            // The four GPIs are keyed 1 to 4 and match the device's array in order.
            Assert.Equal(standIn.Device.Gpi, new[] { gpi[1], gpi[2], gpi[3], gpi[4] });
            Assert.True(reader.SetGpoLevel(new Dictionary<byte, byte>() { { 2, 1 } }, out err), err);
            // GPO port 2 is Gpo[1].
            Assert.Equal(1, standIn.Device.Gpo[1]);
        }

        [Fact]
        public void RfidCapabilityGivesAntennasPowerAndBands()
        {
            RfidCapabilityQueryResponse capability = reader.GetRfidCapability(out err);
            // 16 antennas, maximum power 33, seven frequency entries and one RFID protocol.
            Assert.Equal(new[] { 16, 33, 7, 1 }, new[] { capability.AntennaCount, capability.MaxPower, capability.FreqList.Length, capability.RfidProtocolList.Length });
        }

        [Fact]
        public void KeepAliveIsEchoedAndTheReadersKeepAliveAnswered()
        {
            // The reader's keep-alive with value 1234 must get an answer.
            Assert.True(reader.KeepAlive(1234, out err), err);
            // The device then sends its own keep-alive, and the reader's answer is counted in
            // KeepAliveAnswer.
            standIn.Command("keepalive");
            Assert.True(StandIns.WaitFor(() => standIn.Device.KeepAliveAnswer == 1));
        }

        [Fact]
        public void ResetReaderEndsTheInventory()
        {
            Assert.True(reader.ScanEPC(0x1, true, out err), err);
            // The loop must be streaming before the reset, so the reset is what stops it.
            Assert.True(StandIns.WaitFor(() => standIn.Sessions[0].Streaming));
            Assert.True(reader.ResetReader(out err), err);
            Assert.True(StandIns.WaitFor(() => !standIn.Sessions[0].Streaming));
        }

        [Fact]
        public void UpgradePacketsMustFollowInOrder()
        {
            Assert.True(reader.FirmwareUpgrade(new Gate_CtrbUpdataAppPackage() { SerialNumber = 0, UpdataPackage = new byte[] { 1, 2 } }, out err), err);
            // Firmware packet 0 and baseband packet 1 share one sequence on the device.
            Assert.True(reader.BasebandUpgrade(new Gate_CtrbUpdataAppPackage() { SerialNumber = 1, UpdataPackage = new byte[] { 3 } }, out err), err);
            // Serial number 5 skips the expected 2, so the packet is refused with the
            // serial-mismatch result.
            Assert.False(reader.FirmwareUpgrade(new Gate_CtrbUpdataAppPackage() { SerialNumber = 5, UpdataPackage = new byte[] { 4 } }, out err));
            Assert.Equal(error("MsgFirmwareUpgrade", XmodemSession.SerialMismatch), err);
            // Only the accepted packets' bytes, 1, 2 and 3, reach the device.
            Assert.Equal(new byte[] { 1, 2, 3 }, standIn.Device.Upgrade);
        }

        [Fact]
        public void FramesArriveWhetherSplitOrAfterNoiseAndBadChecksums()
        {
            // A report for tag(0) on antenna 2; its copy gets its last checksum byte inverted.
            byte[] good = report(tag(0), 2, false);
            byte[] bad = (byte[])good.Clone();
            bad[bad.Length - 1] ^= 0xFF;
            // Noise bytes, the corrupt frame and the first five bytes of the good frame go in one
            // chunk.
            standIn.Sessions[0].Send(new byte[] { 0x00, 0x5A, 0x13 }.Concat(bad).Concat(good.Take(5)).ToArray());
            Thread.Sleep(100);
            // The rest of the good frame arrives separately, so the reader must join it across
            // chunks.
            standIn.Sessions[0].Send(good.Skip(5).ToArray());
            Assert.True(StandIns.WaitFor(() => tags.Count == 1));
            // The extra wait makes sure no second report comes from the corrupt frame.
            Thread.Sleep(200);
            Assert.Single(tags);
            Assert.Equal(hex(tag(0).Epc), hex(tags.First().EPC));
            // The RSSI of -50 comes from the fixed bytes that report puts in the body.
            Assert.Equal(-50, tags.First().RSSI);
        }

        [Fact]
        public void ReaderOnRs485AnswersAndReportsOnlyForItsAddress()
        {
            standIn.Rs485 = true;
            // Device and reader both use RS485 address 3.
            standIn.Device.Address = 3;
            IReader rs485 = create(protocol + "485", new TcpRs485Port(3, connStr));
            ConcurrentQueue<RxdTagData> rs485Tags = new ConcurrentQueue<RxdTagData>();
            rs485.OnTagDataReceived += (name, t) => rs485Tags.Enqueue(t);
            Assert.True(rs485.Connect(out err), err);
            // Sixteen power entries show the addressed query was answered.
            Assert.Equal(16, rs485.GetPowerList(out err).Count);
            // One round on antenna 3 (0x4) gives exactly tag(2).
            Assert.True(rs485.TagInventory(new ScanTagParameter() { Antenna = 0x4, IsLoop = false }, out err), err);
            Assert.True(StandIns.WaitFor(() => rs485Tags.Count == 1));
            // The keep-alive goes through the newest session, the RS485 reader's.
            standIn.Sessions.Last().Command("keepalive");
            Assert.True(StandIns.WaitFor(() => standIn.Device.KeepAliveAnswer == 1));

            // Once the device answers as address 4, its tag report is ignored and its keep-alive
            // reply never comes.
            standIn.Device.Address = 4;
            standIn.Sessions.Last().Send(report(tag(0), 1, true));
            Assert.False(rs485.KeepAlive(1, out err));
            Assert.Single(rs485Tags);
            // Address 3 is restored before disconnecting.
            standIn.Device.Address = 3;
            rs485.Disconnect(out err);

            // A reader at address 5 gets no reply from the device at address 3.
            IReader other = create(protocol + "485b", new TcpRs485Port(5, connStr));
            Assert.False(other.Connect(out err));
            // Connect fails with the timeout text, so connecting waits for an answer from the
            // device.
            Assert.Contains(ErrInfoList.ErrDictionary["FFF00"], err);
        }
    }
}

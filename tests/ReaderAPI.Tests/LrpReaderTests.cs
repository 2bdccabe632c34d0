/*
 * Drives the LRP Reader through IReader over TCP against an in-process StandIn device. xUnit
 * builds a fresh instance for each test, so every test gets its own StandIn, its own port and an
 * already connected reader. Tag reports reach the tags queue through OnTagDataReceived, and tests
 * poll it with StandIns.WaitFor. Many tests change the device's tags directly (antenna masks,
 * EPCs) before they issue a command, then check the reports or the device state. Byte arrays are
 * compared as hex strings.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ReaderAPI.Core;
using ReaderAPI.EntityClass;
using ReaderAPI.Protocol.LRP;
using ReaderStandIn;
using Xunit;

namespace ReaderAPI.Tests
{
    /// <summary>
    /// LRP.Reader as a caller uses it, over TCP against the stand-in (tags.txt: two tags on
    /// antenna 1, one of them also on 2, one on 3).
    /// </summary>
    public class LrpReaderTests : IDisposable
    {
        private readonly StandIn standIn;
        private readonly string connStr;
        private readonly IReader reader;
        /// <summary>
        /// Reports arrive asynchronously while the test thread polls and enumerates the queue, so a
        /// thread-safe queue holds them.
        /// </summary>
        private readonly ConcurrentQueue<RxdTagData> tags = new ConcurrentQueue<RxdTagData>();
        /// <summary>
        /// Receives the out error text of every reader call, so each assertion can show the
        /// reader's own reason on failure.
        /// </summary>
        private string err;

        public LrpReaderTests()
        {
            standIn = StandIns.Start("LRP", out connStr);
            reader = new Reader("LRP1", StandIns.Port(connStr));
            // Subscribing before Connect means no report sent right after connecting is missed.
            reader.OnTagDataReceived += (name, tag) => tags.Enqueue(tag);
            Assert.True(reader.Connect(out err), err);
        }

        public void Dispose()
        {
            // Stop comes first so that a looping scan ends before the link closes; both calls'
            // errors are ignored because some tests have already disconnected or lost the link.
            reader.Stop(out err);
            reader.Disconnect(out err);
            standIn.Dispose();
        }

        /// <summary>
        /// Returns the device's live Tag object, so writes made through the reader (EPC, kill) show
        /// up here and changes made here affect what the device reports.
        /// </summary>
        private Tag tag(int index)
        {
            return standIn.Device.Tags[index];
        }

        private static string hex(byte[] data)
        {
            return Util.ConvertByteArrayToHexString(data);
        }

        /// <summary>
        /// Builds a select parameter of three fixed bytes, the EPC length in bits, then the EPC; a
        /// 12-byte EPC gives 96 (0x60). The byte cast wraps for EPCs over 31 bytes.
        /// </summary>
        private static byte[] selectEpc(Tag tag)
        {
            return new byte[] { 1, 0, 0x20, (byte)(tag.Epc.Length * 8) }.Concat(tag.Epc).ToArray();
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            Assert.True(reader.IsConnected);
            reader.Disconnect(out err);
            Assert.False(reader.IsConnected);
            Assert.Equal("", err);
            // The device sees the closed socket asynchronously, so the session count is polled
            // rather than read once.
            Assert.True(StandIns.WaitFor(() => standIn.Sessions.Count == 0));
        }

        [Fact]
        public void ReaderByNameTakesProtocolAndPortFromTheConfigFile()
        {
            // The reader built from a name alone takes its protocol, port type and connection
            // string from the client attributes stored under that name.
            ConfigFile config = new ConfigFile();
            config.SetClientAttribute("LRPByName", "Protocol", "LRP");
            config.SetClientAttribute("LRPByName", "PortType", "TcpClient");
            config.SetClientAttribute("LRPByName", "ConnStr", connStr);
            IReader byName = new Reader("LRPByName");
            Assert.True(byName.Connect(out err), err);
            // Two sessions: the fixture's reader and this one, both on the same device.
            Assert.Equal(2, standIn.Sessions.Count);
            byName.Disconnect(out err);
        }

        [Fact]
        public void ConnectFailureGivesTheReason()
        {
            // Nothing listens on loopback port 1, so Connect fails, and the error text must name
            // the address it tried.
            IReader absent = new Reader("Absent", StandIns.Port("127.0.0.1:1"));
            Assert.False(absent.Connect(out err));
            Assert.Contains("127.0.0.1:1", err);
        }

        [Fact]
        public void ScanEpcReportsTheTagsOfTheAntennaUntilStop()
        {
            // Mask bit n is antenna n+1, so 0x1 is antenna 1; true keeps the scan looping until
            // Stop.
            Assert.True(reader.ScanEPC(0x1, true, out err), err);
            // A looping scan repeats its tags, so the wait counts distinct EPCs rather than
            // reports.
            Assert.True(StandIns.WaitFor(() => tags.Select(t => hex(t.EPC)).Distinct().Count() == 2));
            reader.Stop(out err);
            // Both sides are sorted, because report order within a round is not fixed by this
            // test.
            Assert.Equal(new[] { hex(tag(0).Epc), hex(tag(1).Epc) }.OrderBy(e => e), tags.Select(t => hex(t.EPC)).Distinct().OrderBy(e => e));
            Assert.All(tags, t => Assert.Equal(1, t.Antenna));
        }

        [Fact]
        public void ScanTidReportsTids()
        {
            // 0x4 is antenna 3, where only tag(2) sits, so the first report must carry its TID and
            // EPC.
            Assert.True(reader.ScanTID(0x4, false, 6, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count > 0));
            Assert.Equal(hex(tag(2).Tid), hex(tags.First().TID));
            Assert.Equal(hex(tag(2).Epc), hex(tags.First().EPC));
        }

        [Fact]
        public void TagInventoryReportsEachTagOnTheAntennaThatSeesIt()
        {
            // 0x5 sets bits 0 and 2, antennas 1 and 3; antenna 2 is left out, so tag(0) must not
            // be reported from it even though the device has it there too.
            Assert.True(reader.TagInventory(new ScanTagParameter() { Antenna = 0x5, IsLoop = true }, out err), err);
            // Waits for both antenna-1 tags and the antenna-3 tag, so the negative check below
            // runs after reports from both antennas have arrived.
            Assert.True(StandIns.WaitFor(() => tags.Any(t => t.Antenna == 3) && tags.Count(t => t.Antenna == 1) >= 2));
            reader.Stop(out err);
            Assert.DoesNotContain(tags, t => t.Antenna == 2);
            Assert.All(tags.Where(t => t.Antenna == 3), t => Assert.Equal(hex(tag(2).Epc), hex(t.EPC)));
        }

        [Fact]
        public void OneRoundScansReportTheirAntennasOnceWithAntennasFromNineInGroupOne()
        {
            // Bit 9 adds antenna 10. Mask 0x205 sets bits 0, 2 and 9, antennas 1, 3 and 10, so one
            // round gives tag(0) and tag(1) on 1 and tag(2) on 3 and 10: four reports.
            tag(2).Antennas |= 1u << 9;
            Assert.True(reader.ScanEPC(0x205, false, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count(t => t != null) == 4));
            Assert.True(reader.TagInventory(new ScanTagParameter() { Antenna = 0x205, IsLoop = false }, out err), err);
            // The TagInventory round adds another four, eight in all; null entries are skipped in
            // each count.
            Assert.True(StandIns.WaitFor(() => tags.Count(t => t != null) == 8));
            // The pause leaves time for any extra round, which would add reports and break the
            // exact list below: {1,1,3,10} twice, sorted.
            Thread.Sleep(1000);
            Assert.Equal(new[] { 1, 1, 1, 1, 3, 3, 10, 10 }, tags.Where(t => t != null).Select(t => (int)t.Antenna).OrderBy(a => a));
        }

        [Fact]
        public void TagCommandsActOnTheAntennaTheyName()
        {
            // Assignment replaces tag(2)'s mask, leaving it only on antenna 10; ReadTag on 0x200
            // (bit 9) must then find it there and report antenna byte 10.
            tag(2).Antennas = 1u << 9;
            RxdTagData read = reader.ReadTag(new ReadTagParameter() { Antenna = 0x200, MemoryBank = MemoryBank.TIDMemory, MemoryBankLen = 6 }, out err);
            Assert.Equal(new object[] { hex(tag(2).Tid), (byte)10 }, new object[] { hex(read.TID), read.Antenna });
            // KillTag on antenna 1 must act on tag(1), which sits on antenna 1.
            Assert.True(reader.KillTag(new KillTagParameter() { Antenna = 0x1, KillPassword = tag(1).KillPassword, SelectTagParameter = selectEpc(tag(1)) }, out err), err);
        }

        [Fact]
        public void FastInventoryModeReportsTagsThenTheEnd()
        {
            // Fast inventory mode is set on the reader before the inventory starts; in this mode
            // the reports end with an IsEnd marker.
            reader.inventoryParam.inventoryMode = InventoryMode.FastInventoryMode;
            // 0x2 is antenna 2, where only tag(0) sits, so the first report is tag(0) on antenna 2
            // and the second is the end marker.
            Assert.True(reader.TagInventory(new ScanTagParameter() { Antenna = 0x2, IsLoop = true }, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Any(t => t.IsEnd)));
            RxdTagData[] reports = tags.ToArray();
            Assert.Equal(hex(tag(0).Epc), hex(reports[0].EPC));
            Assert.Equal(2, reports[0].Antenna);
            Assert.True(reports[1].IsEnd);
        }

        [Fact]
        public void FastInventoryOverBothGroupsThenScanEpcReportEachTagOnItsAntenna()
        {
            // tag(2) now sits only on antenna 10, so mask 0x201 covers tags in both antenna
            // groups: tag(0) and tag(1) on antenna 1 and tag(2) on antenna 10.
            tag(2).Antennas = 1u << 9;
            reader.inventoryParam.inventoryMode = InventoryMode.FastInventoryMode;
            // A caller's handler that takes its time, as a window's does, keeps reports waiting.
            reader.OnTagDataReceived += (name, t) => Thread.Sleep(100);
            // One end marker per group is awaited, two in all, before the next scan starts.
            Assert.True(reader.TagInventory(new ScanTagParameter() { Antenna = 0x201 }, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count(t => t.IsEnd) == 2));
            Assert.True(reader.ScanEPC(0x1, false, out err), err);
            // Five tag reports: 1, 1 and 10 from the inventory, then 1 and 1 from the one-round
            // ScanEPC on 0x1.
            Assert.True(StandIns.WaitFor(() => tags.Count(t => t != null && !t.IsEnd) == 5));
            // The list is in arrival order, so the slow handler must delay reports without
            // reordering them, and the scan's reports must follow the inventory's.
            Assert.Equal(new[] { 1, 1, 10, 1, 1 }, tags.Where(t => t != null && !t.IsEnd).Select(t => (int)t.Antenna));
        }

        [Fact]
        public void ScanStartedRightAfterStopRunsAlone()
        {
            Assert.True(reader.ScanEPC(0x1, true, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count > 0));
            reader.Stop(out err);
            // A new loop on antenna 3 (0x4) starts at once after Stop.
            Assert.True(reader.ScanEPC(0x4, true, out err), err);
            // The pause lets late reports from the first scan arrive before the count is taken.
            Thread.Sleep(300);
            int before = tags.Count;
            Assert.True(StandIns.WaitFor(() => tags.Count > before + 4));
            // Every later report must come from antenna 3, so the antenna-1 loop must have ended.
            Assert.All(tags.Skip(before), t => Assert.Equal(3, t.Antenna));
        }

        [Fact]
        public void ScansOfAMaskWithoutAntennasOneToSixteenEndAndLeaveTheReaderWorking()
        {
            object thrown = null;
            // Catches exceptions that go unhandled on any thread, including the reader's receive
            // threads, which a failed call's return value would not show.
            UnhandledExceptionEventHandler seen = (s, e) => thrown = e.ExceptionObject;
            AppDomain.CurrentDomain.UnhandledException += seen;
            // 0x10000 is bit 16, antenna 17, which is outside 1 to 16; both calls must still
            // return true.
            Assert.True(reader.ScanTID(0x10000, false, 6, out err), err);
            Assert.True(reader.TagInventory(new ScanTagParameter() { Antenna = 0x10000 }, out err), err);
            Thread.Sleep(300);
            // Unsubscribing before the asserts keeps the handler from outliving this test.
            AppDomain.CurrentDomain.UnhandledException -= seen;
            Assert.Null(thrown);
            // A GPI query that still gets a reply shows the reader kept working after those scans.
            Assert.NotNull(reader.GetGpiLevel(out err));
        }

        [Fact]
        public void FrameSplitJustAfterItsStartByteIsReported()
        {
            // Two tag-report frames for tag(0) and tag(1), built with the session's own framing so
            // that they match what the device sends.
            byte[][] reports = standIn.Device.Tags.Take(2).Select(t => LrpSession.Frame(1, 0x8B, new byte[] { 0 }.Concat(t.Pc).Concat(t.Epc).Concat(new byte[] { 0x50 }).ToArray())).ToArray();
            // The reader gets one chunk that ends with the second frame's start byte.
            standIn.Sessions[0].Send(reports[0].Concat(reports[1].Take(1)).ToArray());
            // The pause makes the reader handle the first chunk on its own, with the second
            // frame's start byte left over.
            Thread.Sleep(200);
            standIn.Sessions[0].Send(reports[1].Skip(1).ToArray());
            Assert.True(StandIns.WaitFor(() => tags.Count == 2));
            // Both reports must arrive, in the order sent.
            Assert.Equal(new[] { hex(tag(0).Epc), hex(tag(1).Epc) }, tags.Select(t => hex(t.EPC)));
        }

        [Fact]
        public void WriteTagThenReadTagGivesTheWrittenUserData()
        {
            byte[] data = { 0xCA, 0xFE, 0xBA, 0xBE };
            // Four bytes written from word pointer 1 of user memory on tag(1), selected by its
            // EPC.
            WriteTagParameter write = new WriteTagParameter() { MemoryBank = MemoryBank.UserMemory, MemoryBankPtr = 1, WriteData = data, SelectTagParameter = selectEpc(tag(1)) };
            Assert.True(reader.WriteTag(write, out err), err);
            // MemoryBankLen 2 reads two 16-bit words back, the same four bytes.
            RxdTagData read = reader.ReadTag(new ReadTagParameter() { MemoryBank = MemoryBank.UserMemory, MemoryBankPtr = 1, MemoryBankLen = 2, SelectTagParameter = selectEpc(tag(1)) }, out err);
            Assert.Equal(hex(data), hex(read.UserData));
            Assert.Equal(hex(tag(1).Epc), hex(read.EPC));
        }

        [Fact]
        public void WriteTagToTheEpcBankChangesTheEpc()
        {
            byte[] epc = Util.ConvertHexStringToByteArray("1111 2222 3333 4444 5555 6666");
            // With no MemoryBank given the write lands in the EPC bank, as the device's tag(1).Epc
            // shows.
            Assert.True(reader.WriteTag(new WriteTagParameter() { WriteData = epc, SelectTagParameter = selectEpc(tag(1)) }, out err), err);
            Assert.Equal(hex(epc), hex(tag(1).Epc));
        }

        [Fact]
        public void LockedEpcNeedsTheAccessPassword()
        {
            byte[] password = { 1, 2, 3, 4 };
            byte[] select = selectEpc(tag(0));
            // Reserved memory words 2 and 3 hold the Gen2 access password, so this sets tag(0)'s
            // password to 01020304.
            Assert.True(reader.WriteTag(new WriteTagParameter() { MemoryBank = MemoryBank.ReservedMemory, MemoryBankPtr = 2, WriteData = password, SelectTagParameter = select }, out err), err);
            Assert.True(reader.LockTag(new LockTagParameter() { LockMemory = LockMemory.EPC, LockType = LockType.Lock, AccessPassword = password, SelectTagParameter = select }, out err), err);

            WriteTagParameter write = new WriteTagParameter() { WriteData = new byte[] { 0xAB, 0xCD }, MemoryBankPtr = 5, SelectTagParameter = select };
            // After the lock, an EPC write without the password fails with the device's error
            // text.
            Assert.False(reader.WriteTag(write, out err));
            Assert.Equal("LRP13", err);
            // The same parameter object is sent again with only the password added.
            write.AccessPassword = password;
            Assert.True(reader.WriteTag(write, out err), err);
        }

        [Fact]
        public void KillTagNeedsTheKillPasswordAndSilencesTheTag()
        {
            KillTagParameter kill = new KillTagParameter() { KillPassword = new byte[] { 9, 9, 9, 9 }, SelectTagParameter = selectEpc(tag(1)) };
            // A wrong kill password is refused and the tag is left alive.
            Assert.False(reader.KillTag(kill, out err));
            Assert.Equal("LRP13", err);
            kill.KillPassword = tag(1).KillPassword;
            Assert.True(reader.KillTag(kill, out err), err);
            // The Killed flag is read from the device's tag, not from the reader's reply.
            Assert.True(tag(1).Killed);
        }

        [Fact]
        public void EpcMatchKeepsAccessToTheMatchedTag()
        {
            Assert.True(reader.EpcMatch(tag(1).Epc, out err), err);
            // No select parameter is given, so the read reaches tag(1) only through the match that
            // EpcMatch set.
            RxdTagData read = reader.ReadTag(new ReadTagParameter() { MemoryBank = MemoryBank.TIDMemory, MemoryBankLen = 6 }, out err);
            Assert.Equal(hex(tag(1).Tid), hex(read.TID));
        }

        [Fact]
        public void SetPowerListChangesOnlyTheListedAntennas()
        {
            // Only antenna 2 is listed; the others must keep their power.
            Assert.True(reader.SetPowerList(new Dictionary<byte, byte>() { { 2, 20 } }, out err), err);
            Dictionary<byte, byte> power = reader.GetPowerList(out err);
            // Eight entries, with antenna 1 still at the device's 30.
            Assert.Equal(8, power.Count);
            Assert.Equal(20, power[2]);
            Assert.Equal(30, power[1]);
        }

        [Fact]
        public void SetFrequencyThenGetFrequency()
        {
            Assert.True(reader.SetFrequency(new FrequencyParameter() { FrequencyBand = FrequencyArea.CN1, FrequencyList = new byte[] { 2, 3, 4 } }, out err), err);
            FrequencyParameter frequency = reader.GetFrequency(out err);
            Assert.Equal(FrequencyArea.CN1, frequency.FrequencyBand);
            Assert.Equal(new byte[] { 2, 3, 4 }, frequency.FrequencyList);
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
        public void SerialSettingsReachTheDevice()
        {
            // R38400 reaches the device as baud code 3.
            Assert.True(reader.SetComParameter(BaudRate.R38400, out err), err);
            Assert.Equal(3, standIn.Device.BaudRate);
            Assert.True(reader.SetReaderAddress(5, out err), err);
            Assert.Equal(5, standIn.Device.Address);
            // SetReaderAddress and SetRS485Parameter both set the same device address.
            Assert.True(reader.SetRS485Parameter(new RS485Parameter() { Address = 6 }, out err), err);
            Assert.Equal(6, standIn.Device.Address);
        }

        [Fact]
        public void GpiLevelsAndGpoLevels()
        {
            Dictionary<byte, byte> gpi = reader.GetGpiLevel(out err);
            // GPI keys start at 1, the device's arrays at 0, so key 1 is Gpi[0].
            Assert.Equal(new[] { standIn.Device.Gpi[0], standIn.Device.Gpi[1] }, new[] { gpi[1], gpi[2] });
            Assert.True(reader.SetGpoLevel(new Dictionary<byte, byte>() { { 2, 1 } }, out err), err);
            // GPO port 2 is Gpo[1].
            Assert.Equal(1, standIn.Device.Gpo[1]);
        }

        [Fact]
        public void RfidCapabilityCountsEightAntennas()
        {
            Assert.Equal(8, reader.GetRfidCapability(out err).AntennaCount);
        }

        [Fact]
        public void ModuleGroupSwitchesAndResetReaderRestoresIt()
        {
            // Group 1 is selected, then ResetReader must restore group 0.
            Assert.True(reader.SwitchModuleGroup(1, out err), err);
            Assert.Equal(1, reader.GetModuleGroup(out err));
            Assert.True(reader.ResetReader(out err), err);
            Assert.Equal(0, reader.GetModuleGroup(out err));
            // tag(2) is left only on antenna 10; the read on 0x200 must still find it after the
            // reset put the reader back in group 0.
            tag(2).Antennas = 1u << 9;
            RxdTagData read = reader.ReadTag(new ReadTagParameter() { Antenna = 0x200, MemoryBank = MemoryBank.TIDMemory, MemoryBankLen = 6 }, out err);
            Assert.Equal(hex(tag(2).Tid), hex(read.TID));
        }

        [Fact]
        public void RepliesGoToTheirOwnRequests()
        {
            // Antenna 1 power is set to 11 first, so power replies can be told apart from IP
            // replies.
            reader.SetPowerList(new Dictionary<byte, byte>() { { 1, 11 } }, out err);
            // Twenty requests from concurrent tasks: even indexes ask for power, odd ones for the
            // IP.
            Task<string>[] requests = Enumerable.Range(0, 20).Select(i => Task.Run(() =>
            {
                string e;
                return i % 2 == 0 ? reader.GetPowerList(out e)[1].ToString() : reader.GetIpParameter(out e).IP;
            })).ToArray();
            Task.WaitAll(requests);
            Assert.All(requests.Where((t, i) => i % 2 == 0), t => Assert.Equal("11", t.Result));
            Assert.All(requests.Where((t, i) => i % 2 == 1), t => Assert.Equal("192.168.1.116", t.Result));
        }

        [Fact]
        public void UnansweredRequestTimesOutWithTheTimeoutText()
        {
            // This query gets no reply from the device; its own Timeout of 300 ms should end the
            // wait.
            RfLinkProfileQuery query = new RfLinkProfileQuery() { Timeout = 300 };
            DateTime start = DateTime.Now;
            Assert.False(((BaseReader)reader).Send(query));
            // The elapsed time must be at least 250 ms and under 2 s, so the wait follows the
            // query's timeout.
            Assert.InRange((DateTime.Now - start).TotalMilliseconds, 250, 2000);
            Assert.Equal(MsgStatusCode.Timeout, query.StatusCode);
            Assert.Equal(ErrInfoList.ErrDictionary["FFF00"], query.ErrInfo);
        }

        [Fact]
        public void LostConnectionIsReported()
        {
            // OnApiException is the BaseReader event that reports a lost link; it records the last
            // ErrInfo raised.
            ErrInfo lost = null;
            ((BaseReader)reader).OnApiException += e => lost = e;
            // The device closes every socket, so the reader sees the link drop rather than a
            // disconnect it asked for.
            standIn.DropConnections();
            Assert.True(StandIns.WaitFor(() => !reader.IsConnected && lost != null));
            // Once the link is lost, a query returns null with a non-empty error text instead of
            // waiting for a reply.
            Assert.Null(reader.GetGpiLevel(out err));
            Assert.NotEqual("", err);
        }

        [Fact]
        public void ReaderOnRs485AddressZeroGetsItsTags()
        {
            // In RS485 mode the device frames and addresses its traffic as on an RS485 line.
            standIn.Rs485 = true;
            // TcpRs485Port carries that RS485 traffic over TCP to the same device, here for
            // address 0.
            IReader rs485 = new Reader("LRP485", new TcpRs485Port(0, connStr));
            rs485.OnTagDataReceived += (name, t) => tags.Enqueue(t);
            Assert.True(rs485.Connect(out err), err);
            // 0x4 is antenna 3; any report at all shows that address-0 frames reach this reader.
            Assert.True(rs485.TagInventory(new ScanTagParameter() { Antenna = 0x4, IsLoop = true }, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count > 0));
            rs485.Stop(out err);
            rs485.Disconnect(out err);
        }

        [Fact]
        public void SetIpParameterRefusesAMalformedAddress()
        {
            // An IP with three parts cannot be parsed, so SetIpParameter throws instead of
            // returning false.
            IpParameter ip = new IpParameter() { IP = "10.1.2", Subnet = "255.255.0.0", Gateway = "10.1.0.1" };
            Assert.Throws<FormatException>(() => reader.SetIpParameter(ip, out err));
            // The device keeps its initial IP, so nothing was sent.
            Assert.Equal(new byte[] { 192, 168, 1, 116 }, standIn.Device.Ip);
        }
    }
}

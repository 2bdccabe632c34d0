using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ReaderAPI.EntityClass;
using ReaderStandIn;
using Xunit;

namespace ReaderAPI.Tests
{
    /// <summary>
    /// GRP.Reader as a caller uses it, over TCP against the stand-in gate (tags.txt: two tags on
    /// antenna 1, one of them also on 2, one on 3), with the readers behind it speaking LRP, the
    /// default sub-protocol.
    /// </summary>
    public class GrpReaderTests : GrpTests
    {
        [Fact]
        public void ConnectAndDisconnect()
        {
            Assert.True(reader.IsConnected);
            reader.Disconnect(out err);
            Assert.False(reader.IsConnected);
            // A clean disconnect leaves err empty, not null.
            Assert.Equal("", err);
            Assert.True(StandIns.WaitFor(() => standIn.Sessions.Count == 0));
        }

        [Fact]
        public void ScanEpcReadsTheAntennaUntilStop()
        {
            Assert.True(reader.ScanEPC(0x1, true, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count >= 2));
            reader.Stop(out err);
            // Every report, including any that arrived before Stop took effect, must come from
            // antenna 1.
            Assert.All(tags, t => Assert.Equal(1, t.Antenna));
            Assert.Equal(hex(tag(0).Epc), hex(tags.First().EPC));
        }

        [Fact]
        public void ScanTidReportsTids()
        {
            // Mask 0x4 is antenna 3 and 6 is the TID length requested. The first report's TID must
            // be the third tag's.
            Assert.True(reader.ScanTID(0x4, true, 6, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count > 0));
            reader.Stop(out err);
            Assert.Equal(hex(tag(2).Tid), hex(tags.First().TID));
        }

        [Fact]
        public void TagInventoryReportsTheGatesTagsUntilStop()
        {
            Assert.True(reader.TagInventory(new ScanTagParameter() { Antenna = 0x1, IsLoop = true }, out err), err);
            // The mask names only antenna 1, yet this waits for antenna 3 as well as both
            // antenna-1 tags: the inventory reports the gate's tags beyond the mask.
            Assert.True(StandIns.WaitFor(() => tags.Any(t => t.Antenna == 3) && tags.Count(t => t.Antenna == 1) >= 2));
            Assert.True(reader.Stop(out err), err);
            Assert.True(StandIns.WaitFor(() => !standIn.Sessions[0].Streaming));
            RxdTagData third = tags.First(t => t.Antenna == 3);
            Assert.Equal(hex(tag(2).Epc), hex(third.EPC));
            Assert.Equal(-70.0, third.RSSI);
        }

        [Fact]
        public void LockAndKillNeedTheirPasswords()
        {
            byte[] password = { 1, 2, 3, 4 };
            // The first tag is selected by EPC. The password goes to word 2 of the reserved bank,
            // where Gen2 keeps the access password, and the lock must then supply it.
            byte[] select = selectEpc(tag(0));
            Assert.True(reader.WriteTag(new WriteTagParameter() { MemoryBank = MemoryBank.ReservedMemory, MemoryBankPtr = 2, WriteData = password, SelectTagParameter = select }, out err), err);
            Assert.True(reader.LockTag(new LockTagParameter() { LockMemory = LockMemory.User, LockType = LockType.Lock, AccessPassword = password, SelectTagParameter = select }, out err), err);
            // LockStates index 4 is the user bank, and it reads 1 once locked.
            Assert.Equal(1, tag(0).LockStates[4]);

            KillTagParameter kill = new KillTagParameter() { KillPassword = new byte[] { 9, 9, 9, 9 }, SelectTagParameter = selectEpc(tag(1)) };
            Assert.False(reader.KillTag(kill, out err));
            // A wrong kill password fails with the reader's LRP result code in err. The tag's own
            // KillPassword then succeeds.
            Assert.Equal("LRP13", err);
            kill.KillPassword = tag(1).KillPassword;
            Assert.True(reader.KillTag(kill, out err), err);
            Assert.True(tag(1).Killed);
        }

        [Fact]
        public void TagCommandsActOnTheAntennaTheyNameAfterAScan()
        {
            // This runs a one-shot scan on antenna 3 and then reads on antenna 2. The read returns
            // the first tag, which is on antenna 2, so the read uses the antenna it names rather
            // than the scan's.
            Assert.True(reader.ScanEPC(0x4, false, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Any()));
            reader.Stop(out err);
            // Gives the stopped scan time to finish before the read is sent.
            Thread.Sleep(500);
            RxdTagData read = reader.ReadTag(new ReadTagParameter() { Antenna = 0x2, MemoryBank = MemoryBank.TIDMemory, MemoryBankLen = 6 }, out err);
            Assert.Equal(hex(tag(0).Tid), hex(read.TID));
        }

        [Fact]
        public void EpcMatchKeepsAccessToTheMatchedTag()
        {
            // EpcMatch selects the second tag for later commands, so a read without
            // SelectTagParameter returns that tag's TID.
            Assert.True(reader.EpcMatch(tag(1).Epc, out err), err);
            RxdTagData read = reader.ReadTag(new ReadTagParameter() { MemoryBank = MemoryBank.TIDMemory, MemoryBankLen = 6 }, out err);
            Assert.Equal(hex(tag(1).Tid), hex(read.TID));
        }

        [Fact]
        public void SetPowerListChangesOnlyTheListedAntennasAndEnablesThem()
        {
            Assert.True(reader.SetPowerList(new Dictionary<byte, byte>() { { 2, 20 } }, out err), err);
            Dictionary<byte, byte> power = reader.GetPowerList(out err);
            Assert.Equal(new[] { 30, 20, 30, 30 }, power.Values.Select(p => (int)p));
            Assert.Equal(new[] { 2 }, standIn.Device.GateAntennas());
        }

        [Fact]
        public void RfidCapabilityCountsEightAntennas()
        {
            // Both capability and power list report eight antennas under LRP.
            Assert.Equal(8, reader.GetRfidCapability(out err).AntennaCount);
            Assert.Equal(8, reader.GetPowerList(out err).Count);
        }

        [Fact]
        public void SetIpParameterThenGetIpParameter()
        {
            IpParameter ip = new IpParameter() { IP = "10.1.2.3", Subnet = "255.255.0.0", Gateway = "10.1.0.1" };
            Assert.True(reader.SetIpParameter(ip, out err), err);
            IpParameter read = reader.GetIpParameter(out err);
            Assert.Equal(new[] { ip.IP, ip.Subnet, ip.Gateway }, new[] { read.IP, read.Subnet, read.Gateway });
            Assert.Equal(new byte[] { 0x23, 0x82 }, standIn.Device.GatePort);
        }

        [Fact]
        public void SerialSettingsReachTheGate()
        {
            Assert.True(reader.SetComParameter(BaudRate.R38400, out err), err);
            Assert.Equal(3, standIn.Device.BaudRate);
            Assert.True(reader.SetReaderAddress(5, out err), err);
            Assert.Equal(5, standIn.Device.Address);
            Assert.True(reader.SetRS485Parameter(new RS485Parameter() { Address = 6 }, out err), err);
            Assert.Equal(6, standIn.Device.Address);
        }

        [Fact]
        public void GpiLevelsAndGpoLevels()
        {
            Dictionary<byte, byte> gpi = reader.GetGpiLevel(out err);
            Assert.Equal(standIn.Device.Gpi, new[] { gpi[1], gpi[2], gpi[3], gpi[4] });
            Assert.True(reader.SetGpoLevel(new Dictionary<byte, byte>() { { 2, 1 } }, out err), err);
            Assert.Equal(1, standIn.Device.Gpo[1]);
            // Port 9 is refused by the gate, and err carries the gate's GRP01 result, not a reader
            // code.
            Assert.False(reader.SetGpoLevel(new Dictionary<byte, byte>() { { 9, 1 } }, out err));
            Assert.Equal("GRP01", err);
        }

        [Fact]
        public void ResetReaderEndsTheInventory()
        {
            Assert.True(reader.TagInventory(new ScanTagParameter(), out err), err);
            Assert.True(StandIns.WaitFor(() => standIn.Sessions[0].Streaming));
            Assert.True(reader.ResetReader(out err), err);
            // No wait is used here, so streaming must already be off when ResetReader returns.
            Assert.False(standIn.Sessions[0].Streaming);
        }

        [Fact]
        public void FirmwareUpgradePacketsMustFollowInOrder()
        {
            // Same ordering rule as the gate's app upgrade: 0 and 1 are accepted, 5 is refused,
            // and Upgrade holds 1, 2, 3.
            Assert.True(reader.FirmwareUpgrade(new Gate_CtrbUpdataAppPackage() { SerialNumber = 0, UpdataPackage = new byte[] { 1, 2 } }, out err), err);
            Assert.True(reader.FirmwareUpgrade(new Gate_CtrbUpdataAppPackage() { SerialNumber = 1, UpdataPackage = new byte[] { 3 } }, out err), err);
            Assert.False(reader.FirmwareUpgrade(new Gate_CtrbUpdataAppPackage() { SerialNumber = 5, UpdataPackage = new byte[] { 4 } }, out err));
            Assert.Equal(new byte[] { 1, 2, 3 }, standIn.Device.Upgrade);
        }

        /// <summary>
        /// A reader frame that the gate forwards while a pass-through request waits does not
        /// answer it: the reply is the one for the reader message sent.
        /// </summary>
        [Fact]
        public void ForwardedFrameDoesNotAnswerAWaitingRequest()
        {
            Task<Dictionary<byte, byte>> power;
            lock (standIn.Device)
            {
                power = Task.Run(() => reader.GetPowerList(out err));
                // Gives GetPowerList time to send its request and start waiting.
                Thread.Sleep(200);
                // Wraps an LRP 0x89 frame, the kind used below as a forwarded tag report, in a
                // 0xA1 frame. It must be raised as a tag, not taken as the power answer.
                standIn.Sessions[0].Send(LrpSession.Frame(1, 0xA1, new byte[] { 2, 1 }.Concat(LrpSession.Frame(1, 0x89, 0x00, 0x30, 0x00, 0x11, 0x22, 0x50)).ToArray()));
            }
            // Once the lock is released, the real answer arrives and the task completes with it.
            Assert.Equal(new byte[] { 30, 30, 30, 30 }, power.Result.Values);
            Assert.True(StandIns.WaitFor(() => tags.Count == 1));
        }

        /// <summary>
        /// A setting that the gate answers without a result byte, or that gets no answer, fails.
        /// </summary>
        [Fact]
        public void SettingsWithoutAResultFail()
        {
            lock (standIn.Device)
            {
                Task<bool> address = Task.Run(() => reader.SetReaderAddress(5, out err));
                Thread.Sleep(200);
                // Sends a reply frame with no payload, so the pending address set has no result
                // byte and must return false.
                standIn.Sessions[0].Send(LrpSession.Frame(1, 0x73));
                Assert.False(address.Result);
                // Still under the lock, SetFrequency gets no answer and fails, and err keeps its
                // message.
                Assert.False(reader.SetFrequency(new FrequencyParameter() { FrequencyList = new byte[] { 2 } }, out err));
            }
            // err holds the reader's no-answer message from SetFrequency.
            Assert.Equal("超时未收到返回消息", err);
        }

        [Fact]
        public void ForwardedTagReportsOfEachProtocolAreRaised()
        {
            AssertForwardedTagReportsAreRaised(standIn, tags);
        }

        /// <summary>
        /// Tag reports that the gate forwards from its readers (LRP's real-time inventory,
        /// ZALTAZO's and RRP's tag reports, after an RRP result) are decoded in the reader's
        /// protocol and raised.
        /// </summary>
        internal static void AssertForwardedTagReportsAreRaised(StandIn standIn, ConcurrentQueue<RxdTagData> tags)
        {
            Tag[] tag = standIn.Device.Tags.ToArray();
            byte[] lrp = LrpSession.Frame(1, 0x89, new byte[] { 0x01 }.Concat(tag[0].Pc).Concat(tag[0].Epc).Concat(new byte[] { 0x50 }).ToArray());
            // A ZaltazoSession with a no-op send callback is built only for its framing.
            byte[] zaltazo = new ZaltazoSession(standIn.Device, f => { }).Frame("MsgRxdTagData", false, new byte[] { 0, (byte)tag[1].Epc.Length }.Concat(tag[1].Epc).Concat(tag[1].Pc).Concat(new byte[] { 2, 0xFE, 0x0C, 0 }).ToArray());
            byte[] rrp = new byte[] { 0x83 }.Concat(tag[2].Pc).Concat(tag[2].Epc).Concat(new byte[] { 0xFD, 0x44, 3 }).ToArray();
            Session gate = standIn.Sessions[0];
            gate.Send(LrpSession.Frame(1, 0xA1, new byte[] { 2, 1 }.Concat(lrp).ToArray()));
            gate.Send(LrpSession.Frame(1, 0xA1, new byte[] { 1, 1 }.Concat(zaltazo).ToArray()));
            // An RRP result frame comes before the RRP report, and that report must still be
            // decoded as a tag.
            gate.Send(LrpSession.Frame(1, 0xA1, new byte[] { 3, 1, 0x83, 0x01 }));
            gate.Send(LrpSession.Frame(1, 0xA1, new byte[] { 3, 1 }.Concat(rrp).ToArray()));
            // Four frames go out but only three tags are expected, since the RRP result frame
            // raises nothing.
            Assert.True(StandIns.WaitFor(() => tags.Count == 3));
            RxdTagData[] reports = tags.ToArray();
            Assert.Equal(new[] { hex(tag[0].Epc), hex(tag[1].Epc), hex(tag[2].Epc) }, reports.Select(t => hex(t.EPC)));
            // Forwarded reports arrive with antennas 2, 2 and 3.
            Assert.Equal(new[] { 2, 2, 3 }, reports.Select(t => (int)t.Antenna));
            Assert.Equal(-70.0, reports[2].RSSI);
        }
    }

    /// <summary>
    /// GRP.Reader the same way, with the readers behind the gate speaking ZALTAZO.
    /// </summary>
    public class GrpZaltazoReaderTests : GrpTests
    {
        public GrpZaltazoReaderTests()
        {
            // Every test in this class runs with the gate's readers switched to ZALTAZO, and a
            // refusal fails construction.
            Assert.True(gate.SetProtocol(ProtocolVersion.ZALTAZO, out err), err);
        }

        [Fact]
        public void SetProtocolSetsTheGatesModuleType()
        {
            Assert.Equal((byte)ProtocolVersion.ZALTAZO, standIn.Device.ModuleType);
            // The gate refuses the undefined protocol value 9 with GRP01.
            Assert.False(gate.SetProtocol((ProtocolVersion)9, out err));
            Assert.Equal("GRP01", err);
        }

        [Fact]
        public void ScanEpcReportsTheTagsOfTheAntennaUntilStop()
        {
            Assert.True(reader.ScanEPC(0x1, true, out err), err);
            // Four reports are awaited so both antenna-1 tags are seen. Duplicates are removed
            // before comparing the two EPC sets.
            Assert.True(StandIns.WaitFor(() => tags.Count >= 4));
            Assert.True(reader.Stop(out err), err);
            Assert.Equal(new[] { hex(tag(0).Epc), hex(tag(1).Epc) }.OrderBy(e => e), tags.Select(t => hex(t.EPC)).Distinct().OrderBy(e => e));
            Assert.All(tags, t => Assert.Equal(1, t.Antenna));
        }

        [Fact]
        public void AntennasFromNineGoInTheExtendedMask()
        {
            // Bit 8 adds antenna 9 to the third tag. Mask 0x100 then names antenna 9, which lies
            // past the first eight antennas.
            tag(2).Antennas |= 1u << 8;
            Assert.True(reader.ScanEPC(0x100, false, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count > 0));
            Assert.Equal(9, tags.First().Antenna);
            RxdTagData read = reader.ReadTag(new ReadTagParameter() { Antenna = 0x100, MemoryBank = MemoryBank.TIDMemory, MemoryBankLen = 6 }, out err);
            Assert.Equal(hex(tag(2).Tid), hex(read.TID));
        }

        /// <summary>
        /// A read that finds no tag ends its wait, so a later scan's tags are raised.
        /// </summary>
        [Fact]
        public void ScanAfterAReadThatFindsNoTagReportsTags()
        {
            // Mask 0x8 is antenna 4, where no tag sits, so the read returns null. The scan after
            // it must still raise tags.
            Assert.Null(reader.ReadTag(new ReadTagParameter() { Antenna = 0x8, MemoryBank = MemoryBank.TIDMemory, MemoryBankLen = 6 }, out err));
            Assert.True(reader.ScanEPC(0x1, false, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count > 0));
        }

        [Fact]
        public void SetPowerListWithoutAnswerFails()
        {
            lock (standIn.Device)
            {
                Assert.False(reader.SetPowerList(Enumerable.Range(1, 8).ToDictionary(i => (byte)i, i => (byte)20), out err));
            }
            Assert.Equal("超时未收到返回消息", err);
        }

        [Fact]
        public void ScanTidReportsTids()
        {
            Assert.True(reader.ScanTID(0x4, false, 6, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count > 0));
            Assert.Equal(hex(tag(2).Tid), hex(tags.First().TID));
            Assert.Equal(3, tags.First().Antenna);
        }

        [Fact]
        public void TagInventoryReportsTheTagsWithTheirUserData()
        {
            ScanTagParameter scan = new ScanTagParameter() { Antenna = 0x3, UserDataParameter = new byte[] { 0, 1, 2 } };
            Assert.True(reader.TagInventory(scan, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count(t => t.Antenna == 2) >= 2));
            Assert.True(reader.Stop(out err), err);
            // Reports from antenna 2 must carry the first tag's user bytes at offsets 2 to 5.
            Assert.All(tags.Where(t => t.Antenna == 2), t => Assert.Equal(hex(tag(0).User.Skip(2).Take(4).ToArray()), hex(t.UserData)));
        }

        [Fact]
        public void LockAndKillNeedTheirPasswords()
        {
            byte[] password = { 1, 2, 3, 4 };
            byte[] select = selectEpc(tag(0));
            Assert.True(reader.WriteTag(new WriteTagParameter() { MemoryBank = MemoryBank.ReservedMemory, MemoryBankPtr = 2, WriteData = password, SelectTagParameter = select }, out err), err);
            Assert.True(reader.LockTag(new LockTagParameter() { LockMemory = LockMemory.User, LockType = LockType.Lock, AccessPassword = password, SelectTagParameter = select }, out err), err);
            // Unlocking without the access password fails, and the user bank stays locked.
            Assert.False(reader.LockTag(new LockTagParameter() { LockMemory = LockMemory.User, LockType = LockType.UnLock, SelectTagParameter = select }, out err));
            Assert.Equal(1, tag(0).LockStates[4]);

            KillTagParameter kill = new KillTagParameter() { KillPassword = new byte[] { 9, 9, 9, 9 }, SelectTagParameter = selectEpc(tag(1)) };
            Assert.False(reader.KillTag(kill, out err));
            kill.KillPassword = tag(1).KillPassword;
            Assert.True(reader.KillTag(kill, out err), err);
            Assert.True(tag(1).Killed);
        }

        [Fact]
        public void SetPowerListThenGetPowerList()
        {
            Assert.True(reader.SetPowerList(new Dictionary<byte, byte>() { { 2, 20 } }, out err), err);
            Dictionary<byte, byte> power = reader.GetPowerList(out err);
            // Under ZALTAZO the list has 16 antennas, and only antenna 2 changes.
            Assert.Equal(16, power.Count);
            Assert.Equal(new[] { 30, 20 }, new[] { (int)power[1], power[2] });
        }

        [Fact]
        public void RfidCapabilityGivesAntennasAndPower()
        {
            RfidCapabilityQueryResponse capability = reader.GetRfidCapability(out err);
            // Capability gives 16 antennas and a maximum power of 33.
            Assert.Equal(new[] { 16, 33 }, new[] { (int)capability.AntennaCount, capability.MaxPower });
        }

        [Fact]
        public void TagReportParameterThenQuery()
        {
            // A repeat time of 300 exceeds a byte, so the round trip checks that it is carried
            // wider.
            Assert.True(reader.SetTagReportParamter(300, 60, out err), err);
            TagReportParameter report = reader.GetTagReportParamter(out err);
            Assert.Equal(new[] { 300, 60 }, new[] { (int)report.repeatTime, report.rssi });
        }

        [Fact]
        public void BasebandUpgradeGoesToTheReader()
        {
            // Baseband data lands in the same Upgrade store as the gate firmware.
            Assert.True(reader.BasebandUpgrade(new Gate_CtrbUpdataAppPackage() { SerialNumber = 0, UpdataPackage = new byte[] { 7, 8 } }, out err), err);
            Assert.Equal(new byte[] { 7, 8 }, standIn.Device.Upgrade);
        }
    }

    /// <summary>
    /// A stand-in gate and a connected GRP.Reader whose tag reports are queued; the jobs that
    /// read alike in both sub-protocols.
    /// </summary>
    public abstract class GrpTests : IDisposable
    {
        protected readonly StandIn standIn;
        /// <summary>
        /// Same object as reader, typed as GRP.Reader for calls IReader lacks, such as SetProtocol.
        /// </summary>
        protected readonly Protocol.GRP.Reader gate;
        protected readonly IReader reader;
        protected readonly ConcurrentQueue<RxdTagData> tags = new ConcurrentQueue<RxdTagData>();
        protected string err;

        protected GrpTests()
        {
            string connStr;
            standIn = StandIns.Start("GRP", out connStr);
            reader = gate = new Protocol.GRP.Reader("GRP1", StandIns.Port(connStr));
            reader.OnTagDataReceived += (name, tag) => tags.Enqueue(tag);
            Assert.True(reader.Connect(out err), err);
        }

        [Fact]
        public void WriteTagThenReadTagGivesTheWrittenUserData()
        {
            byte[] data = { 0xCA, 0xFE, 0xBA, 0xBE };
            // Writes two words at word 1 of user memory on the second tag. The read asks for the
            // same two words, 4 bytes, and returns them directly, so no tag event fires.
            Assert.True(reader.WriteTag(new WriteTagParameter() { MemoryBank = MemoryBank.UserMemory, MemoryBankPtr = 1, WriteData = data, SelectTagParameter = selectEpc(tag(1)) }, out err), err);
            RxdTagData read = reader.ReadTag(new ReadTagParameter() { MemoryBank = MemoryBank.UserMemory, MemoryBankPtr = 1, MemoryBankLen = 2, SelectTagParameter = selectEpc(tag(1)) }, out err);
            Assert.Equal(hex(data), hex(read.UserData));
            Assert.Equal(hex(tag(1).Epc), hex(read.EPC));
            Assert.Empty(tags);
        }

        [Fact]
        public void SetFrequencyThenGetFrequency()
        {
            Assert.True(reader.SetFrequency(new FrequencyParameter() { FrequencyBand = FrequencyArea.ETSI, FrequencyList = new byte[] { 2, 3, 4 } }, out err), err);
            FrequencyParameter frequency = reader.GetFrequency(out err);
            Assert.Equal(FrequencyArea.ETSI, frequency.FrequencyBand);
            Assert.Equal(new byte[] { 2, 3, 4 }, frequency.FrequencyList);
        }

        public void Dispose()
        {
            // Stop runs before Disconnect so no inventory is left running as the link closes.
            // Errors here are ignored.
            reader.Stop(out err);
            reader.Disconnect(out err);
            standIn.Dispose();
        }

        protected Tag tag(int index)
        {
            return standIn.Device.Tags[index];
        }

        protected static string hex(byte[] data)
        {
            return Util.ConvertByteArrayToHexString(data);
        }

        protected static byte[] selectEpc(Tag tag)
        {
            // The selection is three fixed bytes, then the EPC length in bits, then the EPC. For
            // example, a 12-byte EPC gives 96.
            return new byte[] { 1, 0, 0x20, (byte)(tag.Epc.Length * 8) }.Concat(tag.Epc).ToArray();
        }
    }
}

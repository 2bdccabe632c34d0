using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using ReaderAPI.EntityClass;
using ReaderAPI.Protocol.GRP;
using ReaderStandIn;
using Xunit;

namespace ReaderAPI.Tests
{
    /// <summary>
    /// The gate controller through IGate as a caller uses it, over TCP against the stand-in gate
    /// (tags.txt: two tags on antenna 1, one of them also on 2, one on 3).
    /// </summary>
    public class GateTests : IDisposable
    {
        private readonly StandIn standIn;
        private readonly IGate gate;
        /// <summary>
        /// Filled on the client's receive side while tests read it, hence a concurrent queue. It
        /// stays empty unless a test starts an inventory or forwards tag reports.
        /// </summary>
        private readonly ConcurrentQueue<RxdTagData> tags = new ConcurrentQueue<RxdTagData>();
        /// <summary>
        /// Each call's out error text lands here. Asserts pass it as their message, so a false
        /// result shows the gate's reason.
        /// </summary>
        private string err;

        public GateTests()
        {
            string connStr;
            // The out connection string is turned by StandIns.Port into the value the Gate
            // constructor takes.
            standIn = StandIns.Start("GRP", out connStr);
            gate = new Gate("GATE1", StandIns.Port(connStr));
            // Subscribing before Connect means reports that arrive as soon as the link is up are
            // already queued.
            gate.OnTagDataReceived += (name, tag) => tags.Enqueue(tag);
            // A failed connect fails construction, so every test body starts with a live link.
            Assert.True(gate.Connect());
        }

        public void Dispose()
        {
            gate.Disconnect();
            standIn.Dispose();
        }

        /// <summary>
        /// Byte arrays are compared as hex strings so a mismatch prints readable text.
        /// </summary>
        private static string hex(byte[] data)
        {
            return Util.ConvertByteArrayToHexString(data);
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            Assert.True(gate.IsConnected);
            Assert.Equal("GATE1", gate.GateName);
            gate.Disconnect();
            Assert.False(gate.IsConnected);
            Assert.True(StandIns.WaitFor(() => standIn.Sessions.Count == 0));
            // No listener is expected on port 1 of loopback, so Connect must return false instead
            // of throwing.
            IGate absent = new Gate("Absent", StandIns.Port("127.0.0.1:1"));
            Assert.False(absent.Connect());
        }

        [Fact]
        public void GateSettingsThenQueries()
        {
            // EPC is the bytes 1 to 12. Mask is not set, and the read-back Mask is compared with
            // the local object's Mask as hex.
            EasParameter eas = new EasParameter() { Enable = true, Time = 5, EPC = Enumerable.Range(1, 12).Select(i => (byte)i).ToArray() };
            Assert.True(gate.Gate_SetEas(eas, out err), err);
            EasParameter readEas = gate.Gate_GetEas(out err);
            // Packing the four fields into object arrays lets one assertion cover them all. Time
            // is boxed as a byte to match its type.
            Assert.Equal(new object[] { true, (byte)5, hex(eas.EPC), hex(eas.Mask) }, new object[] { readEas.Enable, readEas.Time, hex(readEas.EPC), hex(readEas.Mask) });

            Assert.True(gate.Gate_SetIrDelay(7, out err), err);
            Assert.Equal(7, gate.Gate_GetIrDelay(out err));

            Assert.True(gate.Gate_SetInventoryMode(new GateInventoryModeParameter() { Address = 2, Mode = 1, Session = 2, Target = 1, Repeat = 3 }, out err), err);
            GateInventoryModeParameter mode = gate.Gate_GetInventoryMode(2, out err);
            Assert.Equal(new[] { 2, 1, 2, 1, 3 }, new[] { mode.Address, mode.Mode, mode.Session, mode.Target, mode.Repeat }.Select(b => (int)b));
            // Inventory mode is kept per address: after setting address 2, querying address 1
            // gives null, not the values set for 2.
            Assert.Null(gate.Gate_GetInventoryMode(1, out err));

            // Out 70000 is above 65535 and In 300 is above 255, so the round trip checks that
            // counts wider than 16 and 8 bits survive the frame.
            Assert.True(gate.Gate_SetPeopleCount(new Gate_PeopleCountParameter() { Inter = 10, In = 300, Out = 70000, DisplayMode = 1 }, out err), err);
            Gate_PeopleCountParameter people = gate.Gate_GetPeopleCount(out err);
            Assert.Equal(new[] { 10, 300, 70000, 1 }, new[] { people.Inter, people.In, people.Out, people.DisplayMode });

            Assert.True(gate.Gate_SetBufMode(new Gate_BufModeInfo() { IsEnable = true }, out err), err);
            Assert.True(gate.Gate_GetBufMode(out err).IsEnable);

            Assert.True(gate.Gate_SetReaderClient(new Gate_ReaderClientParameter() { IsEnable = true, IP = "10.0.0.9", Port = 4001 }, out err), err);
            Gate_ReaderClientParameter client = gate.Gate_GetReaderClient(out err);
            // Port comes back as a ushort, so the expected value is boxed as one for the
            // object-array comparison.
            Assert.Equal(new object[] { true, "10.0.0.9", (ushort)4001 }, new object[] { client.IsEnable, client.IP, client.Port });
        }

        [Fact]
        public void RejectedSettingGivesTheGatesResult()
        {
            // The gate refuses a delay of 31 while 7 is accepted. err then holds the gate's result
            // code, not prose, and the stored delay stays 0.
            Assert.False(gate.Gate_SetIrDelay(31, out err));
            Assert.Equal("GRP01", err);
            Assert.Equal(0, gate.Gate_GetIrDelay(out err));
        }

        [Fact]
        public void GpioAndTriggerSettings()
        {
            Assert.Equal(new Dictionary<byte, byte>() { { 2, standIn.Device.Gpi[1] } }, gate.Gate_GetGpi(2, out err));
            Assert.True(gate.Gate_SetGpo(3, 1, out err), err);
            // Likewise port 3 lands in Gpo[2].
            Assert.Equal(1, standIn.Device.Gpo[2]);

            Assert.True(gate.Gate_SetGpiTrigger(new Gate_GpiTriggerParameter() { Port = 2, Start = 1, Stop = 0, Delay = 500 }, out err), err);
            Gate_GpiTriggerParameter trigger = gate.Gate_GetGpiTrigger(2, out err);
            // Delay 500 does not fit a byte, so every field is cast to int before comparing.
            Assert.Equal(new[] { 2, 1, 0, 500 }, new[] { trigger.Port, trigger.Start, trigger.Stop, trigger.Delay }.Select(v => (int)v));

            Assert.True(gate.Gate_SetTriggerFrame(new Gate_TriggerFrameParameter() { Protocol = 2, ConfigData = new byte[] { 0xA0, 0x04 } }, out err), err);
            Assert.Equal(new byte[] { 0xA0, 0x04 }, gate.Gate_GetTriggerFrame(2, out err).ConfigData);
        }

        [Fact]
        public void WorkReadersAndTheirPowerLists()
        {
            // The gate starts with reader 1 on and reader 2 off. Setting the property sends the
            // change, which the work-reader query shows as 1 under key 2.
            Assert.True(gate.Reader1Enable);
            Assert.False(gate.Reader2Enable);
            gate.Reader2Enable = true;
            Assert.Equal(1, gate.Gate_GetWorkReader(out err)[2]);

            // Only antenna 3 of reader 2 is listed. The read-back has both readers, eight antennas
            // each, with every unlisted antenna still at 30.
            Assert.True(gate.SetPowerList(new Dictionary<byte, Dictionary<byte, byte>>() { { 2, new Dictionary<byte, byte>() { { 3, 20 } } } }, out err), err);
            Dictionary<byte, Dictionary<byte, byte>> power = gate.GetPowerList(out err);
            Assert.Equal(new byte[] { 1, 2 }, power.Keys);
            Assert.Equal(new[] { 30, 30, 20, 30, 30, 30, 30, 30 }, power[2].Values.Select(p => (int)p));

            // After switching the reader protocol, the power list changes shape: the next read
            // gives 16 antennas per reader.
            gate.ReaderProtocolVer = ProtocolVersion.ZALTAZO;
            Assert.Equal(ProtocolVersion.ZALTAZO, gate.ReaderProtocolVer);
            Assert.True(gate.SetPowerList(new Dictionary<byte, Dictionary<byte, byte>>() { { 1, new Dictionary<byte, byte>() { { 1, 25 } } }, { 2, new Dictionary<byte, byte>() { { 1, 15 } } } }, out err), err);
            power = gate.GetPowerList(out err);
            Assert.Equal(16, power[1].Count);
            // Casting the first element to int makes the array int and widens power[2][1] to
            // match.
            Assert.Equal(new[] { 25, 15 }, new[] { (int)power[1][1], power[2][1] });
        }

        [Fact]
        public void ManualInventoryReportsTagsUntilStopped()
        {
            Assert.True(gate.Gate_ManualInventory(true, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Any(t => t.Antenna == 3)));
            Assert.True(gate.Gate_ManualInventory(false, out err), err);
            Assert.True(StandIns.WaitFor(() => !standIn.Sessions[0].Streaming));
            Assert.Equal(standIn.Device.Tags[2].Epc, tags.First(t => t.Antenna == 3).EPC);
        }

        [Fact]
        public void PassingMessagesReachTheReaderAndItsTagsAreRaised()
        {
            // Mask 0x4 is bit 2, antenna 3, and IsLoop false asks for one pass, so exactly one
            // report, the third tag's, is expected.
            ReaderAPI.Protocol.ZALTAZO.MsgTagInventory inventory = new ReaderAPI.Protocol.ZALTAZO.MsgTagInventory(new ScanTagParameter() { Antenna = 0x4, IsLoop = false });
            // The ZALTAZO message is wrapped and passed through the gate to reader 1. Its tag
            // reply comes back through OnTagDataReceived.
            Assert.True(gate.Gate_PassingMessages(ProtocolVersion.ZALTAZO, 1, inventory, out err), err);
            Assert.True(StandIns.WaitFor(() => tags.Count == 1));
            Assert.Equal(hex(standIn.Device.Tags[2].Epc), hex(tags.First().EPC));
            Assert.Equal(3, tags.First().Antenna);
        }

        [Fact]
        public void ForwardedTagReportsOfEachProtocolAreRaised()
        {
            // Same check as in GrpReaderTests, run against this gate's queue.
            GrpReaderTests.AssertForwardedTagReportsAreRaised(standIn, tags);
        }

        [Fact]
        public void ControllerSettingsThenQueries()
        {
            DateTime utc = new DateTime(2030, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            Assert.True(gate.Gate_Ctrb_SetUtcTime(utc, out err), err);
            // The read-back may run up to 5 seconds ahead of the set time, since the gate's clock
            // keeps going.
            Assert.InRange((gate.Gate_Ctrb_GetUtcTime(out err) - utc).TotalSeconds, 0, 5);

            byte[] mac = { 0x02, 0x11, 0x22, 0x33, 0x44, 0x55 };
            Assert.True(gate.Gate_Ctrb_SetMac(mac, out err), err);
            Assert.Equal(mac, gate.Gate_Ctrb_GetMac(out err));

            Gate_IpParameter ip = new Gate_IpParameter() { IP = "10.1.2.3", Subnet = "255.255.0.0", Gateway = "10.1.0.1", Port = 4002 };
            Assert.True(gate.Gate_Ctrb_SetIP(ip, out err), err);
            Gate_IpParameter readIp = gate.Gate_Ctrb_GetIP(out err);
            Assert.Equal(new object[] { ip.IP, ip.Subnet, ip.Gateway, ip.Port }, new object[] { readIp.IP, readIp.Subnet, readIp.Gateway, readIp.Port });

            Assert.True(gate.Gate_Ctrb_SetModuleType(ProtocolVersion.RRP, out err), err);
            Assert.Equal(ProtocolVersion.RRP, gate.Gate_Ctrb_GetModuleType(out err));
            Assert.Equal(standIn.Device.GateVersion, gate.Gate_CtrbVersionQuery(out err));
        }

        [Fact]
        public void DefaultParamRestoresTheSettings()
        {
            Assert.True(gate.Gate_SetIrDelay(7, out err), err);
            // Default parameters undo the IR delay set just before and leave reader 1 enabled.
            Assert.True(gate.Gate_Ctrb_DefaultParam(out err), err);
            Assert.Equal(0, gate.Gate_GetIrDelay(out err));
            Assert.True(gate.Reader1Enable);
        }

        [Fact]
        public void RestartEndsTheInventory()
        {
            Assert.True(gate.Gate_ManualInventory(true, out err), err);
            Assert.True(StandIns.WaitFor(() => standIn.Sessions[0].Streaming));
            Assert.True(gate.Gate_Ctrb_Restart(out err), err);
            // No wait is used here: streaming must already be off by the time Restart returns.
            Assert.False(standIn.Sessions[0].Streaming);
        }

        [Fact]
        public void AppUpgradePacketsMustFollowInOrder()
        {
            // Packets count from 0. Packets 0 and 1 append to Upgrade, and 5 skips ahead and is
            // refused, leaving bytes 1, 2, 3.
            Assert.True(gate.Gate_Ctrb_UpdataApp(new Gate_CtrbUpdataAppPackage() { SerialNumber = 0, UpdataPackage = new byte[] { 1, 2 } }, out err), err);
            Assert.True(gate.Gate_Ctrb_UpdataApp(new Gate_CtrbUpdataAppPackage() { SerialNumber = 1, UpdataPackage = new byte[] { 3 } }, out err), err);
            Assert.False(gate.Gate_Ctrb_UpdataApp(new Gate_CtrbUpdataAppPackage() { SerialNumber = 5, UpdataPackage = new byte[] { 4 } }, out err));
            Assert.Equal(new byte[] { 1, 2, 3 }, standIn.Device.Upgrade);
        }

        [Fact]
        public void LinkIsKeptBothWays()
        {
            Assert.True(gate.Gate_Ctrb_LinkConfirm(out err), err);
            Assert.Equal(1u, standIn.Device.LinkConfirmed);
            standIn.Command("link");
            standIn.Command("link");
            Assert.True(StandIns.WaitFor(() => standIn.Device.LinkConfirmed == 2));
        }

        /// <summary>
        /// Each notification raises its event once, with what the gate sent.
        /// </summary>
        [Fact]
        public void EachNotificationRaisesItsEventOnce()
        {
            // Every handler feeds one queue, so event order follows the order of the commands sent
            // below.
            ConcurrentQueue<object> raised = new ConcurrentQueue<object>();
            gate.OnRxdIrTriggerState += (name, state) => raised.Enqueue(state);
            gate.OnRxdInOutState += (name, state) => raised.Enqueue(state);
            gate.OnRxdGpiTriggerState += (name, state) => raised.Enqueue(state);
            gate.OnTriggerRxdDataState += (name, state) => raised.Enqueue(state);
            gate.OnGateBuffTagDataReceived += (name, buffered) => raised.Enqueue(buffered);
            // Counts 1, 2, 3 give the in/out notification known values to check.
            gate.Gate_SetPeopleCount(new Gate_PeopleCountParameter() { Inter = 1, In = 2, Out = 3 }, out err);
            foreach (string line in new[] { "ir", "inout", "gpi", "trigger", "buffer" })
            {
                standIn.Command(line);
            }
            Assert.True(StandIns.WaitFor(() => raised.Count == 5 && standIn.Device.BufferAcknowledged != null));
            object[] events = raised.ToArray();
            // IR state arrives as a per-port bool dictionary, and only its first four values are
            // checked.
            Assert.Equal(new[] { true, false, false, true }, ((Dictionary<byte, bool>)events[0]).Values.Take(4));
            Gate_InOutStateParameter inOut = (Gate_InOutStateParameter)events[1];
            Assert.Equal(new[] { 1, 2, 3 }, new[] { inOut.Inter, inOut.In, inOut.Out });
            Gate_GpiTriggerStateParameter gpi = (Gate_GpiTriggerStateParameter)events[2];
            Assert.Equal(standIn.Device.Gpi[0], gpi.Level);
            // The GPI event time must be within 5 seconds of now in UTC.
            Assert.InRange((DateTime.UtcNow - gpi.Time).TotalSeconds, 0, 5);
            Assert.True(((Gate_TriggerRxdDataStateParameter)events[3]).IsStart);
            Gate_RxdBuffData record = (Gate_RxdBuffData)events[4];
            Assert.Equal(hex(standIn.Device.Tags[0].Epc), hex(record.EPC));
            Assert.Equal(-52.0, record.RSSI);
            // The pause gives a second raise of any event time to arrive. The count must still be
            // 5, and no notification may raise a tag event.
            System.Threading.Thread.Sleep(200);
            Assert.Equal(5, raised.Count);
            Assert.Empty(tags);
        }

        [Fact]
        public void SetIPRefusesAMissingAddress()
        {
            Gate_IpParameter ip = new Gate_IpParameter() { IP = "10.1.2.3", Subnet = "255.255.0.0", Port = 4002 };
            Assert.Throws<FormatException>(() => gate.Gate_Ctrb_SetIP(ip, out err));
            Assert.Equal(new byte[] { 192, 168, 1, 116 }, standIn.Device.Ip);
        }
    }
}

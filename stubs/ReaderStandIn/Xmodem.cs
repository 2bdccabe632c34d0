// Stand-in for a reader device (see Program.cs): what ZALTAZO and TORRARIO share, their framing
// checks and every message they both have.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ReaderStandIn
{
    /// <summary>
    /// Frames 5A | control bytes (TORRARIO's 00 01, none on ZALTAZO) | type (2; bit 0x20 of the
    /// high byte marks RS485) | address on RS485 | body length (2) | body | CRC-16/XMODEM (2) of
    /// all bytes between the header and the CRC. A reply has its request's type; a reply that is
    /// a result gives 0 for success. Each protocol names its types in its own table. On RS485,
    /// frames not addressed to the device go unanswered.
    /// </summary>
    public abstract class XmodemSession : Session
    {
        public const byte Success = 0x00;
        public const byte BadParameter = 0x01;
        public const byte NoTag = 0x02;
        public const byte AccessDenied = 0x03;
        public const byte MemoryError = 0x04;
        public const byte SerialMismatch = 0x10;

        private readonly byte[] control;
        private readonly Dictionary<string, ushort> codes;
        private readonly List<byte> buffer = new List<byte>();

        /// <summary>
        /// Whether the host's last frame carried an address; the tag reports and keep-alives
        /// follow it.
        /// </summary>
        private bool addressed;

        private int keepAliveSerial;

        protected XmodemSession(Device device, Action<byte[]> write, byte[] control, Dictionary<string, ushort> codes)
            : base(device, write)
        {
            this.control = control;
            this.codes = codes;
        }

        public static ushort Crc(IEnumerable<byte> bytes)
        {
            int crc = 0;
            foreach (byte b in bytes)
            {
                crc ^= b << 8;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 0x8000) != 0 ? (crc << 1) ^ 0x1021 : crc << 1;
                }
            }
            return (ushort)crc;
        }

        public byte[] Frame(string message, bool rs485, params byte[] body)
        {
            ushort type = codes[message];
            List<byte> frame = new List<byte> { 0x5A };
            frame.AddRange(control);
            frame.Add((byte)((type >> 8) | (rs485 ? 0x20 : 0)));
            frame.Add((byte)type);
            if (rs485)
            {
                frame.Add(device.Address);
            }
            frame.Add((byte)(body.Length >> 8));
            frame.Add((byte)body.Length);
            frame.AddRange(body);
            ushort crc = Crc(frame.Skip(1));
            frame.Add((byte)(crc >> 8));
            frame.Add((byte)crc);
            return frame.ToArray();
        }

        public override void Receive(byte[] data)
        {
            int typeAt = 1 + control.Length;
            buffer.AddRange(data);
            while (true)
            {
                int start = buffer.IndexOf(0x5A);
                if (start < 0)
                {
                    buffer.Clear();
                    return;
                }
                buffer.RemoveRange(0, start);
                if (buffer.Count < typeAt + 1)
                {
                    return;
                }
                bool rs485 = (buffer[typeAt] & 0x20) != 0;
                int lengthAt = typeAt + (rs485 ? 3 : 2);
                if (buffer.Count < lengthAt + 2)
                {
                    return;
                }
                int length = (buffer[lengthAt] << 8) + buffer[lengthAt + 1];
                if (buffer.Count < lengthAt + 4 + length && length <= 1024)
                {
                    return;
                }
                byte[] frame = buffer.Take(lengthAt + 4 + length).ToArray();
                ushort crc = Crc(frame.Skip(1).Take(frame.Length - 3));
                if (length > 1024 || frame[frame.Length - 2] != (byte)(crc >> 8) || frame[frame.Length - 1] != (byte)crc)
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                buffer.RemoveRange(0, frame.Length);
                if (Rs485 && (!rs485 || frame[typeAt + 2] != device.Address))
                {
                    continue;
                }
                ushort type = (ushort)(((frame[typeAt] & 0x1F) << 8) + frame[typeAt + 1]);
                string message = codes.FirstOrDefault(c => c.Value == type).Key;
                if (message != null)
                {
                    lock (device)
                    {
                        addressed = rs485;
                        Handle(message, frame.Skip(lengthAt + 2).Take(length).ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// "keepalive" sends the reader's keep-alive with the next serial number.
        /// </summary>
        public override void Command(string line)
        {
            if (line.Trim() == "keepalive")
            {
                Send(Frame("MsgRxdKeepAlive", addressed, Int32(++keepAliveSerial)));
            }
        }

        private static byte[] Int32(int value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        private void Handle(string message, byte[] body)
        {
            Action<byte[]> reply = d => Send(Frame(message, addressed, d));
            switch (message)
            {
                case "MsgReaderInfoQuery":
                    byte[] name = Encoding.ASCII.GetBytes(device.Name);
                    reply(device.Version.Concat(new[] { (byte)(name.Length >> 8), (byte)name.Length }).Concat(name).Concat(Int32((int)(DateTime.Now - device.PoweredOn).TotalSeconds)).ToArray());
                    break;
                case "MsgReaderReset":
                    StopStream();
                    break;
                case "MsgKeepAlive":
                    device.KeepAliveAnswer = (body[0] << 24) + (body[1] << 16) + (body[2] << 8) + body[3];
                    reply(body);
                    break;
                case "MsgRxdKeepAlive":
                    device.KeepAliveAnswer = (body[0] << 24) + (body[1] << 16) + (body[2] << 8) + body[3];
                    break;
                case "MsgComParamQuery":
                    reply(new[] { device.BaudRate });
                    break;
                case "MsgComParamConfig":
                    reply(new[] { set(body[0] <= 7, () => device.BaudRate = body[0]) });
                    break;
                case "MsgIpParamQuery":
                    reply(device.Ip.Concat(device.Mask).Concat(device.Gateway).ToArray());
                    break;
                case "MsgIpParamConfig":
                    reply(new[] { set(body.Length == 12, () =>
                    {
                        device.Ip = body.Take(4).ToArray();
                        device.Mask = body.Skip(4).Take(4).ToArray();
                        device.Gateway = body.Skip(8).ToArray();
                    }) });
                    break;
                case "MsgRS485ParamQuery":
                    reply(new[] { device.Address, device.BaudRate });
                    break;
                case "MsgRS485ParamConfig":
                    reply(new[] { set(body[1] <= 7, () =>
                    {
                        device.Address = body[0];
                        device.BaudRate = body[1];
                    }) });
                    break;
                case "MsgFirmwareUpgrade":
                case "MsgBasebandUpgrade":
                    reply(body.Take(4).Concat(new[] { upgrade(device, body) }).ToArray());
                    break;
                case "MsgRfidCapabilityQuery":
                    reply(new byte[] { 0, 33, (byte)device.Power.Count, 7, 0, 1, 2, 3, 4, 5, 6, 1, 0 });
                    break;
                case "MsgPowerQuery":
                    reply(device.Power.SelectMany(p => new[] { (byte)p.Key, p.Value }).ToArray());
                    break;
                case "MsgPowerConfig":
                    reply(new[] { set(pairs(body).All(p => device.Power.ContainsKey(p.Key) && p.Value <= 33), () =>
                    {
                        foreach (KeyValuePair<byte, byte> p in pairs(body))
                        {
                            device.Power[p.Key] = p.Value;
                        }
                    }) });
                    break;
                case "MsgFrequencyBandQuery":
                    reply(new[] { device.FrequencyRegion });
                    break;
                case "MsgFrequencyBandConfig":
                    reply(new[] { set(body[0] <= 6, () => device.FrequencyRegion = body[0]) });
                    break;
                case "MsgFrequencyQuery":
                    reply(new[] { (byte)(device.FrequencyAuto ? 1 : 0) }.Concat(device.FrequencyChannels).ToArray());
                    break;
                case "MsgFrequencyConfig":
                    reply(new[] { set(body.Length >= 1, () =>
                    {
                        device.FrequencyAuto = body[0] != 0;
                        device.FrequencyChannels = body.Skip(1).ToArray();
                    }) });
                    break;
                case "MsgAntennaConfig":
                    device.AntennaMask = body[0];
                    reply(new[] { Success });
                    break;
                case "MsgEpcBasebandParameterQuery":
                    reply(Enumerable.Range(1, 4).Select(id => device.Baseband[(byte)id]).ToArray());
                    break;
                case "MsgEpcBasebandParameterConfig":
                    reply(new[] { set(pairs(body).All(p => device.Baseband.ContainsKey(p.Key)), () =>
                    {
                        foreach (KeyValuePair<byte, byte> p in pairs(body))
                        {
                            device.Baseband[p.Key] = p.Value;
                        }
                    }) });
                    break;
                case "MsgTagReportParamQuery":
                    reply(new[] { (byte)(device.RepeatTime >> 8), (byte)device.RepeatTime, device.RssiThreshold });
                    break;
                case "MsgTagReportParamConfig":
                    device.RepeatTime = (ushort)((body[0] << 8) + body[1]);
                    device.RssiThreshold = body[2];
                    reply(new[] { Success });
                    break;
                case "MsgGpiQuery":
                    reply(device.Gpi.SelectMany((level, i) => new[] { (byte)(i + 1), level }).ToArray());
                    break;
                case "MsgGpoConfig":
                    reply(new[] { set(pairs(body).All(p => p.Key >= 1 && p.Key <= device.Gpo.Length), () =>
                    {
                        foreach (KeyValuePair<byte, byte> p in pairs(body))
                        {
                            device.Gpo[p.Key - 1] = p.Value;
                        }
                    }) });
                    break;
                case "MsgWGParamQuery":
                    reply(device.Wiegand);
                    break;
                case "MsgWGParamConfig":
                    device.Wiegand = body.Take(3).ToArray();
                    reply(new[] { Success });
                    break;
                case "MsgGpiTriggerConfig":
                    device.GpiTriggers[body[0]] = body.Skip(1).ToArray();
                    reply(new[] { Success });
                    break;
                case "MsgGpiTriggerQuery":
                    byte[] trigger = device.GpiTriggers[body[0]];
                    reply(new[] { trigger[0], (byte)((trigger.Length - 4) >> 8), (byte)(trigger.Length - 4) }.Concat(trigger.Skip(1)).ToArray());
                    break;
                case "MsgTagInventory":
                    inventory(reply, body);
                    break;
                case "MsgStop":
                    StopStream();
                    break;
                case "MsgWriteTag":
                    writeTag(reply, body);
                    break;
                case "MsgLockTag":
                    access(reply, body, 3, new[] { -1, 4, 2 }, (t, password) => t.Lock(body[1], body[2], password));
                    break;
                case "MsgKillTag":
                    access(reply, body, 5, new[] { -1, 2 }, (t, password) => t.Kill(body.Skip(1).Take(4).ToArray()));
                    break;
            }
        }

        /// <summary>
        /// Runs the change when the request is valid; the result byte.
        /// </summary>
        private static byte set(bool valid, Action change)
        {
            if (valid)
            {
                change();
            }
            return valid ? Success : BadParameter;
        }

        private static IEnumerable<KeyValuePair<byte, byte>> pairs(byte[] body)
        {
            for (int i = 0; i + 1 < body.Length; i += 2)
            {
                yield return new KeyValuePair<byte, byte>(body[i], body[i + 1]);
            }
        }

        /// <summary>
        /// Packet 0 starts an image, each next packet must have the next serial number.
        /// </summary>
        internal static byte upgrade(Device device, byte[] body)
        {
            uint serial = (uint)((body[0] << 24) + (body[1] << 16) + (body[2] << 8) + body[3]);
            if (serial != 0 && serial != device.UpgradeSerial + 1)
            {
                return SerialMismatch;
            }
            if (serial == 0)
            {
                device.Upgrade.Clear();
            }
            device.UpgradeSerial = serial;
            device.Upgrade.AddRange(body.Skip(4));
            return Success;
        }

        /// <summary>
        /// The optional blocks of a request body from index, each a tag byte (from 1) and its
        /// data: sizes[tag - 1] bytes, or for a size of -1 a 2-byte length and that many bytes.
        /// </summary>
        private static Dictionary<byte, byte[]> blocks(byte[] body, int index, params int[] sizes)
        {
            Dictionary<byte, byte[]> found = new Dictionary<byte, byte[]>();
            while (index < body.Length && body[index] >= 1 && body[index] <= sizes.Length)
            {
                byte tag = body[index++];
                int length = sizes[tag - 1] >= 0 ? sizes[tag - 1] : (body[index++] << 8) + body[index++];
                found[tag] = body.Skip(index).Take(length).ToArray();
                index += length;
            }
            return found;
        }

        /// <summary>
        /// The antennas (from 1) of the mask: bits 0-7 from the body's first byte, bits 8-23 from
        /// the extended block.
        /// </summary>
        private static IEnumerable<int> antennas(byte first, Dictionary<byte, byte[]> found, byte extendedTag)
        {
            uint mask = first;
            byte[] extended;
            if (found.TryGetValue(extendedTag, out extended))
            {
                mask |= (uint)((extended[0] << 8) + extended[1]) << 8;
            }
            return Enumerable.Range(1, 24).Where(a => (mask >> (a - 1) & 1) != 0);
        }

        /// <summary>
        /// Body: antennas, loop, 01 select, 02 TID (start word, words), 03 user data (word
        /// pointer 2, words), 04 antennas 9-24. Answers with the result, then reports each tag on
        /// each antenna, once or until MsgStop.
        /// </summary>
        private void inventory(Action<byte[]> reply, byte[] body)
        {
            Dictionary<byte, byte[]> found = blocks(body, 2, -1, -1, -1, 2);
            List<int> on = antennas(body[0], found, 4).ToList();
            reply(new[] { on.Count > 0 ? Success : BadParameter });
            byte[] select, tid, user;
            found.TryGetValue(1, out select);
            found.TryGetValue(2, out tid);
            found.TryGetValue(3, out user);
            bool rs485 = addressed;
            Action round = () =>
            {
                lock (device)
                {
                    foreach (int antenna in on)
                    {
                        foreach (Tag tag in device.TagsOn(antenna).Where(t => t.Matches(select)))
                        {
                            Send(Frame("MsgRxdTagData", rs485, report(tag, antenna, tid, user)));
                        }
                    }
                }
            };
            if (on.Count > 0 && body[1] == 1)
            {
                StartStream(round, 200);
            }
            else if (on.Count > 0)
            {
                round();
            }
        }

        /// <summary>
        /// EPC length (2), EPC, PC, antenna, RSSI in 0.1 dBm (2), flag (1 when an asked bank
        /// could not be read), then 03 TID and 04 user data, each with a 2-byte length.
        /// </summary>
        internal static byte[] report(Tag tag, int antenna, byte[] tid, byte[] user)
        {
            short rssi = (short)(tag.Rssi * 10);
            List<byte> data = new List<byte> { (byte)(tag.Epc.Length >> 8), (byte)tag.Epc.Length };
            data.AddRange(tag.Epc);
            data.AddRange(tag.Pc);
            data.AddRange(new[] { (byte)antenna, (byte)(rssi >> 8), (byte)rssi, (byte)0 });
            TagError error = TagError.None;
            if (tid != null && tid.Length >= 2)
            {
                block(data, 3, tag.Read(2, tid[0], Math.Min(tid[1], tag.Tid.Length / 2 - tid[0]), null, out error));
            }
            if (user != null && user.Length >= 3 && error == TagError.None)
            {
                block(data, 4, tag.Read(3, (user[0] << 8) + user[1], user[2], null, out error));
            }
            if (error != TagError.None)
            {
                data[2 + tag.Epc.Length + 2 + 3] = 1;
            }
            return data.ToArray();
        }

        private static void block(List<byte> data, byte tag, byte[] read)
        {
            if (read != null)
            {
                data.AddRange(new[] { tag, (byte)(read.Length >> 8), (byte)read.Length });
                data.AddRange(read);
            }
        }

        private static byte error(TagError error)
        {
            return error == TagError.None ? Success : error == TagError.NoTag ? NoTag : error == TagError.Password ? AccessDenied : MemoryError;
        }

        /// <summary>
        /// Applies an operation to the tags that the select block (01) addresses on the
        /// antennas. The fixed part of the body ends at index; the blocks after it have the sizes
        /// given (see blocks): 02 is the access password when it is 4 bytes, and the last block
        /// holds antennas 9-24.
        /// </summary>
        private void access(Action<byte[]> reply, byte[] body, int index, int[] sizes, Func<Tag, byte[], TagError> operation)
        {
            Dictionary<byte, byte[]> found = blocks(body, index, sizes);
            byte[] select, password;
            found.TryGetValue(1, out select);
            found.TryGetValue(2, out password);
            TagError result = TagError.NoTag;
            foreach (Tag tag in antennas(body[0], found, (byte)sizes.Length).SelectMany(a => device.Addressed(a, select)).Distinct())
            {
                result = operation(tag, password != null && password.Length == 4 ? password : null);
                if (result != TagError.None)
                {
                    break;
                }
            }
            reply(new[] { error(result) });
        }

        /// <summary>
        /// Body: antennas, bank, word pointer (2), data length in bytes (2), data, then 01 select,
        /// 02 password, 03 block write, 04 antennas 9-24. Answers with the result, a flag and the
        /// word pointer where the write failed.
        /// </summary>
        private void writeTag(Action<byte[]> reply, byte[] body)
        {
            int pointer = (body[2] << 8) + body[3];
            byte[] data = body.Skip(6).Take((body[4] << 8) + body[5]).ToArray();
            byte[] result = null;
            access(r => result = r, body, 6 + data.Length, new[] { -1, 4, 1, 2 }, (t, password) => t.Write(body[1], pointer, data, password));
            reply(result[0] == Success ? new byte[4] : new[] { result[0], (byte)1, (byte)(pointer >> 8), (byte)pointer });
        }
    }

    /// <summary>
    /// The settings that ZALTAZO and TORRARIO have beyond the shared ones.
    /// </summary>
    public partial class Device
    {
        public string Name = "ReaderStandIn";

        /// <summary>
        /// Two 2-byte words; ZALTAZO and TORRARIO show 0001 0203 as "1.0.2.0.3".
        /// </summary>
        public byte[] Version = { 0x00, 0x01, 0x02, 0x03 };

        public DateTime PoweredOn = DateTime.Now;

        public bool FrequencyAuto;

        public byte AntennaMask = 0xFF;

        /// <summary>
        /// EPC baseband settings by id: 1 rate, 2 Q, 3 session, 4 flag.
        /// </summary>
        public Dictionary<byte, byte> Baseband = new Dictionary<byte, byte> { { 1, 2 }, { 2, 4 }, { 3, 1 }, { 4, 0 } };

        public ushort RepeatTime;
        public byte RssiThreshold;

        /// <summary>
        /// Wiegand output: enable, format, content.
        /// </summary>
        public byte[] Wiegand = new byte[3];

        /// <summary>
        /// The serial number of the host's last keep-alive or keep-alive answer.
        /// </summary>
        public int KeepAliveAnswer;

        public List<byte> Upgrade = new List<byte>();
        public uint UpgradeSerial;
    }
}

// Stand-in for a reader device (see Program.cs): the LRP protocol.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ReaderStandIn
{
    /// <summary>
    /// LRP: frames A0 | len | address | command | data | checksum, where len counts the bytes
    /// after itself and the checksum makes all bytes sum to 0. Each reply carries the command and
    /// address of its request; a one-byte reply 0x10 is success, another one byte is an error.
    /// On a serial line frames for other addresses (but 0xFF) go unanswered.
    /// </summary>
    public class LrpSession : Session
    {
        public const byte Success = 0x10;
        public const byte BadParameter = 0x11;
        public const byte NoTag = 0x12;
        public const byte AccessDenied = 0x13;
        public const byte MemoryError = 0x14;

        private readonly List<byte> buffer = new List<byte>();
        private byte workAntenna;

        public LrpSession(Device device, Action<byte[]> write)
            : base(device, write)
        {
        }

        public static byte Checksum(IEnumerable<byte> bytes)
        {
            return (byte)(-bytes.Sum(b => b));
        }

        public static byte[] Frame(byte address, byte command, params byte[] data)
        {
            List<byte> frame = new List<byte> { 0xA0, (byte)(data.Length + 3), address, command };
            frame.AddRange(data);
            frame.Add(Checksum(frame));
            return frame.ToArray();
        }

        public override void Receive(byte[] data)
        {
            buffer.AddRange(data);
            while (true)
            {
                int start = buffer.IndexOf(0xA0);
                if (start < 0)
                {
                    buffer.Clear();
                    return;
                }
                buffer.RemoveRange(0, start);
                if (buffer.Count < 2 || buffer.Count < buffer[1] + 2)
                {
                    return;
                }
                byte[] frame = buffer.Take(buffer[1] + 2).ToArray();
                if (frame[1] < 3 || Checksum(frame) != 0)
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                buffer.RemoveRange(0, frame.Length);
                if (!Rs485 || frame[2] == device.Address || frame[2] == 0xFF)
                {
                    lock (device)
                    {
                        Handle(frame[2], frame[3], frame.Skip(4).Take(frame.Length - 5).ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// The antenna (from 1) the reader works on: group and work antenna.
        /// </summary>
        private int antenna
        {
            get { return device.Group * 8 + workAntenna + 1; }
        }

        protected virtual void Handle(byte address, byte command, byte[] data)
        {
            Action<byte[]> reply = d => Send(Frame(address, command, d));
            switch (command)
            {
                case 0x70:
                    workAntenna = 0;
                    device.Group = 0;
                    device.EpcMatch = null;
                    break;
                case 0x71:
                    if (data[0] == 0x03 || data[0] == 0x04)
                    {
                        device.BaudRate = data[0];
                    }
                    reply(new[] { data[0] == 0x03 || data[0] == 0x04 ? Success : BadParameter });
                    break;
                case 0x73:
                    device.Address = data[0];
                    reply(new[] { Success });
                    break;
                case 0x74:
                    if (data[0] < 8)
                    {
                        workAntenna = data[0];
                    }
                    reply(new[] { data[0] < 8 ? Success : BadParameter });
                    break;
                case 0x75:
                    reply(new[] { workAntenna });
                    break;
                case 0x6C:
                    if (data[0] < 2)
                    {
                        device.Group = data[0];
                    }
                    reply(new[] { data[0] < 2 ? Success : BadParameter });
                    break;
                case 0x6D:
                    reply(new[] { device.Group });
                    break;
                case 0x76:
                    for (int i = 0; i < data.Length; i++)
                    {
                        device.Power[i + 1] = data[i];
                    }
                    reply(new[] { Success });
                    break;
                case 0x77:
                    reply(Enumerable.Range(1, 4).Select(a => device.Power[a]).ToArray());
                    break;
                case 0x97:
                    reply(Enumerable.Range(1, 8).Select(a => device.Power[a]).ToArray());
                    break;
                case 0x78:
                    device.FrequencyRegion = data[0];
                    device.FrequencyChannels = data.Skip(1).ToArray();
                    reply(new[] { Success });
                    break;
                case 0x79:
                    reply(new[] { device.FrequencyRegion }.Concat(device.FrequencyChannels).ToArray());
                    break;
                case 0x5C:
                    device.Ip = data.Take(4).ToArray();
                    device.Mask = data.Skip(4).Take(4).ToArray();
                    device.Gateway = data.Skip(8).Take(4).ToArray();
                    reply(new[] { Success });
                    break;
                case 0x5D:
                    reply(device.Ip.Concat(device.Mask).Concat(device.Gateway).ToArray());
                    break;
                case 0x60:
                    reply(device.Gpi.Take(2).ToArray());
                    break;
                case 0x61:
                    if (data[0] >= 1 && data[0] <= device.Gpo.Length)
                    {
                        device.Gpo[data[0] - 1] = data[1];
                    }
                    reply(new[] { data[0] >= 1 && data[0] <= device.Gpo.Length ? Success : BadParameter });
                    break;
                case 0x81:
                    readTag(reply, data);
                    break;
                case 0x94:
                    writeTag(reply, data);
                    break;
                case 0x83:
                    access(reply, data.Skip(6).ToArray(), t => t.Lock(data[4], data[5], data.Take(4).ToArray()));
                    break;
                case 0x84:
                    access(reply, data.Skip(4).ToArray(), t => t.Kill(data.Take(4).ToArray()));
                    break;
                case 0x85:
                    device.EpcMatch = data[0] == 0 ? data.Skip(2).Take(data[1]).ToArray() : null;
                    reply(new[] { Success });
                    break;
                case 0x8B:
                    inventory(address, command, antenna);
                    break;
                case 0x8A:
                    fastInventory(address, command, data[0]);
                    break;
            }
        }

        private static byte error(TagError error)
        {
            return error == TagError.None ? Success : error == TagError.NoTag ? NoTag : error == TagError.Password ? AccessDenied : MemoryError;
        }

        /// <summary>
        /// Body: bank, word pointer (2), word count, password (4), select. One frame per tag:
        /// tag count (2), bank, PC, EPC, data length, data, antenna (from 0).
        /// </summary>
        private void readTag(Action<byte[]> reply, byte[] data)
        {
            List<Tag> tags = device.Addressed(antenna, data.Skip(8).ToArray());
            TagError failed = TagError.NoTag;
            List<byte[]> answers = new List<byte[]>();
            foreach (Tag tag in tags)
            {
                byte[] read = tag.Read(data[0], (data[1] << 8) + data[2], data[3], data.Skip(4).Take(4).ToArray(), out failed);
                if (read != null)
                {
                    answers.Add(new[] { data[0] }.Concat(tag.Pc).Concat(tag.Epc).Concat(new[] { (byte)read.Length }).Concat(read).Concat(new[] { workAntenna }).ToArray());
                }
            }
            if (answers.Count == 0)
            {
                reply(new[] { error(failed) });
            }
            foreach (byte[] answer in answers)
            {
                reply(new[] { (byte)(answers.Count >> 8), (byte)answers.Count }.Concat(answer).ToArray());
            }
        }

        /// <summary>
        /// Body: password (4), bank, word pointer (2), word count, data, select.
        /// </summary>
        private void writeTag(Action<byte[]> reply, byte[] data)
        {
            int length = data[7] * 2;
            byte[] password = data.Take(4).ToArray();
            byte[] words = data.Skip(8).Take(length).ToArray();
            access(reply, data.Skip(8 + length).ToArray(), t => t.Write(data[4], (data[5] << 8) + data[6], words, password));
        }

        /// <summary>
        /// Applies an operation to the addressed tags and answers with one result byte.
        /// </summary>
        private void access(Action<byte[]> reply, byte[] select, Func<Tag, TagError> operation)
        {
            TagError result = TagError.NoTag;
            foreach (Tag tag in device.Addressed(antenna, select))
            {
                result = operation(tag);
                if (result != TagError.None)
                {
                    break;
                }
            }
            reply(new[] { error(result) });
        }

        /// <summary>
        /// A tag report: frequency and antenna bits 0-1, PC, EPC, RSSI code with antenna bit 2.
        /// </summary>
        private byte[] report(Tag tag, int moduleAntenna)
        {
            int code = tag.Rssi >= -39 ? tag.Rssi + 129 : tag.Rssi + 130;
            byte rssi = (byte)(Math.Max(0x1F, Math.Min(0x7F, code)) | (moduleAntenna >= 4 ? 0x80 : 0));
            return new[] { (byte)(moduleAntenna & 3) }.Concat(tag.Pc).Concat(tag.Epc).Concat(new[] { rssi }).ToArray();
        }

        /// <summary>
        /// CustomizedSessionTargetInventory: a report per tag on the work antenna, then the
        /// end of round: antenna, read rate (2), total reads (4).
        /// </summary>
        private void inventory(byte address, byte command, int antenna)
        {
            List<Tag> tags = device.TagsOn(antenna);
            foreach (Tag tag in tags)
            {
                Send(Frame(address, command, report(tag, workAntenna)));
            }
            Send(Frame(address, command, workAntenna, 0, (byte)tags.Count, 0, 0, 0, (byte)tags.Count));
        }

        /// <summary>
        /// FastInventory: reports for the tags on each antenna of the group's mask, then the end
        /// frame: total reads (2), read time in ms (4).
        /// </summary>
        private void fastInventory(byte address, byte command, byte mask)
        {
            int total = 0;
            for (int a = 0; a < 8; a++)
            {
                if ((mask >> a & 1) != 0)
                {
                    foreach (Tag tag in device.TagsOn(device.Group * 8 + a + 1))
                    {
                        Send(Frame(address, command, report(tag, a)));
                        total++;
                    }
                }
            }
            Send(Frame(address, command, (byte)(total >> 8), (byte)total, 0, 0, 0, 50));
        }
    }
}

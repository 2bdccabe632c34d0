// Stand-in for a reader device (see Program.cs): the VALLEZO module protocol.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ReaderStandIn
{
    /// <summary>
    /// VALLEZO: frames 55 | length (2) | type 01 | version 20 | code (2) | body | CRC (2). The
    /// length counts the bytes between itself and the CRC; the CRC (polynomial 0x8005, start 0,
    /// high byte first) covers every byte but the head and itself. The search frame has no type
    /// and version (55 | length | code | CRC) and is answered with the same frame; every other
    /// reply carries its request's code and a body of result (0 is success) and data.
    /// </summary>
    public class VallezoSession : Session
    {
        private const ushort SearchModule = 0x0001;
        private const ushort GetPortNumber = 0x0002;
        private const ushort GetProductModel = 0x0003;
        private const ushort GetSerialNumber = 0x0004;
        private const ushort GetHardVersion = 0x0005;
        private const ushort GetSoftVersion = 0x0006;
        private const ushort GetPowerLevel = 0x0007;
        private const ushort GetFreqPoint = 0x0008;
        private const ushort GetFreqChannel = 0x0009;
        private const ushort FactoryReset = 0x000A;
        private const ushort ReStart = 0x000B;
        private const ushort StopRead = 0x000C;

        private readonly List<byte> buffer = new List<byte>();

        public VallezoSession(Device device, Action<byte[]> write)
            : base(device, write)
        {
        }

        public static ushort Crc(IEnumerable<byte> bytes)
        {
            int crc = 0;
            foreach (byte b in bytes)
            {
                crc ^= b << 8;
                for (int i = 0; i < 8; i++)
                {
                    crc = ((crc & 0x8000) != 0 ? (crc << 1) ^ 0x8005 : crc << 1) & 0xFFFF;
                }
            }
            return (ushort)crc;
        }

        /// <summary>
        /// A frame with type and version, or without them for the search frame.
        /// </summary>
        public static byte[] Frame(ushort code, byte[] body, bool search = false)
        {
            List<byte> frame = new List<byte> { 0x55, 0, 0 };
            if (!search)
            {
                frame.AddRange(new byte[] { 0x01, 0x20 });
            }
            frame.AddRange(new[] { (byte)(code >> 8), (byte)code });
            frame.AddRange(body);
            frame[1] = (byte)((frame.Count - 3) >> 8);
            frame[2] = (byte)(frame.Count - 3);
            ushort crc = Crc(frame.Skip(1));
            frame.AddRange(new[] { (byte)(crc >> 8), (byte)crc });
            return frame.ToArray();
        }

        public override void Receive(byte[] data)
        {
            buffer.AddRange(data);
            while (true)
            {
                int start = buffer.IndexOf(0x55);
                if (start < 0)
                {
                    buffer.Clear();
                    return;
                }
                buffer.RemoveRange(0, start);
                if (buffer.Count < 3 || buffer.Count < (buffer[1] << 8) + buffer[2] + 5)
                {
                    return;
                }
                byte[] frame = buffer.Take((buffer[1] << 8) + buffer[2] + 5).ToArray();
                if (frame.Length < 7 || Crc(frame.Skip(1).Take(frame.Length - 3)) != (frame[frame.Length - 2] << 8) + frame[frame.Length - 1])
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                buffer.RemoveRange(0, frame.Length);
                lock (device)
                {
                    if (frame.Length == 7)
                    {
                        if ((frame[3] << 8) + frame[4] == SearchModule)
                        {
                            Send(Frame(SearchModule, new byte[0], true));
                        }
                    }
                    else
                    {
                        Handle((ushort)((frame[5] << 8) + frame[6]));
                    }
                }
            }
        }

        private void Handle(ushort code)
        {
            Action<byte[]> reply = d => Send(Frame(code, new byte[] { 0 }.Concat(d).ToArray()));
            switch (code)
            {
                case GetPortNumber:
                    reply(new[] { device.ModulePorts });
                    break;
                case GetProductModel:
                    reply(Encoding.ASCII.GetBytes(device.ProductModel));
                    break;
                case GetSerialNumber:
                    reply(Encoding.ASCII.GetBytes(device.SerialNumber));
                    break;
                case GetHardVersion:
                    reply(Encoding.ASCII.GetBytes(device.HardVersion));
                    break;
                case GetSoftVersion:
                    reply(Encoding.ASCII.GetBytes(device.SoftVersion));
                    break;
                case GetPowerLevel:
                    reply(Enumerable.Range(1, device.ModulePorts).Select(p => device.Power[p]).ToArray());
                    break;
                case GetFreqPoint:
                    reply(new[] { (byte)(device.FreqPoint >> 16), (byte)(device.FreqPoint >> 8), (byte)device.FreqPoint });
                    break;
                case GetFreqChannel:
                    reply(Encoding.ASCII.GetBytes(device.FreqChannel));
                    break;
                case FactoryReset:
                    device.ModuleFactoryReset();
                    reply(new byte[0]);
                    break;
                case ReStart:
                case StopRead:
                    reply(new byte[0]);
                    break;
            }
        }
    }
}

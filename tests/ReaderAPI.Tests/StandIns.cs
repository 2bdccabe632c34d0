using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ReaderStandIn;

namespace ReaderAPI.Tests
{
    /// <summary>
    /// Starts the device stand-in in-process on a free loopback port, with the tags of its
    /// tags.txt, and waits on conditions.
    /// </summary>
    static class StandIns
    {
        public static StandIn Start(string protocol, out string connStr)
        {
            StandIn standIn = new StandIn(protocol, Device.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tags.txt")));
            connStr = "127.0.0.1:" + standIn.Start(0);
            return standIn;
        }

        public static Communication.TcpClient Port(string connStr)
        {
            return new Communication.TcpClient() { ConnStr = connStr };
        }

        /// <summary>
        /// Polls until the condition holds or ms pass; returns the condition.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < ms)
            {
                Thread.Sleep(20);
            }
            return condition();
        }
    }

    /// <summary>
    /// An RS485 line carried over TCP, so that RS485 framing and addressing run against the
    /// stand-in (Mono's serial port cannot open a pseudo-terminal).
    /// </summary>
    class TcpRs485Port : Rs485Port
    {
        private readonly NetSocket line;

        public TcpRs485Port(byte address, string connStr)
            : base(address)
        {
            line = new NetSocket() { ConnStr = connStr };
        }

        public override void Open()
        {
            line.Open();
        }

        public override void Close()
        {
            line.Close();
        }

        public override bool Send(byte[] data)
        {
            return line.Send(data);
        }

        public override byte[] Receive()
        {
            return line.Receive();
        }
    }
}

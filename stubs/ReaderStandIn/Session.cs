// Stand-in for a reader device (see Program.cs): one connection speaking one protocol.
using System;
using System.Threading;

namespace ReaderStandIn
{
    /// <summary>
    /// One connection to the device in one protocol. Receive gets the bytes as they arrive;
    /// Send writes a frame back. A running inventory streams through StartStream until
    /// StopStream.
    /// </summary>
    public abstract class Session
    {
        protected readonly Device device;
        private readonly Action<byte[]> write;
        private readonly object writeLock = new object();
        private Timer stream;

        /// <summary>
        /// On a serial line: answer only frames for the device's address (or broadcast), as a
        /// reader on RS485 does.
        /// </summary>
        public bool Rs485;

        protected Session(Device device, Action<byte[]> write)
        {
            this.device = device;
            this.write = write;
        }

        /// <summary>
        /// A session of the named protocol: the class named after it, LRP's being LrpSession.
        /// </summary>
        public static Session Create(string protocol, Device device, Action<byte[]> write)
        {
            Type type = Type.GetType("ReaderStandIn." + protocol.Substring(0, 1).ToUpperInvariant() + protocol.Substring(1).ToLowerInvariant() + "Session");
            if (type == null)
            {
                throw new ArgumentException("unknown protocol: " + protocol);
            }
            return (Session)Activator.CreateInstance(type, device, write);
        }

        public abstract void Receive(byte[] data);

        /// <summary>
        /// A line typed at the console, or given by a test.
        /// </summary>
        public virtual void Command(string line)
        {
        }

        public void Send(byte[] frame)
        {
            lock (writeLock)
            {
                try
                {
                    write(frame);
                }
                catch (Exception)
                {
                    StopStream();
                }
            }
        }

        protected void StartStream(Action tick, int intervalMs)
        {
            StopStream();
            stream = new Timer(_ => tick(), null, 0, intervalMs);
        }

        public void StopStream()
        {
            Timer running = stream;
            stream = null;
            if (running != null)
            {
                running.Dispose();
            }
        }

        public bool Streaming
        {
            get { return stream != null; }
        }
    }
}

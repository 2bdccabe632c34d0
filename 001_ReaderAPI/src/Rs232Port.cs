using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace ReaderAPI
{
    /// <summary>
    /// 串口. ConnStr is "port,baud", for example "COM3,115200" or "/dev/ttyUSB0,115200". Ports of
    /// the same name share one open line, and each of them receives every byte read from it.
    /// The transport members are virtual so that a line can be carried another way.
    /// </summary>
    public class Rs232Port : Core.IPort
    {
        private SerialLine line;
        private BlockingCollection<byte[]> received;

        public PortType Port
        {
            get { return PortType.RS232; }
        }

        public string ConnStr { get; set; }

        public bool IsOpen
        {
            get { return line != null; }
        }

        public virtual void Open()
        {
            string[] portBaud = (ConnStr ?? "").Split(',');
            if (portBaud.Length != 2)
            {
                throw new ArgumentException("连接字符串格式应为 port,baud：" + ConnStr);
            }
            received = new BlockingCollection<byte[]>();
            line = SerialLine.Attach(portBaud[0], int.Parse(portBaud[1]), this);
        }

        public virtual void Close()
        {
            SerialLine attached = line;
            line = null;
            if (attached != null)
            {
                attached.Detach(this);
                received.CompleteAdding();
            }
        }

        public virtual bool Send(byte[] data)
        {
            return line != null && line.Write(data);
        }

        public virtual byte[] Receive()
        {
            byte[] data;
            return received.TryTake(out data, Timeout.Infinite) ? data : null;
        }

        /// <summary>
        /// Called by the line with each chunk read, or with null when the line is lost.
        /// </summary>
        internal void Deliver(byte[] data)
        {
            if (data == null)
            {
                received.CompleteAdding();
            }
            else if (!received.IsAddingCompleted)
            {
                received.Add(data);
            }
        }

        /// <summary>
        /// One open serial port with the ports attached to it; the last Detach closes it.
        /// </summary>
        private class SerialLine
        {
            private static readonly Dictionary<string, SerialLine> lines = new Dictionary<string, SerialLine>();

            private readonly string name;
            private readonly SerialPort serial;
            private readonly List<Rs232Port> ports = new List<Rs232Port>();

            private SerialLine(string name, int baud)
            {
                this.name = name;
                serial = new SerialPort(name, baud);
                serial.ReadTimeout = 200;
                serial.Open();
                Thread reader = new Thread(readLoop);
                reader.IsBackground = true;
                reader.Start();
            }

            public static SerialLine Attach(string name, int baud, Rs232Port port)
            {
                lock (lines)
                {
                    SerialLine line;
                    if (!lines.TryGetValue(name, out line))
                    {
                        line = new SerialLine(name, baud);
                        lines.Add(name, line);
                    }
                    lock (line.ports)
                    {
                        line.ports.Add(port);
                    }
                    return line;
                }
            }

            public void Detach(Rs232Port port)
            {
                lock (lines)
                {
                    lock (ports)
                    {
                        ports.Remove(port);
                        if (ports.Count > 0)
                        {
                            return;
                        }
                    }
                    lines.Remove(name);
                    serial.Close();
                }
            }

            public bool Write(byte[] data)
            {
                try
                {
                    lock (serial)
                    {
                        serial.Write(data, 0, data.Length);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error("串口发送失败：" + ex.Message);
                    return false;
                }
            }

            private void readLoop()
            {
                byte[] buffer = new byte[4096];
                while (serial.IsOpen)
                {
                    byte[] data = null;
                    try
                    {
                        int count = serial.Read(buffer, 0, buffer.Length);
                        data = new byte[count];
                        Array.Copy(buffer, data, count);
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                    catch (Exception)
                    {
                        if (!serial.IsOpen)
                        {
                            break;
                        }
                    }
                    lock (ports)
                    {
                        foreach (Rs232Port port in ports)
                        {
                            port.Deliver(data);
                        }
                    }
                    if (data == null)
                    {
                        break;
                    }
                }
            }
        }
    }
}

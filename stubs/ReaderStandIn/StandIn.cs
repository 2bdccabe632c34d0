// Stand-in for a reader device (see Program.cs): the TCP listener or serial line and its sessions.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ReaderStandIn
{
    /// <summary>
    /// Serves one device in one protocol on 127.0.0.1 (any number of connections, each its own
    /// session) or on a serial line.
    /// </summary>
    public class StandIn : IDisposable
    {
        public readonly string Protocol;
        public readonly Device Device;
        public readonly List<Session> Sessions = new List<Session>();

        /// <summary>
        /// New sessions answer only frames for the device's address, as on an RS485 line; set for
        /// a serial line.
        /// </summary>
        public bool Rs485;

        private TcpListener listener;
        private SerialPort serial;
        private readonly List<TcpClient> clients = new List<TcpClient>();

        public StandIn(string protocol, Device device)
        {
            Protocol = protocol;
            Device = device;
            Session.Create(protocol, device, _ => { });
        }

        /// <summary>
        /// Listens on 127.0.0.1 at port (0 picks a free one) and returns the port.
        /// </summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            run(accept);
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void StartSerial(string name, int baud)
        {
            serial = new SerialPort(name, baud);
            serial.ReadTimeout = 200;
            serial.Open();
            Rs485 = true;
            Session session = add((frame) => serial.Write(frame, 0, frame.Length));
            run(() =>
            {
                byte[] buffer = new byte[4096];
                while (serial.IsOpen)
                {
                    try
                    {
                        int count = serial.Read(buffer, 0, buffer.Length);
                        session.Receive(copy(buffer, count));
                    }
                    catch (TimeoutException)
                    {
                    }
                    catch (Exception)
                    {
                        break;
                    }
                }
            });
        }

        /// <summary>
        /// Hands a console line to every session.
        /// </summary>
        public void Command(string line)
        {
            foreach (Session session in snapshot())
            {
                session.Command(line);
            }
        }

        /// <summary>
        /// Closes every connection, as a device that goes away does.
        /// </summary>
        public void DropConnections()
        {
            lock (clients)
            {
                foreach (TcpClient client in clients)
                {
                    client.Close();
                }
                clients.Clear();
            }
        }

        public void Dispose()
        {
            if (listener != null)
            {
                listener.Stop();
            }
            DropConnections();
            if (serial != null)
            {
                serial.Close();
            }
            foreach (Session session in snapshot())
            {
                session.StopStream();
            }
        }

        private void accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                client.NoDelay = true;
                lock (clients)
                {
                    clients.Add(client);
                }
                NetworkStream stream = client.GetStream();
                Session session = add((frame) => stream.Write(frame, 0, frame.Length));
                run(() =>
                {
                    byte[] buffer = new byte[4096];
                    int count;
                    try
                    {
                        while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            session.Receive(copy(buffer, count));
                        }
                    }
                    catch (Exception)
                    {
                    }
                    session.StopStream();
                    lock (Sessions)
                    {
                        Sessions.Remove(session);
                    }
                    client.Close();
                });
            }
        }

        private Session add(Action<byte[]> write)
        {
            Session session = Session.Create(Protocol, Device, write);
            session.Rs485 = Rs485;
            lock (Sessions)
            {
                Sessions.Add(session);
            }
            return session;
        }

        private List<Session> snapshot()
        {
            lock (Sessions)
            {
                return new List<Session>(Sessions);
            }
        }

        private static byte[] copy(byte[] buffer, int count)
        {
            byte[] data = new byte[count];
            Array.Copy(buffer, data, count);
            return data;
        }

        private static void run(ThreadStart loop)
        {
            Thread thread = new Thread(loop);
            thread.IsBackground = true;
            thread.Start();
        }
    }
}

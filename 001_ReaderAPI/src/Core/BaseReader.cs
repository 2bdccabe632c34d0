using System;
using System.Collections.Generic;
using System.Threading;

namespace ReaderAPI.Core
{
    /// <summary>
    /// Connection, framing and request/reply matching shared by every reader and the gate. The
    /// framing is the Decode class of ProtocolVer's folder, one new instance per connection.
    /// Every parsed frame, replies included, is raised through OnMessageNotificationReceived, in
    /// order, from a thread other than the one that reads the port, so handlers may call Send.
    /// </summary>
    public class BaseReader
    {
        /// <summary>
        /// A request waiting for the reply with its ID.
        /// </summary>
        private class PendingMessage
        {
            public IMessage Msg;
            public uint ID;
            public ManualResetEvent Replied = new ManualResetEvent(false);
        }

        /// <summary>
        /// One connection: its framing state, waiting requests and queued notifications.
        /// </summary>
        private class Link
        {
            public IPort Port;
            public IProcess Process;
            public List<PendingMessage> Pending = new List<PendingMessage>();
            public Queue<IMessageNotification> Notifications = new Queue<IMessageNotification>();
            public volatile bool Closed;
        }

        private volatile Link link;
        private volatile bool isConnected;
        private readonly object sendLock = new object();

        public BaseReader()
        {
            ProtocolVersion version;
            string folder = GetType().Namespace.Substring(GetType().Namespace.LastIndexOf('.') + 1);
            if (Enum.TryParse(folder, out version))
            {
                ProtocolVer = version;
            }
        }

        /// <summary>
        /// Takes the port and protocol from the configuration file's Client of this name.
        /// </summary>
        public BaseReader(string readerName)
            : this()
        {
            ReaderName = readerName;
            ConfigFile config = new ConfigFile();
            string protocol = config.GetClientAttribute(readerName, "Protocol");
            if (!string.IsNullOrEmpty(protocol))
            {
                ProtocolVer = (ProtocolVersion)Enum.Parse(typeof(ProtocolVersion), protocol);
            }
            CommPort = config.GetCommPort(readerName);
        }

        public BaseReader(string readerName, IPort commPort)
            : this()
        {
            ReaderName = readerName;
            CommPort = commPort;
        }

        public string ReaderName { get; set; }

        public IPort CommPort { get; set; }

        public ProtocolVersion ProtocolVer { get; set; }

        public bool IsConnected
        {
            get { return isConnected; }
        }

        public event MessageNotificationReceivedHandle OnMessageNotificationReceived;

        /// <summary>
        /// Raised when the link to the reader is lost.
        /// </summary>
        public event ApiExceptionHandle OnApiException;

        /// <summary>
        /// Opens the port, starts receiving and sends the protocol's connect message; throws with
        /// the reason when any step fails.
        /// </summary>
        public bool Connect()
        {
            if (isConnected)
            {
                return true;
            }
            if (CommPort == null)
            {
                throw new InvalidOperationException("未设置通信端口");
            }
            Type decode = Type.GetType("ReaderAPI.Protocol." + ProtocolVer + ".Decode");
            if (decode == null)
            {
                throw new NotSupportedException("不支持的协议：" + ProtocolVer);
            }
            Link opened = new Link() { Port = CommPort };
            opened.Process = (IProcess)Activator.CreateInstance(decode, true);
            CommPort.Open();
            link = opened;
            start(receive, opened);
            start(dispatch, opened);
            IMessage connectMessage = opened.Process.ConnectMessage;
            if (connectMessage != null && !Send(connectMessage))
            {
                close(opened);
                throw new Exception("连接失败：" + connectMessage.ErrInfo);
            }
            isConnected = true;
            return true;
        }

        /// <summary>
        /// Sends the protocol's disconnect message when it has one, then closes the port.
        /// </summary>
        public void Disconnect()
        {
            Link opened = link;
            if (opened == null)
            {
                return;
            }
            try
            {
                IMessage disconnectMessage = opened.Process.DisconnectMessage;
                if (isConnected && disconnectMessage != null)
                {
                    Send(disconnectMessage);
                }
            }
            finally
            {
                close(opened);
            }
        }

        /// <summary>
        /// Writes the message; with IsReturn it then waits up to Timeout ms for the reply whose ID
        /// equals the message's MessageID and returns whether its status is Success.
        /// </summary>
        public virtual bool Send(IMessage msg)
        {
            Link opened = link;
            if (msg == null || opened == null || opened.Closed)
            {
                return false;
            }
            msg.TrigerOnExecuting(this);
            byte[] data = msg.TransmitterData;
            PendingMessage pending = null;
            if (msg.IsReturn)
            {
                msg.Clone();
                pending = new PendingMessage() { Msg = msg, ID = msg.MessageID };
                lock (opened.Pending)
                {
                    opened.Pending.Add(pending);
                }
            }
            bool written;
            lock (sendLock)
            {
                written = opened.Port.Send(data);
            }
            if (pending == null)
            {
                return written;
            }
            if (written)
            {
                pending.Replied.WaitOne(msg.Timeout);
            }
            lock (opened.Pending)
            {
                opened.Pending.Remove(pending);
            }
            if (!written)
            {
                return false;
            }
            msg.TrigerOnExecuted(this);
            return msg.StatusCode == MsgStatusCode.Success;
        }

        private static void start(Action<Link> loop, Link opened)
        {
            Thread thread = new Thread(() => loop(opened));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Reads the port, hands each frame to the request waiting for it and queues it as a
        /// notification. A read that ends while the link is open means the link is lost.
        /// </summary>
        private void receive(Link opened)
        {
            byte[] data;
            while ((data = opened.Port.Receive()) != null && !opened.Closed)
            {
                List<byte[]> frames;
                opened.Process.Parse(data, out frames);
                foreach (byte[] frame in frames)
                {
                    uint id = opened.Process.GetMessageID(frame);
                    lock (opened.Pending)
                    {
                        PendingMessage pending = opened.Pending.Find(p => p.ID == id);
                        if (pending != null)
                        {
                            opened.Pending.Remove(pending);
                            pending.Msg.ReceivedData = frame;
                            pending.Replied.Set();
                        }
                    }
                    IMessageNotification notification = null;
                    try
                    {
                        notification = opened.Process.ParseMessageNotification(frame);
                    }
                    catch (Exception ex)
                    {
                        Log.Debug("无法解析的消息：" + Util.ConvertByteArrayToHexString(frame) + " " + ex.Message);
                    }
                    if (notification != null)
                    {
                        lock (opened.Notifications)
                        {
                            opened.Notifications.Enqueue(notification);
                            Monitor.Pulse(opened.Notifications);
                        }
                    }
                }
            }
            if (!opened.Closed)
            {
                close(opened);
                Log.Error(ReaderName + " 连接已断开");
                ApiExceptionHandle handler = OnApiException;
                if (handler != null)
                {
                    handler(new ErrInfo("LinkLost", ReaderName + " 连接已断开"));
                }
            }
        }

        private void dispatch(Link opened)
        {
            while (true)
            {
                IMessageNotification notification;
                lock (opened.Notifications)
                {
                    while (opened.Notifications.Count == 0 && !opened.Closed)
                    {
                        Monitor.Wait(opened.Notifications);
                    }
                    if (opened.Closed)
                    {
                        return;
                    }
                    notification = opened.Notifications.Dequeue();
                }
                try
                {
                    MessageNotificationReceivedHandle handler = OnMessageNotificationReceived;
                    if (handler != null)
                    {
                        handler(this, notification);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("消息处理异常：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Ends the connection: stops both loops, releases waiting requests (they end as Timeout)
        /// and closes the port.
        /// </summary>
        private void close(Link opened)
        {
            lock (opened.Notifications)
            {
                if (opened.Closed)
                {
                    return;
                }
                opened.Closed = true;
                Monitor.PulseAll(opened.Notifications);
            }
            if (link == opened)
            {
                link = null;
                isConnected = false;
            }
            lock (opened.Pending)
            {
                foreach (PendingMessage pending in opened.Pending)
                {
                    pending.Replied.Set();
                }
            }
            opened.Port.Close();
        }
    }
}

/*
 * Defines log and port enums, two callback types, and NetSocket, a TCP implementation of
 * Core.IPort. A caller sets ConnStr, calls Open, exchanges bytes with Send and Receive, and ends
 * with Close; Send called before Open returns false.
 */
using System.Net.Sockets;
using ReaderAPI.EntityClass;

namespace ReaderAPI
{
    public enum LogType
    {
        Debug,
        Info,
        Error,
        Warn,
        Fatal,
    }

    public delegate void LogChangeDelegate(LogChangeEventArgs arg);

    /// <summary>
    /// 通讯客户端表示端口
    /// </summary>
    public enum PortType
    {
        /// <summary>
        /// TCP/IP客户端端口
        /// </summary>
        TcpClient,

        /// <summary>
        /// 串口
        /// </summary>
        RS232
    }
}

namespace ReaderAPI.Core
{
    /// <summary>
    /// 错误监听委托
    /// </summary>
    /// <param name="e">错误数据包</param>
    public delegate void ApiExceptionHandle(ErrInfo e);
}

namespace ReaderAPI
{
    /// <summary>
    /// TCP客户端端口. ConnStr is "host:port"; Open waits up to ConnectTimeout ms.
    /// </summary>
    public class NetSocket : Core.IPort
    {
        private System.Net.Sockets.TcpClient client;
        private NetworkStream stream;
        /// <summary>
        /// Every Receive call reuses this buffer and copies out only the bytes it read, so returned
        /// arrays are not overwritten by the next read.
        /// </summary>
        private readonly byte[] readBuffer = new byte[4096];

        public int ConnectTimeout = 3000;

        public NetSocket()
        {
        }

        public PortType Port
        {
            get { return PortType.TcpClient; }
        }

        public string ConnStr { get; set; }

        public bool IsOpen
        {
            // This is true only after a successful Open and before Close; it does not show whether
            // the peer is still there.
            get { return client != null; }
        }

        public void Open()
        {
            string[] hostPort = (ConnStr ?? "").Split(':');
            if (hostPort.Length != 2)
            {
                throw new System.ArgumentException("连接字符串格式应为 host:port：" + ConnStr);
            }
            System.Net.Sockets.TcpClient tcp = new System.Net.Sockets.TcpClient();
            System.IAsyncResult connecting = tcp.BeginConnect(hostPort[0], int.Parse(hostPort[1]), null, null);
            // The wait is bounded, and on timeout the socket is closed before throwing, so no
            // half-open connection is kept.
            if (!connecting.AsyncWaitHandle.WaitOne(ConnectTimeout))
            {
                tcp.Close();
                throw new System.TimeoutException("连接 " + ConnStr + " 超时");
            }
            try
            {
                tcp.EndConnect(connecting);
            }
            catch (SocketException ex)
            {
                tcp.Close();
                throw new System.Exception("连接 " + ConnStr + " 失败：" + ex.Message, ex);
            }
            // NoDelay sends short frames at once instead of holding them to combine with later
            // data.
            tcp.NoDelay = true;
            stream = tcp.GetStream();
            // client is set last, so IsOpen turns true only once stream is usable.
            client = tcp;
        }

        public void Close()
        {
            System.Net.Sockets.TcpClient tcp = client;
            // Clearing the field before closing makes IsOpen false at once, and a second Close
            // does nothing.
            client = null;
            if (tcp != null)
            {
                tcp.Close();
            }
        }

        public bool Send(byte[] data)
        {
            try
            {
                stream.Write(data, 0, data.Length);
                return true;
            }
            catch (System.Exception ex)
            {
                // Any error is logged and reported as false instead of thrown.
                Log.Error("发送失败：" + ex.Message);
                return false;
            }
        }

        public byte[] Receive()
        {
            int count = 0;
            try
            {
                count = stream.Read(readBuffer, 0, readBuffer.Length);
            }
            catch (System.Exception)
            {
            }
            // Zero means the peer closed the connection, and a read error leaves count at 0, so
            // both come back as null.
            if (count <= 0)
            {
                return null;
            }
            byte[] data = new byte[count];
            System.Array.Copy(readBuffer, data, count);
            return data;
        }
    }
}

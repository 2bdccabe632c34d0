namespace ReaderAPI.Core
{
    /// <summary>
    /// 通信端口。Open throws with a readable message when the port cannot be opened; Receive
    /// blocks until bytes arrive and gives null once the port is closed or the link is lost.
    /// </summary>
    public interface IPort
    {
        /// <summary>
        /// 端口类型
        /// </summary>
        PortType Port { get; }

        /// <summary>
        /// 连接字符串：TCP为"host:port"，串口为"port,baud"
        /// </summary>
        string ConnStr { get; set; }

        bool IsOpen { get; }

        void Open();

        void Close();

        bool Send(byte[] data);

        byte[] Receive();
    }
}

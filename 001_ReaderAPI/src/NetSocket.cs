using System.Net.Sockets;
using ReaderAPI.EntityClass;

namespace ReaderAPI
{
    /// <summary>
    /// No explicit values are given, so Debug is 0 and Fatal is 4. By value, Warn sorts after
    /// Error.
    /// </summary>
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

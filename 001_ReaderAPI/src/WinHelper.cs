/*
 * Defines the status a message exchange ends with, the interfaces that turn received bytes into
 * message frames and notifications and describe outgoing requests, and the delegates that pass
 * them on.
 */
using System.Collections.Generic;
using System.Threading;

namespace ReaderAPI
{
    /// <summary>
    /// Timeout is -1 so it cannot collide with the reader status values 0 and 1.
    /// </summary>
    public enum MsgStatusCode
    {
        /// <summary>
        /// 超时未收到返回消息
        /// </summary>
        Timeout = -1,
        /// <summary>
        /// 读写器响应成功状态码
        /// </summary>
        Success = 0,
        /// <summary>
        /// 读写器响应失败状态码
        /// </summary>
        Failed = 1
    }
}

namespace ReaderAPI.Core
{
    public interface IProcess
    {
        /// <summary>
        /// ConnectMessage and DisconnectMessage are get-only, so each IProcess implementation
        /// supplies its own.
        /// </summary>
        IMessage ConnectMessage { get; }
        IMessage DisconnectMessage { get; }
        /// <summary>
        /// Results come back through the msgs out list rather than as a return value.
        /// </summary>
        void Parse(byte[] buff, out List<byte[]> msgs);
        IMessageNotification ParseMessageNotification(byte[] recvMsg);
        uint GetMessageID(byte[] msg);
    }

    public interface IMessageNotification
    {
        byte[] ReceivedData { get; set; }
        uint MessageID { get; }
        MsgStatusCode StatusCode { get; set; }
        string ErrInfo { get; }
        string GetMessageType();
        IMessageNotification Clone();
        string ToXml();
    }
    /// <summary>
    /// Because this extends IMessageNotification, an outgoing message also exposes ReceivedData,
    /// MessageID and StatusCode.
    /// </summary>
    public interface IMessage : IMessageNotification
    {
        bool IsReturn { get; set; }
        int Timeout { get; set; }
        byte[] TransmitterData { get; set; }
        void TrigerOnExecuting(object obj);
        void TrigerOnExecuted(object obj);
        byte[] FromXml(string xmlStr);
    }

    /// <summary>
    /// 消息接受委托
    /// </summary>
    /// <param name="e"></param>
    internal delegate void MsgReceivedHandle(IMessageNotification e);

    /// <summary>
    /// 错误消息接受委托
    /// </summary>
    /// <param name="e">错误消息包</param>
    public delegate void ErrorMessageHandle(IMessageNotification e);

    /// <summary>
    /// This takes raw bytes, unlike MsgReceivedHandle, which takes a parsed notification.
    /// </summary>
    internal delegate void BuffReceivedHandle(byte[] e);

    /// <summary>
    /// 缓存区数据接收委托
    /// </summary>
    /// <param name="reader">产生缓存区数据的对象</param>
    /// <param name="e">缓存区数据</param>
    public delegate void BufferReceivedHandle(BaseReader reader, byte[] e);
}

/*
 * Defines numeric codes for serial baud rates and communication protocol versions.
 */
namespace ReaderAPI
{
    /// <summary>
    /// 串口波特率
    /// </summary>
    public enum BaudRate
    {
        R9600 = 0,
        R19200 = 1,
        R115200 = 2,
        R230400 = 3,
        R460800 = 4,
        /// <summary>
        /// Codes are not in rate order: 38400 and 57600 come after 460800.
        /// </summary>
        R38400 = 5,
        R57600 = 6,
        R921600 = 7,
    }

    /// <summary>
    /// 通信协议版本
    /// </summary>
    public enum ProtocolVersion
    {
        Unknown = 0,
        ZALTAZO = 1,
        LRP = 2,
        RRP = 3,
        GRP = 4,
        TORRARIO = 5,
        VALLEZO = 6,
    }
}

namespace ReaderAPI
{
    /// <summary>
    /// RS485总线上的一台读写器：a serial line with the reader's device address. Several readers
    /// share one line, and each reader keeps the frames of its own address. Port stays RS232.
    /// </summary>
    public class Rs485Port : Rs232Port
    {
        public Rs485Port(byte address)
        {
            Address = address;
        }

        /// <summary>
        /// 设备地址
        /// </summary>
        public byte Address { get; private set; }
    }
}

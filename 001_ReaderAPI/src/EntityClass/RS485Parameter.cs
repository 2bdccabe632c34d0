/*
 * Pairs a baud rate code with a device address byte.
 */
namespace ReaderAPI.EntityClass
{
    public class RS485Parameter
    {
        public BaudRate BaudRate;
        /// <summary>
        /// 0~254之间
        /// </summary>
        public byte Address;
    }
}

/*
 * Pairs an enable flag with an IP string and a 16-bit port.
 */
namespace ReaderAPI.EntityClass
{
    public class Gate_ReaderClientParameter
    {
        public bool IsEnable;
        public string IP;
        public ushort Port;
    }
}

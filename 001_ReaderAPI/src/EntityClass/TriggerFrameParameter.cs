/*
 * Pairs a protocol version and scan settings with a reader address byte.
 */
namespace ReaderAPI.EntityClass
{
    public class TriggerFrameParameter
    {
        public ProtocolVersion Protocol;
        public ScanTagParameter ScanParam;
        public byte Address;
    }
}

/*
 * Holds a reader's power range, antenna count, frequency list and protocol list.
 */
namespace ReaderAPI.EntityClass
{
    public class RfidCapabilityQueryResponse
    {
        public byte MinPower;
        public byte MaxPower;
        public byte AntennaCount;
        public byte[] FreqList;
        public byte[] RfidProtocolList;
    }
}

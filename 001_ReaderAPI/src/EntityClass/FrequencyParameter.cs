/*
 * Holds a frequency band, an automatic-setting flag and a list of frequency bytes.
 */
namespace ReaderAPI.EntityClass
{
    public class FrequencyParameter
    {
        public FrequencyArea FrequencyBand;
        public bool IsAutoSet;
        public byte[] FrequencyList;
    }
}

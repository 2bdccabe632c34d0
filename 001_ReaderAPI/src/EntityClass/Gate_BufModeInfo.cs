/*
 * Pairs a buffering on flag with an offline data count.
 */
namespace ReaderAPI.EntityClass
{
    public class Gate_BufModeInfo
    {
        public bool IsEnable;
        public ushort OffLineDataCount;
    }
}

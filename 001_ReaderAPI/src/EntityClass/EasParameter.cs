/*
 * Holds EAS settings: an on flag, a time byte, and 12-byte EPC and mask.
 */
namespace ReaderAPI.EntityClass
{
    public class EasParameter
    {
        public bool Enable;
        public byte Time;
        public byte[] EPC = new byte[12];
        public byte[] Mask = new byte[12];
    }
}

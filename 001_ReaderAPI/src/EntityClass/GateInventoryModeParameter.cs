/*
 * Holds inventory mode settings for one reader address as raw bytes.
 */
namespace ReaderAPI.EntityClass
{
    public class GateInventoryModeParameter
    {
        public byte Address;
        public byte Mode;
        public byte Session;
        public byte Target;
        public byte Repeat;
    }
}

/*
 * Holds WG output settings as three enums with explicit numeric values, so each option keeps a
 * fixed number.
 */
namespace ReaderAPI.EntityClass
{
    public class Gate_WGParameter
    {
        public enum WGEnable
        {
            disable = 0,
            enable = 1,
        }
        /// <summary>
        /// The codes run 0 to 2; they are not the numbers in the names.
        /// </summary>
        public enum WGConnFormat
        {
            WG_26 = 0,
            WG_34 = 1,
            WG_66 = 2,
        }
        public enum TransContent
        {
            EPC_Tail = 0,
            TID_Tail = 1,
        }
        public WGEnable isenable;
        public WGConnFormat format;
        public TransContent transcontent;
    }
}

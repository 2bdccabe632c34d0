using System;

namespace ReaderAPI.EntityClass
{
    /// <summary>
    /// Request for KillTag. Antenna defaults to 1, and KillPassword is pre-sized to four bytes.
    /// </summary>
    public class KillTagParameter
    {
        public UInt32 Antenna = 1;
        public byte[] KillPassword = new byte[4];

        /// <summary>
        /// 指定读写器定位目标标签，为空则不执行指定
        /// |<br/> [0-1] 位数
        /// |<br/> [2-n] 数据
        /// </summary>
        public byte[] SelectTagParameter;
    }
}

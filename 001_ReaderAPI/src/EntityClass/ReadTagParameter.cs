using System;

namespace ReaderAPI.EntityClass
{
    /// <summary>
    /// Request for IReader.ReadTag; the defaults are antenna 1 and the EPC bank. MemoryBankPtr is a
    /// start address within that bank. The selector begins with a two-byte length ahead of the
    /// match data.
    /// </summary>
    public class ReadTagParameter
    {
        /// <summary>
        /// 读取数据的天线编号
        /// </summary>
        public UInt32 Antenna = 1;

        /// <summary>
        /// 数据存储区域
        /// </summary>
        public MemoryBank MemoryBank = MemoryBank.EPCMemory;

        /// <summary>
        /// 数据存储区块起始地址
        /// </summary>
        public ushort MemoryBankPtr;

        /// <summary>
        /// 数据存储区块长度
        /// </summary>
        public byte MemoryBankLen;

        /// <summary>
        /// 以便进行匹配的数据，由字节数组构成。空时不启用标签指定模式。
        /// 0-1bytes：筛选数据长度。
        /// 2- n bytes：筛选数据
        /// </summary>
        public byte[] SelectTagParameter;

        /// <summary>
        /// 4字节访问密码
        /// </summary>
        public byte[] AccessPassword;
    }
}

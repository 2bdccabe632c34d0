using System;

namespace ReaderAPI.EntityClass
{
    /// <summary>
    /// Request for IReader.WriteTag; the defaults are antenna 1 and the EPC bank. WriteData is
    /// written from MemoryBankPtr within that bank. The selector and the four-byte password follow
    /// the same layout as ReadTagParameter. BlockWriteParameter defaults to 0.
    /// </summary>
    public class WriteTagParameter
    {
        /// <summary>
        /// 写入数据的天线编号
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
        /// 写入数据
        /// </summary>
        public byte[] WriteData;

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

        /// <summary>
        /// 块写参数
        /// |<br/>
        /// |<i><b>Bit 7 : Bit 4</b> 为保留</i><br/>
        /// |<i><b>Bit 3 : Bit 0</b> 为块写模式</i><br/>
        /// |<i><b>01h或其他</b>：写操作切换成单字模式</i><br/>
        /// |<i><b>10h</b>：ISO18000-6B连续块写模式：一个快写指令包含的字数和块写频率参数值相同的EPC指令</i><br/>
        /// |<i><b>20h或其他</b>：ISO18000-6B通配符块写模式：块写指令后跟着可变数量的写入指令，每个写有自己的块数和EPC字数</i><br/>
        /// |<i><b>11h或其他</b>：EPCglobal 6C (Gen 2) 连续块写模式：一个块写指令包含的字数和块写频率参数值相同的EPC指令</i><br/>
        /// </summary>
        public Byte BlockWriteParameter;
    }
}

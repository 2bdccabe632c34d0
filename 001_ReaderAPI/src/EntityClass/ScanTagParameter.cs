using System;

namespace ReaderAPI.EntityClass
{
    /// <summary>
    /// Used by IReader.TagInventory; the defaults are antenna 1 and continuous scanning. For
    /// example, TidParameter {2, 0, 0, 8} reads 8 TID bytes from offset 0. In SelectTagParameter, a
    /// length of 6 words means 12 match bytes follow from index 4.
    /// </summary>
    public class ScanTagParameter
    {
        /// <summary>
        /// 天线编号
        /// </summary>
        public UInt32 Antenna = 1;

        /// <summary>
        /// 是否循环扫描
        /// </summary>
        public bool IsLoop = true;

        /// <summary>
        /// TID读取参数
        /// |<br/>
        /// |<i><b>[0]</b>：目标标签存储区域地址:0-Reserved;1-EPC;2-TID;3-User.</i><br/>
        /// |<i><b>[1-2]</b>：TID区域读取偏移量 (byte为单位，TID最大为12字节)</i><br/>
        /// |<i><b>[3]</b>：读取长度，为0不读取</i><br/>
        /// </summary>
        public byte[] TidParameter;

        /// <summary>
        /// 用户区读取参数
        /// |<br/>
        /// |<i><b>[0]</b>：目标标签存储区域地址:0-Reserved;1-EPC;2-TID;3-User.</i><br/>
        /// |<i><b>[1-2]</b>：User区域读取偏移量 (byte为单位)</i><br/>
        /// |<i><b>[3]</b>：读取长度，为0不读取</i><br/>
        /// |<i><b>[4-11]</b>：User区访问密码，为空不进行验证</i><br/>
        /// </summary>
        public byte[] UserDataParameter;

        /// <summary>
        /// 指定标签选择参数，为空不进行筛选
        /// |<i><b>[0-1]</b>：匹配数据起始位偏移，16bit为单位</i><br/>
        /// |<i><b>[2-3]</b>：匹配数据长度，16bit为单位</i><br/>
        /// |<i><b>[4-X]</b>：匹配数据</i><br/>
        /// </summary>
        public byte[] SelectTagParameter;
    }
}

namespace RFIDDemo
{
    /// <summary>
    /// 扫描参数: a Client's ScanParamer in the settings file, each value as text. A disabled
    /// parameter is "".
    /// </summary>
    public class ScanParameterNode
    {
        /// <summary>
        /// 天线: hex mask, bit 0 = antenna 1 ("5" = antennas 1 and 3).
        /// </summary>
        public string Antenna;

        /// <summary>
        /// 循环扫描: "true" or "false".
        /// </summary>
        public string IsLoop;

        public string Q;

        /// <summary>
        /// TID长度 in decimal.
        /// </summary>
        public string TidParam;

        /// <summary>
        /// 用户区: "pointer,length" in words, decimal.
        /// </summary>
        public string UserDataParam;

        /// <summary>
        /// 选择: "bank,bit pointer,bit length,hex mask".
        /// </summary>
        public string SelectParam;
    }
}

namespace ReaderAPI.EntityClass
{
    /// <summary>
    /// EPC基带速率参数
    /// </summary>
    public enum EpcBasebandParam
    {
        /// <summary>
        /// EPC基带速率
        /// </summary>
        BasebandRate = 0x01,

        /// <summary>
        /// Q值（0-15）
        /// </summary>
        Q = 0x02,

        /// <summary>
        /// Session值(0-3)
        /// </summary>
        Session = 0x03,

        /// <summary>
        /// Flag值(0-2)
        /// 标签盘点标志值
        /// </summary>
        Flag = 0x04,
    }

    /// <summary>
    /// 频段
    /// CN2参数大于等于1.8版本无此参数
    /// </summary>
    public enum FrequencyArea
    {
        /// <summary>
        /// CN1 is 0 and therefore the FrequencyParameter default. The codes run without gaps up to
        /// JP at 6, so do not renumber them.
        /// </summary>
        CN1 = 0,
        CN2 = 1,
        CN3 = 2,
        ETSI = 3,
        FCC = 4,
        KR = 5,
        JP = 6
    }
}

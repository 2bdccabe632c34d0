namespace RFIDDemo
{
    /// <summary>
    /// 标签过滤类型: keep only, or drop, the EPCs that contain Common.epcFilter.
    /// </summary>
    public enum Filter_Type
    {
        FILTER_NULL,
        FILTER_INCLUDE,
        FILTER_EXCLUDE
    }
}

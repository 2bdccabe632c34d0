using System.Collections.Generic;

namespace ReaderAPI
{
    /// <summary>
    /// 错误码说明表. Callers look a code up and show the code itself when it has no entry.
    /// </summary>
    public static class ErrInfoList
    {
        public static readonly Dictionary<string, string> ErrDictionary = new Dictionary<string, string>
        {
            { "FFF00", "超时未收到返回消息" },
        };
    }
}

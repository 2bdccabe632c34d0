/*
 * Pairs an error code with its text; BaseReader raises one as "LinkLost" when a link drops.
 */
namespace ReaderAPI.Core
{
    /// <summary>
    /// 错误数据包：错误码与说明
    /// </summary>
    public class ErrInfo
    {
        public string Code;

        public string Message;

        public ErrInfo(string code, string message)
        {
            Code = code;
            Message = message;
        }
    }
}

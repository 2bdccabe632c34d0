namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 恢复出厂设置: no body; the reply is the result.
    /// </summary>
    public class Gate_CtrbDefaultParam : BaseMessage
    {
    }
}

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 控制器重启: no body; the reply is the result.
    /// </summary>
    public class Gate_CtrbRestart : BaseMessage
    {
    }
}

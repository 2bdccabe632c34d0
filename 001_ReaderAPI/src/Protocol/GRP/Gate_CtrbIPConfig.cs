using ReaderAPI.Core;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 控制器IP设置. Body: IP, mask and gateway (4 bytes each), port (2 bytes, big-endian); the
    /// reply is the result.
    /// </summary>
    public class Gate_CtrbIPConfig : BaseMessage
    {
        public Gate_CtrbIPConfig(EntityClass.Gate_IpParameter ipParam)
        {
            msgBody = ipParam.getData();
        }
    }
}

using System;

namespace ReaderAPI.Protocol.GRP
{
    /// <summary>
    /// 设置控制器UTC时间. Body: the time as Util.GetUTC reads it, seconds since 1970 and
    /// microseconds (4 bytes each, big-endian); the reply is the result.
    /// </summary>
    public class Gate_CtrbUtcTimeConfig : BaseMessage
    {
        public Gate_CtrbUtcTimeConfig(DateTime utc)
        {
            long ticks = (utc - new DateTime(1970, 1, 1)).Ticks;
            msgBody = new byte[8];
            Array.Copy(Util.Int32ToBytes((int)(ticks / TimeSpan.TicksPerSecond)), 0, msgBody, 0, 4);
            Array.Copy(Util.Int32ToBytes((int)(ticks % TimeSpan.TicksPerSecond / 10)), 0, msgBody, 4, 4);
        }
    }
}

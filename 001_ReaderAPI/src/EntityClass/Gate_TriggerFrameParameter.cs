/*
 * Pairs a protocol byte with raw configuration bytes for that protocol.
 */
namespace ReaderAPI.EntityClass
{
    public class Gate_TriggerFrameParameter
    {
        public byte Protocol;
        public byte[] ConfigData;
    }
}

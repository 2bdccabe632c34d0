/*
 * Pairs a channel byte with an IsStart flag.
 */
namespace ReaderAPI.EntityClass
{
    public class Gate_TriggerRxdDataStateParameter
    {
        public byte Channel;
        public bool IsStart;
    }
}

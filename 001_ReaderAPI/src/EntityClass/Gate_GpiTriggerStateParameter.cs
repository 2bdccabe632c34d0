/*
 * Holds one GPI trigger event: port, trigger byte, level and time.
 */
using System;

namespace ReaderAPI.EntityClass
{
    public class Gate_GpiTriggerStateParameter
    {
        public byte Port;
        public byte Trigger;
        public byte Level;
        public DateTime Time;
    }
}

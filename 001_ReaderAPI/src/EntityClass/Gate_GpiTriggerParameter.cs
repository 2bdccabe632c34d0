/*
 * Holds a GPI port's start and stop bytes and a 16-bit delay.
 */
using System;

namespace ReaderAPI.EntityClass
{
    public class Gate_GpiTriggerParameter
    {
        public byte Port;
        public byte Start;
        public byte Stop;
        public UInt16 Delay;
    }
}

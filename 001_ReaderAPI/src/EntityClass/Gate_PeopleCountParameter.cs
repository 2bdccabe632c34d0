/*
 * Holds Inter, In and Out as 32-bit values plus a display mode.
 */
using System;

namespace ReaderAPI.EntityClass
{
    public class Gate_PeopleCountParameter
    {
        public Int32 Inter;
        public Int32 In;
        public Int32 Out;
        public byte DisplayMode;
    }
}

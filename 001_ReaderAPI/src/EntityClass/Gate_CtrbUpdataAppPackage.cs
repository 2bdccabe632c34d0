/*
 * Holds an update package; SerialNumber starts at 0xFFFFFFFF, the largest UInt32.
 */
using System;

namespace ReaderAPI.EntityClass
{
    public class Gate_CtrbUpdataAppPackage
    {
        public byte[] UpdataPackage;
        public UInt32 SerialNumber = 0xFFFFFFFF;
    }
}

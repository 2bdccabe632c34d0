/*
 * Holds a 16-bit repeat time and a one-byte rssi value.
 */
using System;

namespace ReaderAPI.EntityClass
{
    public class TagReportParameter
    {
        public UInt16 repeatTime;
        public byte rssi;
    }
}

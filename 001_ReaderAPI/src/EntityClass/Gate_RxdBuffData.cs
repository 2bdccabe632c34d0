/*
 * Holds one buffered tag record from a gate: number, channel, in/out state, time, EPC, PC, TID,
 * antenna and RSSI.
 */
using System;

namespace ReaderAPI.EntityClass
{
    public class Gate_RxdBuffData
    {
        public UInt16 TagNUM;
        public byte Chanel;
        public byte InOutState;
        public DateTime Time;
        public byte[] EPC;
        public byte[] PC;         //XPC
        public byte[] TID;        //ext info 2
        public byte Antenna;      //ext info 3
        public double RSSI;       //ext info 4
    }
}

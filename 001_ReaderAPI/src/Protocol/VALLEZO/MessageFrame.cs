/*
 * Holds the frame fields shared by the message classes, with head 0x55, type 0x01 and version 0x20
 * as defaults.
 */
namespace ReaderAPI.Protocol.VALLEZO
{
    public abstract class MessageFrame
    {    
        protected ushort msgLength;
        protected uint msgType;
        protected byte[] msgBody;
        protected ushort crc;
        protected byte head = 0x55;//55
        protected byte type = 0x01;
        protected byte version = 0x20;

     
    }
}

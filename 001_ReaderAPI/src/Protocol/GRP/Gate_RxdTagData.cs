/*
 * Decodes a tag-data notification into an RxdTagData. The layout is a length-prefixed EPC, two
 * skipped bytes, an antenna, RSSI and status block, then optional TID and user-data blocks, each
 * with a type byte and a two-byte length. Every stage checks the remaining length first, so a
 * truncated report gives a partly filled object. An EPC length that overruns the buffer gives
 * null.
 */
using ReaderAPI.Core;
using System;

namespace ReaderAPI.Protocol.GRP
{
    public class Gate_RxdTagData: BaseMessageNotification
    {
        public Gate_RxdTagData()
        {
        }
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] pack = Decode.getRxMessageData(rxData);
                if (pack == null)
                {
                    return null;
                }
                return new ReceivedInfo(pack);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {

            }
            public EntityClass.RxdTagData TagData
            {
                get
                {
                    EntityClass.RxdTagData ret = null;
                    if (buff != null)
                    {
                        int index = 0;
                        ret = new EntityClass.RxdTagData();
                        // A buffer shorter than two bytes returns an empty RxdTagData rather than
                        // null.
                        if (buff.Length >= 2)
                        {
                            // The EPC length is big-endian, so 0x00, 0x0C gives 12.
                            int epcLength = (buff[0] << 8) + buff[1];
                            index += 2;
                            if (epcLength > buff.Length - index)
                            {
                                return null;
                            }
                            ret.EPC = new byte[epcLength];
                            Array.Copy(buff, index, ret.EPC, 0, ret.EPC.Length);
                            index += ret.EPC.Length;
                            // Two bytes after the EPC are skipped without being read.
                            index += 2;
                            byte readFailFlag = 0x00;
                            // The EPC length plus 8 covers the length prefix, the EPC, the two
                            // skipped bytes, the antenna, two RSSI bytes and the status byte.
                            if (buff.Length >= ret.EPC.Length + 8)
                            {
                                ret.Antenna = buff[index];
                                ++index;
                                // The first RSSI byte goes into rssi[1] and the second into
                                // rssi[0]. On a little-endian host, ToInt16 therefore reads the
                                // pair high byte first, so 0xFF, 0x9C gives -100, stored as -10.0.
                                byte[] rssi = new byte[] { 0x00, buff[index] };
                                ++index;
                                rssi[0] = buff[index];
                                ++index;
                                Int16 irssi = BitConverter.ToInt16(rssi, 0);
                                ret.RSSI = irssi / 10.0;
                                readFailFlag = buff[index];
                                ++index;
                            }
                            // Optional blocks are parsed only when the status byte is 0. If the
                            // block above was skipped the flag stays 0, but this length test then
                            // fails anyway.
                            if (readFailFlag == 0x00 && buff.Length >= ret.EPC.Length + 10)
                            {
                                // A TID block is type 0x03, a two-byte length and the data. An
                                // overrunning length returns the object with neither TID nor user
                                // data.
                                if (index + 3 <= buff.Length && buff[index] == 0x03)
                                {// TID
                                    int tidLength = (buff[index + 1] << 8) + buff[index + 2];
                                    if (tidLength > buff.Length - index - 3)
                                    {
                                        return ret;
                                    }
                                    ret.TID = new byte[tidLength];
                                    index += 3;
                                    Array.Copy(buff, index, ret.TID, 0, ret.TID.Length);
                                    index += ret.TID.Length;
                                }
                                // User data (type 0x04) may follow the TID or stand alone, and any
                                // other type byte ends parsing.
                                if (index + 3 <= buff.Length && buff[index] == 0x04)
                                {// 用户数据
                                    int userDataLength = (buff[index + 1] << 8) + buff[index + 2];
                                    if (userDataLength > buff.Length - index - 3)
                                    {
                                        return ret;
                                    }
                                    ret.UserData = new byte[userDataLength];
                                    index += 3;
                                    Array.Copy(buff, index, ret.UserData, 0, ret.UserData.Length);
                                    index += ret.UserData.Length;
                                }
                            }
                        }
                    }
                    return ret;
                }
            }
        }
    }
}

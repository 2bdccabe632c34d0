/*
 * Carries one tag read result through plain properties, each reading and writing its private field
 * with no checks or conversion.
 */
namespace ReaderAPI.EntityClass
{
    public class RxdTagData
    {
        /// <summary>
        /// 读取数据的天线编号
        /// </summary>
        private byte antenna;

        /// <summary>
        /// The array setters store the caller's own array, so later changes to it show through EPC,
        /// TID and UserData.
        /// </summary>
        private byte[] epc;

        private byte[] tid;

        private byte[] userData;

        private double rssi;

        private bool isEnd;


        public byte[] EPC
        {
            get { return epc; }
            set { epc = value; }
        }

        public byte Antenna
        {
            get { return antenna; }
            set { antenna = value; }
        }

        public byte[] TID
        {
            get { return tid; }
            set { tid = value; }
        }

        public byte[] UserData
        {
            get { return userData; }
            set { userData = value; }
        }

        public double RSSI
        {
            get { return rssi; }
            set { rssi = value; }
        }

        public bool IsEnd
        {
            get { return isEnd; }
            set { isEnd = value; }
        }
    }
}

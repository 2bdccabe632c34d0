using ReaderAPI.Core;
using ReaderAPI.Core.Protocol;


namespace ReaderAPI.Protocol.GRP
{
    //帧头	0xA0 1byte
    //长度	len 1byte
    //读写器地址	readerAddress 1byte 这个值为设备的“工作站址”
    //命令	CMD 1byte 0x81
    //消息体	MsgBody Nbyte
    //校验和	BCC 1byte


    //启动和停止TID扫描
    /// <summary>
    /// TID扫描
    /// </summary>
    public  class ScanTID : BaseMessage
    {
        public ScanTID()
        {
            // The parameterless form sends 0, the same as stop.
            msgBody = new byte[1];
            isReturn = false;
        }

        /// <summary>
        /// 启动和停止TID扫描
        /// </summary>
        /// <param name="isStart">开始还是停止true开始，false停止</param>
        public ScanTID(bool isStart)
        {
            msgBody = new byte[]{ (byte)(isStart ? 0x01 : 0x00) };
            // No reply is awaited for start or stop.
            isReturn = false;
        }

       

    }
}

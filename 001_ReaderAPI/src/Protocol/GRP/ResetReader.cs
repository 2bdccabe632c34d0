using ReaderAPI.Core;
using ReaderAPI.Core.Protocol;


namespace ReaderAPI.Protocol.GRP
{
    //帧头	0xA0 1byte
    //长度	len 1byte
    //读写器地址	readerAddress 1byte 这个值为设备的“工作站址”
    //命令	CMD 1byte
    //消息体	MsgBody Nbyte
    //校验和	BCC 1byte

    //重置读写器
    /// <summary>
    /// 重置读写器类
    /// </summary>
    public class ResetReader : BaseMessage
    {
        /// <summary>
        /// 读写器重置
        /// </summary>
        public ResetReader()
        {

            // The device sends no reply to a reset, so no reply is awaited and the body is left as
            // the base class sets it.
            isReturn = false;//不需要上位机进行响应
        }
    }
}

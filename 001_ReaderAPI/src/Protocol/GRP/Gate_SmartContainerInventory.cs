using ReaderAPI.Core;


namespace ReaderAPI.Protocol.GRP
{
    //帧头	0xA0 1byte
    //长度	len 1byte
    //读写器地址	readerAddress 1byte 这个值为设备的“工作站址”
    //命令	CMD 1byte
    //消息体	MsgBody Nbyte
    //校验和	BCC 1byte

    /// <summary>
    ///    智能柜盘点启动和停止盘点命令
    /// </summary>
    public class Gate_SmartContainerInventory: BaseMessage
    {
       
        /// <summary>
        /// 智能柜盘点命令（消息体参数全为0）
        /// </summary>
        public Gate_SmartContainerInventory()
        {
            // This form sends four zero bytes.
            msgBody = new byte[4];
        }


        /// <summary>
        /// 智能柜盘点启动和停止配置
        /// </summary>
        /// <param name="isStart">true启动,false停止</param> 
        /// <param name="portNum">端口号列表，每位代表一个gpo输出，
        ///值为1代表该gpo遍历盘点，值为0代表该GPO不遍历盘点，默认每位都为1
        ///如果值为0x0001 则代表 盘点gpo通道1;如果值为0x0002 则代表 盘点gpo通道2</param>
        /// <param name="loopCount">循环次数</param> 
        public Gate_SmartContainerInventory(bool isStart,ushort portNum,byte loopCount)
        {
            msgBody = new byte[4];

            msgBody[0] = (byte)(isStart ? 0x01 : 0x00);

            // A port mask of 0 means all ports, so it is sent as 0xFFFF.
            if (portNum == 0)
            {
                msgBody[1] = 0xFF;
                msgBody[2] = 0xFF;
            }
            else
            {
                // The mask is big-endian: 0x0003 selects GPO channels 1 and 2.
                msgBody[1] = (byte)(portNum >> 8);
                msgBody[2] = (byte)(portNum & 0xFF);
            }
            
            // A loop count of 0 is sent as 0xFF.
            msgBody[3] = (byte)(loopCount ==0x00?0xFF:loopCount);
        }

    }
}

namespace ReaderAPI.Protocol.TORRARIO
{
    /// <summary>
    /// Wiegand output settings, sent by MsgWGParamConfig and read by MsgWGParamQuery.
    /// </summary>
    public class WGParameter
    {
        public WGEnable isenable;
        /// <summary>
        /// WG协议
        /// </summary>
        public WGConnFormat format;
        /// <summary>
        /// CID向1、2、3号GPIO进行相应的传出内容
        /// </summary>
        public TransContent transcontent;
        /// <summary>
        /// 使能
        /// </summary>
        public enum WGEnable
        {
            disable = 0,
            /// <summary>
            /// enable has the value 1.
            /// </summary>
            enable
        }
        /// <summary>
        /// 接口
        /// </summary>
        public enum WGConnFormat
        {
            /// <summary>
            /// The values 0, 1 and 2 come from declaration order, so reordering changes them.
            /// </summary>
            WG_26,
            WG_34,
            WG_66
        };
        /// <summary>
        /// 传输内容
        /// </summary>
        public enum TransContent
        {
            EPC_Tail = 0,
            TID_Tail = 1,
        };
    }

    /// <summary>
    /// 韦根参数配置. Body: enable, format, content, as ZALTAZO's.
    /// </summary>
    public class MsgWGParamConfig : ResultMessage
    {
        public MsgWGParamConfig(WGParameter wgParam)
        {
            msgBody = new byte[] { (byte)wgParam.isenable, (byte)wgParam.format, (byte)wgParam.transcontent };
        }
    }

    /// <summary>
    /// 韦根参数查询, read by ZALTAZO's message of the same name.
    /// </summary>
    public class MsgWGParamQuery : BaseMessage
    {
        public new ZALTAZO.MsgWGParamQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null)
                {
                    return null;
                }
                return new ZALTAZO.MsgWGParamQuery.ReceivedInfo(msgBody);
            }
        }
    }
}

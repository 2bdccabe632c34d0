using ReaderAPI.Core;

namespace ReaderAPI.Protocol.VALLEZO
{
    /// <summary>
    /// Uses the short GreetMessage layout. For the exact 7-byte reply that this layout counts as
    /// Success, ReceivedMessage is null, since getRxMessageData needs at least 9 bytes.
    /// </summary>
    public class SearchModule : GreetMessage 
    {
        public SearchModule()
        {
            
        }

        /// <summary>
        /// 返回结果消息通知
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] data =Decode.getRxMessageData(rxData) ;
                if (data == null)
                {
                    return null;
                }
                return new ReceivedInfo(data);
            }
        }

        public class ReceivedInfo : ReaderAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
        }

    }
}

namespace ReaderAPI.Protocol.LRP
{
    /// <summary>
    /// reset the reader,to make reader restart
    /// No reply is expected for this command.
    /// </summary>
    public class ResetReader : BaseMessage
    {
        /// <summary>
        /// 初始化类的新实例
        /// </summary>
        public ResetReader()
        {
            this.isReturn = false;
        }
    }

}

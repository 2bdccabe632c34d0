namespace ReaderAPI.Core
{
    /// <summary>
    /// Base of every reply view. buff is the reply's data field, stored as given (null stays
    /// null).
    /// </summary>
    public class ReceivedInfo
    {
        protected byte[] buff;

        public ReceivedInfo(byte[] buff)
        {
            this.buff = buff;
        }
    }
}

using System.Windows.Forms;

namespace RFIDDemo
{
    /// <summary>
    /// How the configuration dialogs take a reader's answer to a query.
    /// </summary>
    static class ReaderAnswer
    {
        /// <summary>
        /// Whether the query answered: a result and no reason. Otherwise "what：reason" goes to
        /// a line of the dialog's message label.
        /// </summary>
        public static bool Answered(object result, string err, string what, Label message)
        {
            if (result != null && string.IsNullOrEmpty(err))
            {
                return true;
            }
            message.Text += what + "：" + err + "\r\n";
            return false;
        }
    }
}

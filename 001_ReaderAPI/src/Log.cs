/*
 * Funnels every log entry through write, which first sends it to Trace and then to the OnLogChange
 * subscribers; Debug, Info and Error differ only in the LogType they pass.
 */
namespace ReaderAPI
{
    /// <summary>
    /// 日志：each entry is raised through OnLogChange and written to Trace.
    /// </summary>
    public static class Log
    {
        public static event LogChangeDelegate OnLogChange;

        public static void Debug(string message)
        {
            write(LogType.Debug, message);
        }

        public static void Info(string message)
        {
            write(LogType.Info, message);
        }

        public static void Error(string message)
        {
            write(LogType.Error, message);
        }

        private static void write(LogType type, string message)
        {
            System.Diagnostics.Trace.WriteLine(type + ": " + message);
            // The handler is copied to a local so that a subscriber leaving on another thread
            // between the check and the call cannot leave a null delegate.
            LogChangeDelegate handler = OnLogChange;
            if (handler != null)
            {
                handler(new LogChangeEventArgs(type, message));
            }
        }
    }

    /// <summary>
    /// 日志条目
    /// </summary>
    public class LogChangeEventArgs : System.EventArgs
    {
        public LogType Type;

        public string Message;

        /// <summary>
        /// Set when the entry is built inside write, so it is local time.
        /// </summary>
        public System.DateTime Time = System.DateTime.Now;

        public LogChangeEventArgs(LogType type, string message)
        {
            Type = type;
            Message = message;
        }
    }
}

/*
 * Carries a report to event handlers as a success flag, a message and an arbitrary state object,
 * all set once at construction and exposed through read-only properties.
 */
namespace Obritix.Platform.Utils.Core.Thread
{
    /// <summary>
    /// 这个通知对象维护一个成功与否的布尔变量
    /// </summary>
    public class SyncInvokeReportEventArgs : System.EventArgs
    {
        private bool success;
        private string message;
        private object stat;

        /// <summary>
        /// Arguments are stored as given with no checks, so message and stat may be null.
        /// </summary>
        public SyncInvokeReportEventArgs(bool success, string message, object stat)
        {
            this.success	= success;
            this.message	= message;
            this.stat		= stat;
        }

        public bool Success
        {
            get{return this.success;}
        }

        public string Message
        {
            get{return this.message;}
        }

        public object Stat
        {
            get{return this.stat;}
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace AlraLio.Utility
{
    /// <summary>
    /// Runs code on the thread that created a control.
    /// </summary>
    public static class SynchronizedInvokeHelper
    {
        /// <summary>
        /// Invokes the method synchronously on the target's thread if another thread calls;
        /// otherwise runs it at once, also before the target has a handle.
        /// </summary>
        public static void ExecuteOnCreateThread(ISynchronizeInvoke target, MethodInvoker method)
        {
            if (target.InvokeRequired)
            {
                target.Invoke(method, null);
            }
            else
            {
                method();
            }
        }
    }
}

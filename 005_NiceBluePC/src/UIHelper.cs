/*
 * Runs a delegate on the thread that owns the control, marshalling synchronously through Invoke
 * when called from another thread.
 */
using System.Windows.Forms;

namespace Nice.BluePC
{
    public static class UIHelper
    {
        public static void UIThread(Control control, MethodInvoker code)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(code);
                return;
            }

            // Execute the code
            code.Invoke();
        }
    }
}

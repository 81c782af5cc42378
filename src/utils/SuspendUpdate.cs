using System.Windows.Forms;

namespace OTProgramTool.utils
{
    /// <summary>
    /// Holds back layout and redraw of a control while many of its children change.
    /// SuspendLayout/ResumeLayout is used because WM_SETREDRAW is not available outside Windows.
    /// </summary>
    static class SuspendUpdate
    {
        public static void Suspend(Control control)
        {
            control.SuspendLayout();
        }

        public static void Resume(Control control)
        {
            control.ResumeLayout(true);
            control.Invalidate(true);
        }
    }
}

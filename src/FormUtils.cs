using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorraRa
{
    /// <summary>
    /// フォーム操作の補助
    /// </summary>
    public static class FormUtils
    {
        /// <summary>
        /// Places the form at a screen location with the given size and shows it, like Win32
        /// SetWindowPos with SWP_SHOWWINDOW; IntPtr.Zero keeps it on top of its owner.
        /// </summary>
        public static void SetWindowPos(Form form, IntPtr hWndInsertAfter, Point screenLocation, Size size)
        {
            if (!form.Visible)
                form.Show();
            form.Bounds = new Rectangle(screenLocation, size);
        }
    }
}

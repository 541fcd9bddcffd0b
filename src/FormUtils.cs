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
        /// Places the form at a screen location with the given size, like Win32 SetWindowPos
        /// without SWP_SHOWWINDOW: a hidden form stays hidden. A shown form is repainted
        /// afterwards, so that what its Paint handler draws comes back over anything copied
        /// onto it in the meantime; IntPtr.Zero keeps it on top of its owner.
        /// </summary>
        public static void SetWindowPos(Form form, IntPtr hWndInsertAfter, Point screenLocation, Size size)
        {
            form.Bounds = new Rectangle(screenLocation, size);
            form.Invalidate();
        }
    }
}

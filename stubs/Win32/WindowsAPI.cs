// Stand-in for the program's Win32 wrapper over user32/gdi32 (GetDC, ReleaseDC, BringWindowToTop,
// BitBlt), which Mono on Linux lacks: a window handle serves as its own DC and the copy goes
// through the screen with System.Drawing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorraRa
{
    public static class WindowsAPI
    {
        public enum TernaryRasterOperations : uint
        {
            SRCCOPY = 0x00CC0020
        }

        public static IntPtr GetDC(IntPtr hWnd) => hWnd;

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC) => 1;

        public static bool BringWindowToTop(IntPtr hWnd)
        {
            Control control = Control.FromHandle(hWnd);
            control?.BringToFront();
            return control != null;
        }

        /// <summary>
        /// Copies the pixels the source window shows on screen onto the destination window.
        /// </summary>
        public static bool BitBlt(IntPtr hdcDest, int x, int y, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, TernaryRasterOperations rop)
        {
            Control dest = Control.FromHandle(hdcDest), src = Control.FromHandle(hdcSrc);
            if (dest == null || src == null || width <= 0 || height <= 0)
                return false;
            using (var copy = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(copy))
                    g.CopyFromScreen(src.PointToScreen(new Point(xSrc, ySrc)), Point.Empty, copy.Size);
                using (Graphics g = dest.CreateGraphics())
                    g.DrawImageUnscaled(copy, x, y);
            }
            return true;
        }
    }
}

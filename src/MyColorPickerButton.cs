using DevComponents.DotNetBar;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TorraRa
{
    /// <summary>
    /// Toolbar colour button whose face is a bitmap swatch of SelectedColor, rebuilt on every
    /// colour or size change.
    /// </summary>
    public class MyColorPickerButton : ColorPickerButton
    {
        public MyColorPickerButton()
        {
            this.FocusCuesEnabled = false; // フォーカス時の点線枠をなしにする

            AutoExpandOnClick = true;

        }

        protected void setButtonImage()
        {
            float fWidthRatio, fHeightRatio;
            MainForm.GetDPIRatio(this, out fWidthRatio, out fHeightRatio);

            // Leaves 24 px of width and 8 px of height for the drop-down arrow and padding, then
            // divides by the DPI ratio; e.g. width 64 at ratio 1.25 gives a 32 px wide bitmap. A
            // button too small for that still gets a bitmap of at least 1 x 1 px, since a bitmap
            // can't be empty.
            Bitmap bmp = new Bitmap(Math.Max(1, (int)((base.Width - 24) / fWidthRatio)), Math.Max(1, (int)((base.Height - 8) / fHeightRatio)));
            using (var g = Graphics.FromImage(bmp))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                Pen pen = new Pen(Color.Black);

                // An empty colour means none is set, shown as a white box with a cross.
                if (SelectedColor == Color.Empty)
                {
                    g.Clear(Color.White);
                    // Drawing to Width-1 and Height-1 keeps the one-pixel frame inside the bitmap.
                    g.DrawRectangle(pen, new Rectangle(0, 0, bmp.Width - 1, bmp.Height - 1));
                    g.DrawLine(pen, 0, 0, bmp.Width - 1, bmp.Height - 1);
                    g.DrawLine(pen, 0, bmp.Height - 1, bmp.Width - 1, 0);
                }
                else
                {
                    g.Clear(SelectedColor);
                    g.DrawRectangle(pen, new Rectangle(0, 0, bmp.Width - 1, bmp.Height - 1));
                }
                pen.Dispose();
            }
            // The face replaced here belongs to this button alone.
            Image oldImage = this.Image;
            this.Image = bmp;
            oldImage?.Dispose();

        }

        protected override void OnSelectedColorChanged(EventArgs e)
        {
            setButtonImage();
            base.OnSelectedColorChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            setButtonImage();
            base.OnSizeChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Replaces the base mouse-down handling, so each press toggles the list open or
            // closed.
            this.Expanded = !this.Expanded;
        }
    }
}

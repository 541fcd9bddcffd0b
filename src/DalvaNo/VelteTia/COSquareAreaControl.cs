/*
 * Maps the knob position linearly over the inset rectangle from COAreaControl, with UV clamped to
 * [0,1] in each axis.
 */
using System;
using System.Drawing;

namespace DalvaNo.VelteTia
{
    /// <summary>UV in [0,1]² from the top-left corner of the area.</summary>
    public class COSquareAreaControl : COAreaControl
    {
        protected override PointF clientToUV(PointF point)
        {
            RectangleF r = this.AreaBounds;
            // Max(1, …) avoids dividing by zero. For an area at x=6 with a width of 88, a point at
            // x=50 gives 44/88 = 0.5, and a point past either edge clamps to 0 or 1.
            return new PointF(clamp((point.X - r.X) / Math.Max(1, r.Width)), clamp((point.Y - r.Y) / Math.Max(1, r.Height)));
        }

        protected override PointF uvToClient(PointF uv)
        {
            RectangleF r = this.AreaBounds;
            // Uses the raw width, so it is the exact inverse of clientToUV only while the area is
            // at least one pixel wide and high.
            return new PointF(r.X + uv.X * r.Width, r.Y + uv.Y * r.Height);
        }

        protected override void paintArea(Graphics g, Pen borderPen, Brush areaBrush)
        {
            RectangleF r = this.AreaBounds;
            g.FillRectangle(areaBrush, r);
            g.DrawRectangle(borderPen, r.X, r.Y, r.Width, r.Height);
        }

        private static float clamp(float value) => Math.Max(0, Math.Min(1, value));
    }
}

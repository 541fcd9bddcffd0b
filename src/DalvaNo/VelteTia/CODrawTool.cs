using DalvaNo.COMath;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaNo.VelteTia
{
    /// <summary>
    /// Base of the canvas tools. COGeneralCanvas forwards its input and painting to the current
    /// tool, passing itself as sender.
    /// </summary>
    public class CODrawTool
    {
        /// <summary>The press of the current drag, in client pixels; null when no button is down.</summary>
        protected MouseEventArgs savedMouseDownEventArgs;

        /// <summary>The press location in logical coordinates.</summary>
        protected CO2DVector logicalDownPoint = new CO2DVector();

        public CODrawTool() { }

        public virtual void MouseDown(object sender, MouseEventArgs e)
        {
            this.savedMouseDownEventArgs = e;
            COGeneralCanvas canvas = sender as COGeneralCanvas;
            this.logicalDownPoint = canvas == null ? new CO2DVector(e.Location) : canvas.GetInversedWorldMatrix() * new CO2DVector(e.Location);
        }

        public virtual void MouseMove(object sender, MouseEventArgs e) { }

        public virtual void MouseUp(object sender, MouseEventArgs e)
        {
            this.savedMouseDownEventArgs = null;
        }

        public virtual void PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) { }

        public virtual void ToolDraw(object sender, PaintEventArgs e) { }

        /// <summary>Normalized rectangle from the press location to mouse, in client pixels.</summary>
        protected Rectangle getDraggingRectangle(COGeneralCanvas canvas, CO2DVector mouse)
        {
            Point down = this.savedMouseDownEventArgs == null ? Point.Round((PointF)mouse) : this.savedMouseDownEventArgs.Location;
            Point p = Point.Round((PointF)mouse);
            return Rectangle.FromLTRB(Math.Min(down.X, p.X), Math.Min(down.Y, p.Y), Math.Max(down.X, p.X), Math.Max(down.Y, p.Y));
        }

        /// <summary>
        /// Directed angle from one vector to another in [0,360) degrees or [0,2π) radians; positive
        /// turns the way Matrix.Rotate does (clockwise on screen).
        /// </summary>
        protected static float getAngleFrom(CO2DVector from, CO2DVector to, bool radian)
        {
            double angle = Math.Atan2(from.X * to.Y - from.Y * to.X, from.X * to.X + from.Y * to.Y);
            if (angle < 0)
            {
                angle += 2 * Math.PI;
            }
            return radian ? (float)angle : (float)(angle * 180 / Math.PI) % 360f;
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaNo.VelteTia
{
    /// <summary>
    /// Unit disk centred at (0,0), +Y down. A right click flips the knob to the back hemisphere
    /// (IsBack) when UseBackKnob is set, raising UVChanging and UVChanged.
    /// </summary>
    public class COCircleAreaControl : COAreaControl
    {
        private bool isBack;

        public Color BackKnobColor { get; set; } = Color.LightPink;
        public bool UseBackKnob { get; set; }
        /// <summary>Keeps the knob on the rim (angle input).</summary>
        public bool KnobConstrain { get; set; }

        /// <summary>Knob on the back hemisphere; setting it repaints and raises no event.</summary>
        public bool IsBack
        {
            get { return this.isBack; }
            set { this.isBack = value; this.Invalidate(); }
        }

        /// <summary>Knob angle in degrees in [0,360), clockwise on screen from +X.</summary>
        public float Degree
        {
            get
            {
                double degree = Math.Atan2(this.UV.Y, this.UV.X) * 180 / Math.PI;
                return (float)(degree < 0 ? degree + 360 : degree) % 360f;
            }
        }

        /// <summary>Puts the knob on the rim at the angle; raises no event.</summary>
        public void SetUVFromDegree(float degree)
        {
            double radian = degree * Math.PI / 180;
            this.UV = new PointF((float)Math.Cos(radian), (float)Math.Sin(radian));
        }

        private PointF center => new PointF(this.AreaBounds.X + this.AreaBounds.Width / 2, this.AreaBounds.Y + this.AreaBounds.Height / 2);
        private float radius => Math.Max(1, Math.Min(this.AreaBounds.Width, this.AreaBounds.Height) / 2);

        protected override PointF clientToUV(PointF point)
        {
            double x = (point.X - this.center.X) / this.radius, y = (point.Y - this.center.Y) / this.radius;
            double length = Math.Sqrt(x * x + y * y);
            if (this.KnobConstrain ? length > 0 : length > 1)
            {
                x /= length;
                y /= length;
            }
            return new PointF((float)x, (float)y);
        }

        protected override PointF uvToClient(PointF uv)
        {
            return new PointF(this.center.X + uv.X * this.radius, this.center.Y + uv.Y * this.radius);
        }

        protected override Color getKnobColor() => this.UseBackKnob && this.isBack ? this.BackKnobColor : this.KnobColor;

        protected override void paintArea(Graphics g, Pen borderPen, Brush areaBrush)
        {
            RectangleF circle = new RectangleF(this.center.X - this.radius, this.center.Y - this.radius, this.radius * 2, this.radius * 2);
            g.FillEllipse(areaBrush, circle);
            g.DrawEllipse(borderPen, circle);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right && this.UseBackKnob)
            {
                this.IsBack = !this.isBack;
                this.raiseUVChanging();
                this.raiseUVChanged();
            }
        }
    }
}

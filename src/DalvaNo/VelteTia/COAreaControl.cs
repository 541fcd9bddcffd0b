/*
 * Base for a knob control: a left press and drag map each mouse position to a UV through the
 * subclass's clientToUV, store it, repaint and raise UVChanging, and the left release raises
 * UVChanged. Subclasses supply the mapping both ways and the area shape. Painting draws the area,
 * then the knob at uvToClient(UV), inside AreaBounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalvaNo.VelteTia
{
    /// <summary>
    /// An area with a knob the user drags with the left button. UVChanging is raised on each
    /// knob move, UVChanged once on release; setting UV from code raises nothing.
    /// </summary>
    public abstract class COAreaControl : COGeneralCanvas
    {
        /// <summary>
        /// Carries the UV at the moment the event is raised; PointF is a struct, so later knob
        /// moves do not change it.
        /// </summary>
        public class COUVChangeEventArgs : EventArgs
        {
            public COUVChangeEventArgs(PointF uv)
            {
                this.UV = uv;
            }

            public PointF UV { get; }
        }

        private PointF uv;
        /// <summary>
        /// Set only by a left press and cleared only by a left release; mouse moves are ignored
        /// while it is false.
        /// </summary>
        private bool isDragging;

        public event EventHandler<COUVChangeEventArgs> UVChanging;
        public event EventHandler<COUVChangeEventArgs> UVChanged;

        /// <summary>Knob position; setting it repaints and raises no event.</summary>
        public PointF UV
        {
            get { return this.uv; }
            set { this.uv = value; this.Invalidate(); }
        }

        public Color AreaColor { get; set; } = Color.Silver;
        public Color BorderColor { get; set; } = Color.Gray;
        public Color KnobColor { get; set; } = Color.White;
        public Color KnobFrameColor { get; set; } = Color.Gray;
        public float BorderWidth { get; set; } = 2;
        /// <summary>Knob diameter in pixels.</summary>
        public float KnobEdge { get; set; } = 12;

        /// <summary>The client rectangle inset by half the knob, so the knob stays inside.</summary>
        protected RectangleF AreaBounds
        {
            get
            {
                RectangleF r = this.ClientRectangle;
                // Inset by half the knob on each side; for a 100×60 client and a 12-pixel knob the
                // area is at (6,6) with size 88×48.
                r.Inflate(-this.KnobEdge / 2, -this.KnobEdge / 2);
                return r;
            }
        }

        /// <summary>UV of a client point, constrained to the valid range.</summary>
        protected abstract PointF clientToUV(PointF point);
        /// <summary>
        /// Inverse of clientToUV: maps a UV to the client point of the knob centre.
        /// </summary>
        protected abstract PointF uvToClient(PointF uv);
        protected abstract void paintArea(Graphics g, Pen borderPen, Brush areaBrush);

        protected virtual Color getKnobColor() => this.KnobColor;

        /// <summary>
        /// Both raisers report the stored uv field, not a mouse position.
        /// </summary>
        protected void raiseUVChanging() => this.UVChanging?.Invoke(this, new COUVChangeEventArgs(this.uv));
        protected void raiseUVChanged() => this.UVChanged?.Invoke(this, new COUVChangeEventArgs(this.uv));

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The canvas base focuses the control and forwards the press to its current tool, if
            // any.
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                this.isDragging = true;
                // A press alone moves the knob and raises UVChanging, so a click without motion
                // still gives one UVChanging and then one UVChanged on release.
                this.moveKnob(e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.isDragging)
            {
                this.moveKnob(e.Location);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only a left release ends the drag, so a right release during a left drag leaves it
            // running.
            if (this.isDragging && e.Button == MouseButtons.Left)
            {
                this.isDragging = false;
                this.raiseUVChanged();
            }
        }

        private void moveKnob(Point location)
        {
            // Setting through the UV property invalidates the control before handlers run.
            this.UV = this.clientToUV(location);
            this.raiseUVChanging();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = this.SmoothingMode;
            RectangleF area = this.AreaBounds;
            // When the control is smaller than the knob, the area has a width or height of zero or
            // less and nothing is drawn; for example, a width of 10 with a 12-pixel knob gives −2.
            if (area.Width > 0 && area.Height > 0)
            {
                using (Pen borderPen = new Pen(this.BorderColor, this.BorderWidth))
                using (Brush areaBrush = new SolidBrush(this.AreaColor))
                using (Pen knobPen = new Pen(this.KnobFrameColor))
                using (Brush knobBrush = new SolidBrush(this.getKnobColor()))
                {
                    this.paintArea(g, borderPen, areaBrush);
                    PointF c = this.uvToClient(this.uv);
                    // The knob square is centred on the client point, so its ellipse can reach
                    // half a knob beyond the area, into the inset margin.
                    RectangleF knob = new RectangleF(c.X - this.KnobEdge / 2, c.Y - this.KnobEdge / 2, this.KnobEdge, this.KnobEdge);
                    g.FillEllipse(knobBrush, knob);
                    g.DrawEllipse(knobPen, knob);
                }
            }
            // The canvas base paints its draw elements and current tool over the knob, then the
            // Paint event is raised.
            base.OnPaint(e);
        }
    }
}

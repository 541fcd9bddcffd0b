using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DalvaNo.VelteTia
{
    /// <summary>
    /// A shape on a COGeneralCanvas. It paints in its own coordinates; Matrix maps them to the
    /// canvas's logical coordinates.
    /// </summary>
    public class CODrawElement
    {
        public bool IsSelected { get; private set; }
        public bool IsSelectable { get; set; } = true;
        public bool IsMovable { get; set; } = true;
        public bool IsTransformable { get; set; } = true;
        public Matrix Matrix { get; set; } = new Matrix();
        public object Tag { get; set; }

        /// <summary>Shape in element coordinates, used for hit tests; may be null.</summary>
        public Func<Region> GetRegionProcess { get; set; }
        public Action<Graphics> PaintProcess { get; set; }
        /// <summary>Painting when selected; PaintProcess is used when null.</summary>
        public Action<Graphics> SelectPaintProcess { get; set; }
        /// <summary>Drag preview painting; PaintProcess is used when null.</summary>
        public Action<Graphics> MovingPaintProcess { get; set; }

        public void Select(bool select)
        {
            this.IsSelected = select;
        }

        /// <summary>A new region: the shape in logical coordinates (empty without GetRegionProcess).</summary>
        public Region GetRegion()
        {
            if (this.GetRegionProcess == null)
            {
                Region empty = new Region();
                empty.MakeEmpty();
                return empty;
            }
            Region region = this.GetRegionProcess().Clone();
            region.Transform(this.Matrix);
            return region;
        }

        /// <summary>Paints under the graphics' current (world) transform.</summary>
        public void Paint(Graphics g)
        {
            this.paint(g, null, this.IsSelected ? this.SelectPaintProcess ?? this.PaintProcess : this.PaintProcess);
        }

        /// <summary>Paints the drag preview: the element moved by m before the world transform.</summary>
        public void TransformingPaint(Graphics g, Matrix m)
        {
            this.paint(g, m, this.MovingPaintProcess ?? this.PaintProcess);
        }

        private void paint(Graphics g, Matrix m, Action<Graphics> process)
        {
            if (process == null)
            {
                return;
            }
            Matrix saved = g.Transform;
            if (m != null)
            {
                g.MultiplyTransform(m);
            }
            g.MultiplyTransform(this.Matrix);
            process(g);
            g.Transform = saved;
        }
    }
}

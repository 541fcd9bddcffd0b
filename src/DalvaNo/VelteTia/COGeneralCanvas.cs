using DalvaNo.COMath;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace DalvaNo.VelteTia
{
    /// <summary>
    /// Scrollable, zoomable canvas owning draw elements and tools. Input goes to the current
    /// tool; painting draws the elements, then the tool, under the world transform.
    /// </summary>
    public class COGeneralCanvas : ScrollableControl
    {
        protected List<CODrawTool> drawTools = new List<CODrawTool>();
        protected CODrawTool currentDrawTool;
        protected List<CODrawElement> drawElements = new List<CODrawElement>();

        /// <summary>Selection changed; Elements are those whose IsSelected changed.</summary>
        public event EventHandler<CODrawElementsEventArgs> SelchangeElements;
        /// <summary>The elements under the mouse changed.</summary>
        public event EventHandler<CODrawElementsEventArgs> MouseOverElements;
        /// <summary>A tool committed a transform to elements; sender is the tool.</summary>
        public event EventHandler<CODrawElementsTransformEventArgs> ElementTransformed;

        public COGeneralCanvas()
        {
            this.SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public List<CODrawElement> DrawElements => this.drawElements;

        /// <summary>Logical to client scale.</summary>
        public CO2DVector ZoomFactor { get; set; } = new CO2DVector(1, 1);

        /// <summary>Whether the select tool shows and handles the transform handles.</summary>
        public bool HasTransformController { get; set; }
        public bool IsCtrlAndShiftKeySelectElement { get; set; }
        public bool IsShiftKeyToCtrlKey { get; set; }

        public Color SelectFrameColor { get; set; } = Color.Black;
        public Color SelectFrameFillColor { get; set; } = Color.FromArgb(64, Color.Black);
        public Color SelectedItemFrameColor { get; set; } = Color.Black;
        public Color CreateToolColor { get; set; } = Color.Black;
        public Color CreateToolBackgroundColor { get; set; } = Color.FromArgb(128, Color.White);
        public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.AntiAlias;
        public TextRenderingHint TextRenderingHint { get; set; } = TextRenderingHint.SystemDefault;

        /// <summary>A new logical-to-client matrix: zoom, then the scroll offset.</summary>
        public Matrix GetWorldMatrix()
        {
            Matrix matrix = new Matrix();
            matrix.Scale((float)this.ZoomFactor.X, (float)this.ZoomFactor.Y);
            matrix.Translate(this.AutoScrollPosition.X, this.AutoScrollPosition.Y, MatrixOrder.Append);
            return matrix;
        }

        public Matrix GetInversedWorldMatrix()
        {
            Matrix matrix = this.GetWorldMatrix();
            matrix.Invert();
            return matrix;
        }

        /// <summary>Commits a transform: m is applied after the element's own matrix. flag is unused.</summary>
        public void TransformLeftMultiply(CODrawElement element, Matrix m, bool flag)
        {
            Matrix matrix = element.Matrix.Clone();
            matrix.Multiply(m, MatrixOrder.Append);
            element.Matrix = matrix;
        }

        public void ThrowSelchangeElementsEvent(object sender, CODrawElementsEventArgs e)
        {
            this.SelchangeElements?.Invoke(sender, e);
        }

        public void ThrowMouseOverElementsEvent(object sender, CODrawElementsEventArgs e)
        {
            this.MouseOverElements?.Invoke(sender, e);
        }

        public void ThrowElementTransformedEvent(object sender, CODrawElementsTransformEventArgs e)
        {
            this.ElementTransformed?.Invoke(sender, e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Focus();
            this.currentDrawTool?.MouseDown(this, e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            this.currentDrawTool?.MouseMove(this, e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.currentDrawTool?.MouseUp(this, e);
            base.OnMouseUp(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Arrow keys go to the tool instead of moving the focus.
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.IsInputKey = true;
            }
            this.currentDrawTool?.PreviewKeyDown(this, e);
            base.OnPreviewKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = this.SmoothingMode;
            g.TextRenderingHint = this.TextRenderingHint;
            Matrix saved = g.Transform;
            g.MultiplyTransform(this.GetWorldMatrix());
            this.drawElements.ForEach(de => de.Paint(g));
            this.currentDrawTool?.ToolDraw(this, e);
            g.Transform = saved;
            base.OnPaint(e);
        }
    }
}

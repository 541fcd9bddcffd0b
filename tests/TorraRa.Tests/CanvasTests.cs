/*
 * Drives the select canvas and the circle-area control through their protected mouse handlers,
 * with no window shown, and checks what a user would see. It covers selection and the events it
 * raises, moves under zoom, guide snapping, UV and degree values from a circle drag, and a colour
 * button at a very small size. Each test builds its own control in a using block, so the tests
 * share no control between them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DalvaNo.COMath;
using DalvaNo.VelteTia;
using Xunit;

// After the program's start: Mono posts every await's continuation to the thread that made the
// first control, and that must be the program's own.
[Collection("App")]
public class CanvasTests
{
    // Set up as ImageSelectCanvas does.
    private class SelectCanvas : COGeneralCanvas
    {
        public SelectCanvas(bool useGuide = false)
        {
            // The select tool is added to drawTools and also made currentDrawTool. The 200 x 200
            // size keeps every point the tests click, up to (150,150), inside the control.
            var tool = new CODrawToolSelect { UseRectSelect = false, UseGuide = useGuide };
            this.drawTools.Add(tool);
            this.currentDrawTool = tool;
            this.Size = new Size(200, 200);
        }

        /// <summary>
        /// Down and Up pass one click and Drag passes none, each with the left button, so each call
        /// stands for one step of a user's press, move and release.
        /// </summary>
        public void Down(int x, int y) => this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        public void Drag(int x, int y) => this.OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
        public void Up(int x, int y) => this.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
    }

    /// <summary>
    /// Unlike SelectCanvas, press and release take the button, so the right-click path can be
    /// driven too.
    /// </summary>
    private class Circle : COCircleAreaControl
    {
        public void Down(MouseButtons b, int x, int y) => this.OnMouseDown(new MouseEventArgs(b, 1, x, y, 0));
        public void Drag(int x, int y) => this.OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
        public void Up(MouseButtons b, int x, int y) => this.OnMouseUp(new MouseEventArgs(b, 1, x, y, 0));
    }

    /// <summary>
    /// The region is fixed at the origin and the matrix translation places it, so Square(10, 10)
    /// covers logical (10,10) to (20,20).
    /// </summary>
    private static CODrawElement Square(float x, float y)
    {
        var m = new Matrix();
        m.Translate(x, y);
        return new CODrawElement { Matrix = m, GetRegionProcess = () => new Region(new Rectangle(0, 0, 10, 10)) };
    }

    [Fact]
    public void SelectToolSelectsAndMovesElementInLogicalUnits()
    {
        using (var canvas = new SelectCanvas { ZoomFactor = new CO2DVector(2, 2) })
        {
            CODrawElement other = Square(0, 0), element = Square(10, 10);
            canvas.DrawElements.Add(other);
            canvas.DrawElements.Add(element);
            var selchanged = new List<CODrawElement>();
            CODrawElementsTransformEventArgs transformed = null;
            canvas.SelchangeElements += (s, e) => selchanged.AddRange(e.Elements);
            canvas.ElementTransformed += (s, e) => transformed = e;

            // At zoom 2 client (25,25) is logical (12.5,12.5): inside element (10..20) and outside
            // other (0..10).
            canvas.Down(25, 25);
            Assert.True(element.IsSelected);
            Assert.False(other.IsSelected);
            Assert.Equal(new[] { element }, selchanged);

            // 20 x 10 client pixels at zoom 2 are 10 x 5 logical units.
            canvas.Drag(35, 30);
            canvas.Drag(45, 35);
            canvas.Up(45, 35);
            // Both moves add up: 10 + 10 and 10 + 5. The element that was not pressed keeps offset
            // 0.
            Assert.Equal(new[] { 20f, 15f }, new[] { element.Matrix.OffsetX, element.Matrix.OffsetY });
            Assert.Equal(0f, other.Matrix.OffsetX);
            // Only the moved element is reported, not every element on the canvas.
            Assert.Equal(new[] { element }, transformed.Elements);

            // (150,150) is logical (75,75), on no element, so a press and release there clears the
            // selection.
            canvas.Down(150, 150);
            canvas.Up(150, 150);
            Assert.False(element.IsSelected);

            // The next selection change reports only what it changed.
            selchanged.Clear();
            // (5,5) is logical (2.5,2.5), inside other; element was already deselected, so it is
            // not listed.
            canvas.Down(5, 5);
            Assert.Equal(new[] { other }, selchanged);
        }
    }

    [Fact]
    public void GuideSnapsOnceToAnEdgeTwoTargetsShare()
    {
        using (var canvas = new SelectCanvas(useGuide: true))
        {
            CODrawElement moved = Square(50, 50);
            canvas.DrawElements.Add(moved);
            canvas.DrawElements.Add(Square(20, 100));
            canvas.DrawElements.Add(Square(20, 150));

            // Dropped 2 units right of the targets' left edge, within the snap distance.
            canvas.Down(55, 55);
            // A move of -28 would put the left edge at 22. The expected 20, not 18, shows the edge
            // at x = 20 that both targets share is applied once, and y stays 50.
            canvas.Drag(27, 55);
            canvas.Up(27, 55);
            Assert.Equal(new[] { 20f, 50f }, new[] { moved.Matrix.OffsetX, moved.Matrix.OffsetY });
        }
    }

    [Fact]
    public void CircleDragReportsUVAndCodeSetRaisesNothing()
    {
        // Area (6,6,100,100) inside the knob margin: centre (56,56), radius 50.
        using (var circle = new Circle { Size = new Size(112, 112), KnobEdge = 12 })
        {
            var changing = new List<PointF>();
            var changed = new List<PointF>();
            circle.UVChanging += (s, e) => changing.Add(e.UV);
            circle.UVChanged += (s, e) => changed.Add(e.UV);

            // (81,56) is 25 right of the centre, half the radius: UV (0.5, 0).
            circle.Down(MouseButtons.Left, 81, 56);
            // 25 below the centre gives (0, 0.5), so V grows downward as client y does.
            circle.Drag(56, 81);
            // 150 below is three radii out, and the value is held on the rim at (0, 1).
            circle.Drag(56, 206);
            circle.Up(MouseButtons.Left, 56, 206);
            // The press and both drags each raise UVChanging; UVChanged comes once, on release,
            // with the last value.
            Assert.Equal(new[] { new PointF(0.5f, 0), new PointF(0, 0.5f), new PointF(0, 1) }, changing);
            Assert.Equal(new[] { new PointF(0, 1) }, changed);
            // UV (0, 1), straight down, reads as 90 degrees.
            Assert.Equal(90f, circle.Degree, 3);

            changing.Clear();
            changed.Clear();
            // Setting UV, IsBack and the degree from code raises neither event.
            circle.UV = new PointF(0.3f, 0.3f);
            circle.IsBack = true;
            circle.SetUVFromDegree(180);
            Assert.Empty(changing);
            Assert.Empty(changed);
            // 180 degrees replaces the earlier (0.3, 0.3) with the rim point on the left, X = -1.
            Assert.Equal(-1f, circle.UV.X, 5);
            Assert.Equal(180f, circle.Degree, 3);
        }
    }

    [Fact]
    public void ColourButtonTakesANarrowSize()
    {
        using (var button = new TorraRa.MyColorPickerButton())
        {
            // Narrower than the 24 px the drop-down arrow keeps, and lower than its 8 px.
            button.Size = new Size(20, 6);
            // The check is only that a 20 x 6 size still yields an image.
            Assert.NotNull(button.Image);
        }
    }

    [Fact]
    public void ConstrainedKnobStaysOnRimAndRightClickFlipsBack()
    {
        using (var circle = new Circle { Size = new Size(112, 112), KnobEdge = 12, KnobConstrain = true, UseBackKnob = true })
        {
            int changedCount = 0;
            circle.UVChanged += (s, e) => changedCount++;
            // (66,56) is only 10 right of the centre, a fifth of the radius, yet with
            // KnobConstrain the knob lands on the rim at (1, 0).
            circle.Down(MouseButtons.Left, 66, 56);
            circle.Up(MouseButtons.Left, 66, 56);
            Assert.Equal(new PointF(1, 0), circle.UV);

            // A right press at the centre flips IsBack and leaves UV as it was.
            circle.Down(MouseButtons.Right, 56, 56);
            circle.Up(MouseButtons.Right, 56, 56);
            Assert.True(circle.IsBack);
            Assert.Equal(new PointF(1, 0), circle.UV);
            // One UVChanged from the left click and one from the flip.
            Assert.Equal(2, changedCount);
        }
    }
}

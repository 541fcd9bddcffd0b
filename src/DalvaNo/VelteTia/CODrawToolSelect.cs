/*
 * Implements the canvas selection tool: clicks pick and toggle elements, a rubber band selects by
 * area, and handles around the selection move, rotate, scale or shear it. MouseDown hit-tests
 * handles and elements and sets SelectMode. MouseMove mostly records the cursor in savedDragPoint
 * and repaints, while ToolDraw previews the pending change by giving each selected element's
 * TransformingPaint the matrix its mode would commit. MouseUp rebuilds that matrix, multiplies it
 * into the elements, raises the transformed event and returns to Simple mode. Move, rotate, scale
 * and shear matrices come from getModeMoveMouseVolume and its rotate, scale and shear siblings,
 * which recompute from the base's logicalDownPoint and savedDragPoint on every call.
 * elementControllerProcess supplies the nine handle points that drawing, hit testing and these
 * builders all index by ControllerType.
 */
using DalvaNo.COMath;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
namespace DalvaNo.VelteTia
{
    /// <summary>
    /// Selection tool driven as a state machine: SelectMode records what the current press is
    /// doing, and the protected fields carry data from MouseDown through MouseMove and ToolDraw to
    /// MouseUp. MouseUp resets the mode to Simple and clears the guides. Most helpers are virtual,
    /// so subclasses can change hit testing, handle layout or the transform maths while the event
    /// flow stays here.
    /// </summary>
    public class CODrawToolSelect : CODrawTool
    {
        /// <summary>
        /// Gesture in progress. Simple is idle or hovering, Rect is rubber-band selection, Move,
        /// Rotate, Scale and Shear drag the selection, and Anchor drags the centre marker but ends
        /// like Move. MouseUp resets to Simple after every release.
        /// </summary>
        public enum SelectModeType
        {
            Simple, Rect, Move, Rotate, Scale, Shear, Anchor
        }

        /// <summary>
        /// Row index into the colour tables built in drawController; AllCount is the number of
        /// themes and matches the three rows there. Flat and Flat2 share the same shapes and differ
        /// only in their colour rows.
        /// </summary>
        public enum SelectTheme
        {
            Monotone,
            Flat,
            Flat2,
            AllCount,
        }

        /// <summary>
        /// Each value is an index into the nine-point array from elementControllerProcess, which
        /// lists the bounding box row by row: 0 top-left, 1 top-middle, 2 top-right, 3 middle-left,
        /// 4 centre, 5 middle-right, 6 bottom-left, 7 bottom-middle, 8 bottom-right. So Rotate sits
        /// at the top-left corner, HorizontalShear at the top edge, HorizontalScale at the right
        /// edge. AllCount, nine, is both the loop bound and the minimum array length the callbacks
        /// check.
        /// </summary>
        public enum ControllerType
        {
            Rotate,
            HorizontalShear,
            TopRightScale,
            VerticalShear,
            Center,
            HorizontalScale,
            BottomLeftScale,
            VerticalScale,
            BottomRightScale,
            AllCount,
        }

        /// <summary>
        /// Written by MouseDown, checkControllerClickedAndSetMode and MouseUp, read by MouseMove,
        /// ToolDraw and drawController; handle hit testing and hover highlighting run only while it
        /// is Simple.
        /// </summary>
        public SelectModeType SelectMode { get; set; }

        /// <summary>
        /// With one selected element, rotation turns about the element's origin (its Matrix applied
        /// to the zero vector) and scale handles keep that origin fixed while scaling along the
        /// element's own axes instead of the box.
        /// </summary>
        public bool LocalCoordinateControl { get; set; }

        /// <summary>
        /// Also makes rotation turn about the single selected element's origin and makes scale
        /// handles keep that origin fixed, but scaling then uses the box-aligned matrix rather than
        /// the element's own axes.
        /// </summary>
        public bool LocalCoordinateControlOnlyRotate { get; set; }

        /// <summary>
        /// When true, selection changes gathered in selchangedElements during the press are
        /// reported from MouseUp instead of immediately; rubber-band changes are reported as they
        /// happen either way.
        /// </summary>
        public bool IsMouseUpSelect { get; set; }

        /// <summary>
        /// When true, a Move drag that travels far enough hands dragDropElement to DragDropAction,
        /// or to the canvas's DoDragDrop when no action is set, and the selection is not moved.
        /// </summary>
        public bool IsDragDropDrawItem { get; set; }

        public Action<CODrawElement> DragDropAction { get; set; }

        /// <summary>
        /// Makes a click on an already selected element deselect the others and select it again,
        /// and makes a Shift range re-add elements that were already selected, so they appear in
        /// the change event.
        /// </summary>
        public bool IsForceSelectSelchange { get; set; }

        /// <summary>
        /// Shows the centre marker and lets it be grabbed for Anchor mode; when false the centre
        /// handle is neither drawn nor hit-tested.
        /// </summary>
        public bool IsDrawLocalCenterControl { get; set; }

        /// <summary>
        /// Lets a middle-button drag scroll the canvas: MouseDown sets middleButtonDown and
        /// MouseMove scrolls by each cursor delta.
        /// </summary>
        public bool IsMiddleButtonDragPan { get; set; }

        /// <summary>
        /// Rubber band in client pixels, refreshed by mouseMoveModeRect and reset to empty on
        /// release.
        /// </summary>
        protected Rectangle dragRect;

        /// <summary>
        /// Latest cursor position in client pixels, set at the press and on each accepted move. The
        /// matrix builders map it through the inverse world matrix and compare it with
        /// logicalDownPoint; MouseUp resets it to the zero vector.
        /// </summary>
        protected CO2DVector savedDragPoint;

        /// <summary>
        /// Handle grabbed at the press; the scale and shear builders pick their fixed point from
        /// it, and it is passed on in the transform event.
        /// </summary>
        protected ControllerType clickedController;

        /// <summary>
        /// Element from the press that a drag-and-drop would carry; cleared once the drag-drop
        /// starts so it fires only once per press.
        /// </summary>
        protected CODrawElement dragDropElement;

        /// <summary>
        /// Elements whose selection changed during the current press, held so IsMouseUpSelect can
        /// report them at release and the click-release logic can tell which elements were already
        /// touched. Cleared on release in Rect, Move, Anchor and Simple modes.
        /// </summary>
        protected List<CODrawElement> selchangedElements = new List<CODrawElement>();
        /// <summary>
        /// Elements under the cursor at the last hover, in DrawElements order, kept so the
        /// mouse-over event fires only when that list changes.
        /// </summary>
        protected List<CODrawElement> mouseOverElements = new List<CODrawElement>();

        protected bool middleButtonDown;

        /// <summary>
        /// Snap guides in logical units: guideVert holds a y value drawn as a horizontal line,
        /// guideHorz an x value drawn as a vertical line. Null means no guide; the move and scale
        /// builders and MouseUp clear them.
        /// </summary>
        protected float? guideVert;
        protected float? guideHorz;

        /// <summary>
        /// 選択要素の移動時のキーボードの押下ごとのピクセル数を設定します。0は操作なし。
        /// </summary>
        public float KeyTranslationPixcel { get; set; }

        /// <summary>
        /// 操作用コントロールのスケールを取得または設定します。
        /// </summary>
        public float ControllerScale { get; set; }

        /// <summary>
        /// 操作用コントロールのテーマを取得または設定します。
        /// </summary>
        public SelectTheme ControllerTheme { get; set; }

        /// <summary>
        /// 操作用コントロールを表示するときに、変形コントロールを表示するかどうかを取得または設定します。
        /// </summary>
        public bool UseShearController { get; set; }

        /// <summary>
        /// IsForceSelectNear makes a press take the topmost hit even when a selected element lies
        /// under it; UseGuide turns on snapping to other elements' edges and origins while moving
        /// and scaling.
        /// </summary>
        public bool IsForceSelectNear { get; set; }
        public bool UseGuide { get; set; }

        /// <summary>
        /// With UseRotateController false the top-left handle scales instead of rotating;
        /// UseRectSelect allows the rubber band; MultiElementSameAspectRatioScale forces uniform
        /// scaling when several elements are selected.
        /// </summary>
        public bool UseRotateController { get; set; }
        public bool UseRectSelect { get; set; }
        public bool MultiElementSameAspectRatioScale { get; set; }

        /// <summary>
        /// 定数：マウス操作が有効と判断する移動距離。
        /// </summary>
        private const int CAN_MOVE_QUALITY = 3;

        /// <summary>
        /// 定数：操作用コントロールが判定する範囲（直径）。
        /// </summary>
        private const int CONTROLLER_HIT_EDGH = 16;

        /// <summary>
        /// Snap distance in client pixels; divided by the horizontal zoom to get the logical
        /// tolerance, so at zoom 2 an edge within 2 logical units snaps.
        /// </summary>
        private const double GUIDE_SNAP_LOOSENESS = 4;

        /// <summary>
        /// Defaults: Simple mode, box-based rather than local control, immediate selection events,
        /// rotate and shear handles and the rubber band on, guides and keyboard nudging off,
        /// handles drawn 1.4 times their base size.
        /// </summary>
        public CODrawToolSelect()
            : base()
        {
            this.SelectMode = SelectModeType.Simple;
            this.LocalCoordinateControl = false;
            this.LocalCoordinateControlOnlyRotate = false;
            this.IsMouseUpSelect = false;
            this.IsDragDropDrawItem = false;
            this.DragDropAction = null;
            this.IsForceSelectSelchange = false;
            this.IsDrawLocalCenterControl = true;
            this.IsMiddleButtonDragPan = false;
            this.clickedController = ControllerType.Rotate;
            this.KeyTranslationPixcel = 0;
            this.ControllerScale = 1.4f;
            this.ControllerTheme = SelectTheme.Monotone;
            this.UseShearController = true;
            this.IsForceSelectNear = false;
            this.UseGuide = false;
            this.UseRotateController = true;
            this.UseRectSelect = true;
            this.MultiElementSameAspectRatioScale = false;
        }

        public override void MouseDown(object sender, MouseEventArgs e)
        {
            base.MouseDown(sender, e);

            COGeneralCanvas canvas = sender as COGeneralCanvas;

            if (canvas == null)
            {
                return;
            }

            // The middle button never selects: it only starts a pan when enabled, then returns
            // before the selection logic.
            if (e.Button == MouseButtons.Middle)
            {
                if (this.IsMiddleButtonDragPan)
                {
                    this.middleButtonDown = true;
                    canvas.Cursor = Cursors.NoMove2D;
                }
                return;
            }

            bool isControllerClicked = false;

            if (canvas.HasTransformController)
            {
                // The press point becomes the first drag point, so a transform begins from zero
                // change; a handle hit then sets the mode and the press ends here.
                this.savedDragPoint = new CO2DVector(e.Location);
                isControllerClicked = this.checkControllerClickedAndSetMode(canvas);
            }

            if (isControllerClicked)
            {
                return;
            }

            // Hits come back in DrawElements order, so the last entry is the topmost element under
            // the cursor.
            List<CODrawElement> hitsDrawElements = this.getMouseDownHitDrawElements(canvas, e.Location);

            List<CODrawElement> drawElements = canvas.DrawElements;

            // Prefer the last hit that is already selected, so pressing on a stacked selection
            // drags it instead of picking an unselected element drawn above it. Example: hits [A
            // selected, B unselected] give A here, while clickElementForward is B.
            CODrawElement clickElementBackward = hitsDrawElements.FindLast((CODrawElement de) => { return de.IsSelected; });

            CODrawElement clickElementForward = hitsDrawElements.Count > 0 ? hitsDrawElements[hitsDrawElements.Count - 1] : null;

            // With no selected hit, or when IsForceSelectNear is set, fall back to the topmost
            // hit.
            if (clickElementBackward == null || this.IsForceSelectNear)
            {
                clickElementBackward = clickElementForward;
            }

            if (clickElementBackward != null)
            {
                this.dragDropElement = clickElementBackward;

                bool isCtrlKey = (Control.ModifierKeys & Keys.Control) == Keys.Control;

                bool isShiftKey = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;

                // Ctrl, or Shift when the canvas maps Shift to Ctrl, toggles the topmost hit
                // without touching other elements and skips the plain-click logic.
                if (canvas.IsCtrlAndShiftKeySelectElement)
                {
                    if (isCtrlKey || (isShiftKey && canvas.IsShiftKeyToCtrlKey))
                    {
                        clickElementBackward = clickElementForward;

                        clickElementBackward.Select(!clickElementBackward.IsSelected);
                        this.selchangedElements.Add(clickElementBackward);

                        goto L0;
                    }
                }

                // Shift selects the clicked element and then every selectable element between the
                // first and last selected ones in DrawElements order. Example: with indices 2 and
                // 7 selected, elements 3 to 6 are selected too, each added to the change list.
                if (canvas.IsCtrlAndShiftKeySelectElement && isShiftKey)
                {
                    clickElementBackward = clickElementForward;

                    if (!clickElementBackward.IsSelected)
                    {
                        clickElementBackward.Select(true);
                        this.selchangedElements.Add(clickElementBackward);
                    }

                    int firstIndex = drawElements.FindIndex((CODrawElement element) => { return element.IsSelected; });

                    int lastIndex = drawElements.FindLastIndex((CODrawElement element) => { return element.IsSelected; });

                    if (firstIndex >= 0 && firstIndex <= lastIndex && lastIndex < drawElements.Count())
                    {
                        for (int i = firstIndex; i <= lastIndex; i++)
                        {
                            CODrawElement element = drawElements[i];
                            if (element.IsSelectable)
                            {
                                if (this.IsForceSelectSelchange || !element.IsSelected)
                                {
                                    element.Select(true);
                                    this.selchangedElements.Add(element);
                                }
                            }
                        }
                    }
                }
                else if (this.IsForceSelectSelchange || !clickElementBackward.IsSelected)
                {
                    drawElements.ForEach((CODrawElement de) =>
                    {
                        if (de.IsSelected)
                        {
                            de.Select(false);
                            this.selchangedElements.Add(de);
                        }
                    });

                    clickElementBackward.Select(true);
                    this.selchangedElements.Add(clickElementBackward);
                }
            }
            else
            {
                // Pressing empty space clears the selection and forgets any drag-drop element.
                foreach (CODrawElement element in drawElements)
                {
                    if (element.IsSelected)
                    {
                        element.Select(false);
                        this.selchangedElements.Add(element);
                    }
                }
                this.dragDropElement = null;
            }
        // Selection events fire here unless IsMouseUpSelect defers them; the list is kept either
        // way until release.
        L0:
            if (!this.IsMouseUpSelect && selchangedElements.Count > 0)
            {
                canvas.ThrowSelchangeElementsEvent(canvas, new CODrawElementsEventArgs(this.selchangedElements));
            }

            canvas.Invalidate();
            // A left press on an element that ended up selected starts Move with the drag point
            // reset to the press; if Ctrl just deselected it the press stays Simple. Every other
            // press, including a non-left press on an element, starts Rect when UseRectSelect is
            // on.
            if (clickElementBackward != null && e.Button == MouseButtons.Left)
            {
                if (clickElementBackward.IsSelected)
                {
                    this.SelectMode = SelectModeType.Move;
                    this.savedDragPoint = new CO2DVector(e.Location);
                }
                else
                {
                    this.SelectMode = SelectModeType.Simple;
                }
            }
            else
            {
                if (UseRectSelect)
                {
                    this.SelectMode = SelectModeType.Rect;
                }
            }
        }

        /// <summary>
        /// Maps each element's region to client pixels with the world matrix and keeps the
        /// selectable ones containing the point, in DrawElements order.
        /// </summary>
        protected virtual List<CODrawElement> getMouseDownHitDrawElements(COGeneralCanvas canvas, PointF mousePt)
        {
            List<CODrawElement> hitsDrawElements = new List<CODrawElement>();

            Matrix worldMatrix = canvas.GetWorldMatrix();

            canvas.DrawElements.ForEach((CODrawElement de) =>
            {
                Region vectorRegion = de.GetRegion();
                vectorRegion.Transform(worldMatrix);
                if (de.IsSelectable && vectorRegion.IsVisible(mousePt))
                {
                    hitsDrawElements.Add(de);
                }
            });

            return hitsDrawElements;
        }

        /// <summary>
        /// Tests the current cursor from Control.MousePosition rather than an event point, so
        /// drawController can use the same test for hover highlighting. The hit area is a circle 16
        /// pixels across on the handle point; for the centre handle of a single element it is
        /// centred on the element's origin. Other handles move the circle by half its diameter
        /// along GetNormal of the vector from the box centre to the handle, unless the handle
        /// coincides with the centre.
        /// </summary>
        protected virtual bool isMouseHitController(COGeneralCanvas canvas, CO2DVector[] pts, CODrawElement element, ControllerType controllerType)
        {
            CO2DVector centerPoint = pts[(int)controllerType];

            if (element != null && controllerType == ControllerType.Center)
            {
                Matrix matrix = canvas.GetWorldMatrix();
                matrix.Multiply(element.Matrix);
                centerPoint = matrix * new CO2DVector();
            }

            RectangleF controllerRectangle = new RectangleF((float)centerPoint.X - CONTROLLER_HIT_EDGH / 2, (float)centerPoint.Y - CONTROLLER_HIT_EDGH / 2, CONTROLLER_HIT_EDGH, CONTROLLER_HIT_EDGH);

            CO2DVector downRotateCenterVec = centerPoint - pts[4];

            if (controllerType != ControllerType.Center)
            {
                if (!COMathUtils.NearlyEqual(downRotateCenterVec.X, 0, double.Epsilon) || !COMathUtils.NearlyEqual(downRotateCenterVec.Y, 0, double.Epsilon))
                {
                    CO2DVector offset = downRotateCenterVec.GetNormal() * (CONTROLLER_HIT_EDGH / 2);
                    controllerRectangle.Offset((float)offset.X, (float)offset.Y);
                }
            }

            using GraphicsPath gpath = new GraphicsPath();

            gpath.AddEllipse(controllerRectangle);

            using Region controllerRegion = new Region(gpath);

            Point mousePt = canvas.PointToClient(Control.MousePosition);

            return controllerRegion.IsVisible(mousePt);
        }

        /// <summary>
        /// Tests the handles of the selection, one element or the union box of several, and on a
        /// hit records clickedController and sets the mode. Each test requires Simple mode and
        /// every hit leaves Simple, so later handles are skipped and the lowest ControllerType
        /// index wins where hit circles overlap.
        /// </summary>
        protected virtual bool checkControllerClickedAndSetMode(COGeneralCanvas canvas)
        {
            bool isControllerClicked = false;

            this.elementControllerProcess(canvas, (COGeneralCanvas canvasLocal, CO2DVector[] pt, CODrawElement element) =>
            {
                if (pt.Length < (int)ControllerType.AllCount)
                {
                    return;
                }

                for (int i = 0; i < (int)ControllerType.AllCount; i++)
                {
                    if (!this.IsDrawLocalCenterControl && i == (int)ControllerType.Center)
                    {
                        continue;
                    }

                    if (this.SelectMode == SelectModeType.Simple)
                    {
                        if (this.isMouseHitController(canvas, pt, element, (ControllerType)i))
                        {
                            isControllerClicked = true;

                            this.clickedController = (ControllerType)i;

                            switch ((ControllerType)i)
                            {
                                case ControllerType.Rotate:
                                    // Disabled rotate and shear handles act as scale handles,
                                    // matching how drawController draws them.
                                    this.SelectMode = this.UseRotateController ? SelectModeType.Rotate : SelectModeType.Scale;
                                    break;
                                case ControllerType.BottomRightScale:
                                    this.SelectMode = SelectModeType.Scale;
                                    break;
                                case ControllerType.BottomLeftScale:
                                    this.SelectMode = SelectModeType.Scale;
                                    break;
                                case ControllerType.TopRightScale:
                                    this.SelectMode = SelectModeType.Scale;
                                    break;
                                case ControllerType.HorizontalScale:
                                    this.SelectMode = SelectModeType.Scale;
                                    break;
                                case ControllerType.VerticalScale:
                                    this.SelectMode = SelectModeType.Scale;
                                    break;
                                case ControllerType.HorizontalShear:
                                case ControllerType.VerticalShear:
                                    this.SelectMode = this.UseShearController ? SelectModeType.Shear : SelectModeType.Scale;
                                    break;
                                case ControllerType.Center:
                                    this.SelectMode = this.IsDrawLocalCenterControl ? SelectModeType.Anchor : SelectModeType.Move;
                                    break;
                            }
                        }
                    }
                }
            });

            return isControllerClicked;
        }

        /// <summary>
        /// In Simple mode this tracks hover. During a left-button drag in other modes it stores the
        /// cursor in savedDragPoint and repaints, leaving the transform itself to ToolDraw and
        /// MouseUp; Rect is the exception and updates the selection here.
        /// </summary>
        public override void MouseMove(object sender, MouseEventArgs e)
        {
            COGeneralCanvas canvas = sender as COGeneralCanvas;

            if (canvas == null)
            {
                return;
            }

            // Pan by the cursor delta since the previous event. AutoScrollPosition reads back
            // negative offsets but is set with positive ones, hence the negations. The event
            // replaces the saved press so the next delta is incremental. Example: offset read as
            // (0,-100) and the cursor 20 pixels higher give p.Y -20 and a new offset of 120.
            if (this.IsMiddleButtonDragPan && this.middleButtonDown && base.savedMouseDownEventArgs != null)
            {
                Point p = new Point(e.X - base.savedMouseDownEventArgs.X, e.Y - base.savedMouseDownEventArgs.Y);
                canvas.AutoScrollPosition = new Point(-canvas.AutoScrollPosition.X - p.X, -canvas.AutoScrollPosition.Y - p.Y);
                base.savedMouseDownEventArgs = e;
            }

            // モードが「通常選択」の時
            if (this.SelectMode == SelectModeType.Simple)
            {
                Matrix worldMatrix = canvas.GetWorldMatrix();

                List<CODrawElement> elements = new List<CODrawElement>();

                canvas.DrawElements.ForEach((CODrawElement de) =>
                {
                    Region vectorRegion = de.GetRegion();
                    vectorRegion.Transform(worldMatrix);
                    if (de.IsSelectable && vectorRegion.IsVisible(e.Location))
                    {
                        elements.Add(de);
                    }
                });

                bool isThrowIntoHandlerNecessary = false;

                // Raise the mouse-over event only when the hit list differs in length or at any
                // position from the previous one, then keep a copy.
                if (elements.Count != this.mouseOverElements.Count)
                {
                    isThrowIntoHandlerNecessary = true;
                }
                else
                {
                    foreach (var v in elements.Select((CODrawElement de, int i) => new { de, i }))
                    {
                        if (v.de != this.mouseOverElements[v.i])
                        {
                            isThrowIntoHandlerNecessary = true;
                            break;
                        }
                    }
                }

                if (isThrowIntoHandlerNecessary)
                {
                    canvas.ThrowMouseOverElementsEvent(canvas, new CODrawElementsEventArgs(elements));
                    this.mouseOverElements.Clear();
                    elements.ForEach((CODrawElement de) => { this.mouseOverElements.Add(de); });
                }

                // Repaint on every hover move so drawController can re-highlight the handle under
                // the cursor.
                canvas.Invalidate();
            }
            else if (base.savedMouseDownEventArgs != null && base.savedMouseDownEventArgs.Button == MouseButtons.Left)
            {
                CO2DVector currPt = new CO2DVector(e.Location);

                if (this.SelectMode == SelectModeType.Rect)
                {
                    this.mouseMoveModeRect(canvas, currPt);
                }
                else if (this.SelectMode == SelectModeType.Move)
                {
                    bool doRepaint = true;

                    if (this.IsDragDropDrawItem)
                    {
                        // The drag-drop begins once GetDistance2 between press and cursor exceeds
                        // 64. Before that, and after it has started, the drag point is left alone
                        // and nothing repaints.
                        if (this.savedDragPoint.GetDistance2(currPt) > 64 && this.dragDropElement != null)
                        {
                            if (this.DragDropAction == null)
                            {
                                canvas.DoDragDrop(this.dragDropElement, DragDropEffects.All);
                            }
                            else
                            {
                                this.DragDropAction(this.dragDropElement);
                            }

                            this.dragDropElement = null;
                        }
                        else
                        {
                            doRepaint = false;
                        }
                    }

                    if (doRepaint)
                    {
                        this.savedDragPoint = currPt;
                        canvas.Invalidate();
                    }
                }
                else if (this.SelectMode == SelectModeType.Rotate)
                {
                    // Rotate and Anchor repaint only when the cursor actually moved, since
                    // ToolDraw recomputes everything from savedDragPoint.
                    if (!this.savedDragPoint.Equals(currPt))
                    {
                        this.savedDragPoint = currPt;
                        canvas.Invalidate();
                    }
                }
                else if (this.SelectMode == SelectModeType.Scale)
                {
                    if (!this.savedDragPoint.Equals(currPt))
                    {
                        // These scale calls discard their matrix; the only fields they write are
                        // guideHorz and guideVert, when UseGuide is set.
                        getModeScaleMouseVolume(canvas, out _, false);
                        this.savedDragPoint = currPt;
                        getModeScaleMouseVolume(canvas, out _, true);
                        canvas.Invalidate();
                    }
                }
                else if (this.SelectMode == SelectModeType.Shear)
                {
                    if (!this.savedDragPoint.Equals(currPt))
                    {
                        getModeShearMouseVolume(canvas, out _, false);
                        getModeShearMouseVolume(canvas, out _, true);
                        this.savedDragPoint = currPt;
                        getModeShearMouseVolume(canvas, out _, true);
                        canvas.Invalidate();
                    }
                }
                else if (this.SelectMode == SelectModeType.Anchor)
                {
                    if (!this.savedDragPoint.Equals(currPt))
                    {
                        this.savedDragPoint = currPt;
                        canvas.Invalidate();
                    }
                }
            }
        }
        /// <summary>
        /// Selects every selectable element whose client-space region touches the rubber band and
        /// deselects all others, so the selection follows the current rectangle; any overlap
        /// counts, not full containment. The changes go to a local list that hides the field, so
        /// they are reported at once on each move and never deferred by IsMouseUpSelect.
        /// </summary>
        protected virtual void mouseMoveModeRect(COGeneralCanvas canvas, CO2DVector mouseLocation)
        {
            this.dragRect = this.getDraggingRectangle(canvas, mouseLocation);

            List<CODrawElement> elements = canvas.DrawElements;

            Matrix worldMatrix = canvas.GetWorldMatrix();

            List<CODrawElement> selchangedElements = new List<CODrawElement>();

            Graphics tempGrfx = canvas.CreateGraphics();

            elements.ForEach((CODrawElement de) =>
            {
                Region vectorRegion = de.GetRegion();
                vectorRegion.Transform(worldMatrix);
                RectangleF vectorBounds = vectorRegion.GetBounds(tempGrfx);

                // The bounds test rejects distant elements before the region test.
                if (de.IsSelectable && vectorBounds.IntersectsWith(this.dragRect) && vectorRegion.IsVisible(this.dragRect))
                {
                    if (!de.IsSelected)
                    {
                        de.Select(true);
                        selchangedElements.Add(de);
                    }
                }
                else
                {
                    if (de.IsSelected)
                    {
                        de.Select(false);
                        selchangedElements.Add(de);
                    }
                }
            });

            tempGrfx.Dispose();

            if (selchangedElements.Count > 0)
            {
                canvas.ThrowSelchangeElementsEvent(canvas, new CODrawElementsEventArgs(selchangedElements));
            }

            canvas.Invalidate();
        }

        /// <summary>
        /// Ends the gesture: each transform mode rebuilds its matrix once more, multiplies it into
        /// every selected movable element that is transformable, and reports all selected movable
        /// ones. The mode is reset to Simple and the guides cleared before the transform event is
        /// raised, and the base handler runs last.
        /// </summary>
        public override void MouseUp(object sender, MouseEventArgs e)
        {
            COGeneralCanvas canvas = sender as COGeneralCanvas;

            if (canvas == null)
            {
                return;
            }
            // Pan state is cleared on any release while panning is enabled, whichever button went
            // up.
            if (IsMiddleButtonDragPan)
            {
                canvas.Cursor = Cursors.Default;
                this.middleButtonDown = false;
            }

            CODrawElementsTransformEventArgs elementTransformArgs = null;

            if (this.SelectMode == SelectModeType.Rect)
            {
                if (!this.dragRect.Size.IsEmpty)
                {
                    this.dragRect = new Rectangle();
                }

                if (this.IsMouseUpSelect && selchangedElements.Count > 0)
                {
                    canvas.ThrowSelchangeElementsEvent(canvas, new CODrawElementsEventArgs(this.selchangedElements));
                }

                this.selchangedElements.Clear();
            }
            else if (this.SelectMode == SelectModeType.Move || this.SelectMode == SelectModeType.Anchor)
            {
                if (this.IsMouseUpSelect && selchangedElements.Count > 0)
                {
                    canvas.ThrowSelchangeElementsEvent(canvas, new CODrawElementsEventArgs(this.selchangedElements));
                }

                // Passing true lets Shift constrain the final offset as in the preview; under 3
                // pixels of travel the offset is zero.
                Point pt = this.getModeMoveMouseVolume(canvas, true);

                if (pt.X != 0 || pt.Y != 0)
                {
                    Matrix matrix = new Matrix();
                    matrix.Translate(pt.X, pt.Y);

                    List<CODrawElement> elements = new List<CODrawElement>();

                    canvas.DrawElements.ForEach((CODrawElement de) =>
                    {
                        if (de.IsMovable && de.IsSelected)
                        {
                            elements.Add(de);
                            if (de.IsTransformable)
                            {
                                canvas.TransformLeftMultiply(de, matrix, false);
                            }
                        }
                    });

                    // The event lists every selected movable element, including ones left
                    // untouched because IsTransformable is false.
                    elementTransformArgs = new CODrawElementsTransformEventArgs(elements, matrix, new CO2DVector(), 0, new CO2DVector(1, 1), new CO2DVector(), this.SelectMode, this.clickedController);
                }
                else
                {

                    // A click without a drag: the press preferred an already selected element, so
                    // on release the topmost element under the cursor becomes the only selection,
                    // unless it is already selected or its state changed earlier in this press.
                    CODrawElement element = canvas.DrawElements.FindLast((CODrawElement de) =>
                   {
                       Region vectorRegion = de.GetRegion();
                       vectorRegion.Transform(canvas.GetWorldMatrix());
                       return de.IsSelectable && vectorRegion.IsVisible(e.Location);
                   });

                    if (element != null && !element.IsSelected)
                    {
                        if (!this.selchangedElements.Contains(element))
                        {
                            List<CODrawElement> selchangedElements = new List<CODrawElement>();
                            foreach (CODrawElement element2 in canvas.DrawElements)
                            {
                                if (element2.IsSelected)
                                {
                                    element2.Select(false);
                                    selchangedElements.Add(element2);
                                }
                            }
                            element.Select(true);
                            selchangedElements.Add(element);

                            canvas.ThrowSelchangeElementsEvent(canvas, new CODrawElementsEventArgs(selchangedElements));
                        }
                    }
                }
                this.selchangedElements.Clear();
                canvas.Invalidate();

                this.savedDragPoint = new CO2DVector();
            }
            else if (this.SelectMode == SelectModeType.Rotate)
            {
                // The degree value, after any Shift snap, is reported with the matrix.
                double rotateDegree = 0;

                Matrix rmatrix = this.getModeRotateMouseVolume(canvas, out rotateDegree, true);

                List<CODrawElement> elements = new List<CODrawElement>();

                canvas.DrawElements.ForEach((CODrawElement de) =>
                {
                    if (de.IsMovable && de.IsSelected)
                    {
                        elements.Add(de);
                        if (de.IsTransformable)
                        {
                            canvas.TransformLeftMultiply(de, rmatrix, false);
                        }
                    }
                });

                elementTransformArgs = new CODrawElementsTransformEventArgs(elements, rmatrix, new CO2DVector(), rotateDegree, new CO2DVector(1, 1), new CO2DVector(), this.SelectMode, this.clickedController);

                canvas.Invalidate();

                this.savedDragPoint = new CO2DVector();
            }
            else if (this.SelectMode == SelectModeType.Scale)
            {
                CO2DVector scale;

                Matrix ssmatrix = this.getModeScaleMouseVolume(canvas, out scale, true);

                List<CODrawElement> elements = new List<CODrawElement>();

                canvas.DrawElements.ForEach((CODrawElement de) =>
                {
                    if (de.IsMovable && de.IsSelected)
                    {
                        elements.Add(de);
                        if (de.IsTransformable)
                        {
                            canvas.TransformLeftMultiply(de, ssmatrix, false);
                        }
                    }
                });

                elementTransformArgs = new CODrawElementsTransformEventArgs(elements, ssmatrix, new CO2DVector(), 0, scale, new CO2DVector(), this.SelectMode, this.clickedController);

                canvas.Invalidate();

                this.savedDragPoint = new CO2DVector();
            }
            else if (this.SelectMode == SelectModeType.Shear)
            {
                CO2DVector shear;

                Matrix shmatrix = getModeShearMouseVolume(canvas, out shear, true);

                List<CODrawElement> elements = new List<CODrawElement>();

                canvas.DrawElements.ForEach((CODrawElement de) =>
                {
                    if (de.IsMovable && de.IsSelected)
                    {
                        elements.Add(de);
                        if (de.IsTransformable)
                        {
                            canvas.TransformLeftMultiply(de, shmatrix, false);
                        }
                    }
                });

                // The shear factors fill the event's shear slot while scale stays (1,1).
                elementTransformArgs = new CODrawElementsTransformEventArgs(elements, shmatrix, new CO2DVector(), 0, new CO2DVector(1, 1), shear, this.SelectMode, this.clickedController);

                canvas.Invalidate();

                this.savedDragPoint = new CO2DVector();
            }
            else if (this.SelectMode == SelectModeType.Simple)
            {
                // A press that stayed Simple still flushes the deferred selection changes.
                if (this.IsMouseUpSelect && selchangedElements.Count > 0)
                {
                    canvas.ThrowSelchangeElementsEvent(canvas, new CODrawElementsEventArgs(this.selchangedElements));
                }

                this.selchangedElements.Clear();
            }

            // Reset before raising the event, so handlers see the tool idle with no guides; the
            // args already carry the mode and handle of the finished gesture.
            this.SelectMode = SelectModeType.Simple;
            this.guideVert = this.guideHorz = null;

            if (elementTransformArgs != null)
            {
                canvas.ThrowElementTransformedEvent(this, elementTransformArgs);
            }

            base.MouseUp(sender, e);
        }

        /// <summary>
        /// Arrow keys nudge the selection by KeyTranslationPixcel client pixels; a step of zero
        /// disables it. KeyData must equal the bare arrow key, so arrows with modifiers are
        /// ignored.
        /// </summary>
        public override void PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            COGeneralCanvas canvas = sender as COGeneralCanvas;

            if (canvas == null)
            {
                return;
            }

            if (Math.Abs(this.KeyTranslationPixcel - 0) < float.Epsilon)
            {
                return;
            }

            CO2DVector tsVec = new CO2DVector();

            if (e.KeyData == Keys.Left)
            {
                tsVec.X = -this.KeyTranslationPixcel;
            }
            else if (e.KeyData == Keys.Right)
            {
                tsVec.X = this.KeyTranslationPixcel;
            }
            else if (e.KeyData == Keys.Up)
            {
                tsVec.Y = -this.KeyTranslationPixcel;
            }
            else if (e.KeyData == Keys.Down)
            {
                tsVec.Y = this.KeyTranslationPixcel;
            }
            else
            {
                return;
            }

            // Convert client pixels to logical units. Example: a step of 4 at zoom 2 moves 2
            // units.
            tsVec.X /= canvas.ZoomFactor.X;
            tsVec.Y /= canvas.ZoomFactor.Y;

            Matrix matrix = new Matrix();
            matrix.Translate((float)tsVec.X, (float)tsVec.Y);

            // Skip a step that became negligible after the zoom division.
            if (Math.Abs(tsVec.X - 0) < float.Epsilon && Math.Abs(tsVec.Y - 0) < float.Epsilon)
            {
                return;
            }

            List<CODrawElement> elements = new List<CODrawElement>();

            canvas.DrawElements.ForEach((CODrawElement de) =>
            {
                if (de.IsMovable && de.IsSelected)
                {
                    elements.Add(de);
                    if (de.IsTransformable)
                    {
                        canvas.TransformLeftMultiply(de, matrix, false);
                    }
                }
            });

            // No event or repaint when no selected element is movable.
            if (elements.Count > 0)
            {
                canvas.ThrowElementTransformedEvent(this, new CODrawElementsTransformEventArgs(elements, matrix, tsVec, 0, new CO2DVector(1, 1), new CO2DVector(), this.SelectMode, this.clickedController));
                canvas.Invalidate();
            }
        }

        /// <summary>
        /// Paints the gesture preview over the canvas: the rubber band, or each selected movable
        /// element through TransformingPaint with the matrix its mode would commit, then snap
        /// guides and finally the handles.
        /// </summary>
        public override void ToolDraw(object sender, PaintEventArgs e)
        {
            COGeneralCanvas canvas = sender as COGeneralCanvas;

            if (canvas == null)
            {
                return;
            }

            Graphics grfx = e.Graphics;

            List<CODrawElement> elements = canvas.DrawElements;

            if (this.SelectMode == SelectModeType.Rect)
            {
                Pen pen = new Pen(canvas.SelectFrameColor);
                Brush brush = new SolidBrush(canvas.SelectFrameFillColor);
                // dragRect is in client pixels, so the Graphics transform is reset while drawing
                // it. Shrinking it by one pixel keeps the outline, which DrawRectangle draws one
                // pixel wider and taller, inside the band.
                Rectangle rectangle = this.dragRect;
                rectangle.Width -= 1;
                rectangle.Height -= 1;

                Matrix savedMatrix = grfx.Transform;
                grfx.Transform = new Matrix();

                grfx.DrawRectangle(pen, rectangle);
                grfx.FillRectangle(brush, rectangle);

                grfx.Transform = savedMatrix;
            }
            else if (this.SelectMode == SelectModeType.Move)
            {
                // The move preview uses the same Shift-aware offset as MouseUp, and with UseGuide
                // that call also refreshes the guides.
                Point pt = this.getModeMoveMouseVolume(canvas, true);
                Matrix matrix = new Matrix();
                matrix.Translate(pt.X, pt.Y);

                elements.ForEach((CODrawElement de) =>
                {
                    if (de.IsMovable && de.IsSelected)
                    {
                        de.TransformingPaint(grfx, matrix);
                    }
                });
            }
            else if (this.SelectMode == SelectModeType.Rotate)
            {
                Matrix rmatrix = this.getModeRotateMouseVolume(canvas, out _, true);

                elements.ForEach((CODrawElement de) =>
                {
                    if (de.IsMovable && de.IsSelected)
                    {
                        de.TransformingPaint(grfx, rmatrix);
                    }
                });
            }
            else if (this.SelectMode == SelectModeType.Scale)
            {
                Matrix ssmatrix = this.getModeScaleMouseVolume(canvas, out _, true);

                elements.ForEach((CODrawElement de) =>
                {
                    if (de.IsMovable && de.IsSelected)
                    {
                        de.TransformingPaint(grfx, ssmatrix);
                    }
                });
            }
            else if (this.SelectMode == SelectModeType.Shear)
            {
                Matrix shdmatrix = this.getModeShearMouseVolume(canvas, out _, true);

                elements.ForEach((CODrawElement de) =>
                {
                    if (de.IsMovable && de.IsSelected)
                    {
                        de.TransformingPaint(grfx, shdmatrix);
                    }
                });
            }

            // Guides are drawn only for move and scale, the two builders that set them, in client
            // space: guideVert maps as a y value spanning the width, guideHorz as an x value
            // spanning the height. A solid white line goes under the dashed one.
            if (this.SelectMode == SelectModeType.Move || this.SelectMode == SelectModeType.Scale)
            {
                if (this.UseGuide)
                {
                    Matrix savedMatrix = grfx.Transform;
                    grfx.Transform = new Matrix();

                    Pen penDash = new Pen(Color.CadetBlue);
                    penDash.DashStyle = DashStyle.Dash;
                    Pen penWhite = new Pen(Color.White);

                    if (this.guideVert != null)
                    {
                        double vy = (canvas.GetWorldMatrix() * new CO2DVector(0, (double)guideVert)).Y;
                        PointF[] pts = new PointF[] { new PointF(0, (float)vy), new PointF(canvas.Size.Width, (float)vy) };
                        grfx.DrawLines(penWhite, pts);
                        grfx.DrawLines(penDash, pts);
                    }
                    if (this.guideHorz != null)
                    {
                        double hx = (canvas.GetWorldMatrix() * new CO2DVector((double)guideHorz, 0)).X;
                        PointF[] pts = new PointF[] { new PointF((float)hx, 0), new PointF((float)hx, canvas.Size.Height) };
                        grfx.DrawLines(penWhite, pts);
                        grfx.DrawLines(penDash, pts);
                    }
                    grfx.Transform = savedMatrix;
                }
            }

            if (canvas.HasTransformController)
            {
                this.drawController(canvas, grfx);
            }
        }

        /// <summary>
        /// Draws the frame and handles of the selection in client space. The colour tables are
        /// rebuilt on each call, so the edits below never persist: disabled rotate and shear
        /// handles take the top-right scale colour, and handles under the cursor get alpha 128.
        /// </summary>
        protected virtual void drawController(COGeneralCanvas canvas, Graphics grfx)
        {
            this.elementControllerProcess(canvas, (COGeneralCanvas canvasLocal, CO2DVector[] pt, CODrawElement element) =>
            {
                if (pt.Length < (int)ControllerType.AllCount)
                {
                    return;
                }

                Matrix savedMatrix = grfx.Transform;

                // Rows are indexed by SelectTheme, columns by ControllerType. frontColors holds the
                // foreground and backColors the outline or fill behind it.
                Color[,] frontColors = new Color[,] {{Color.Black,Color.Black,Color.Black,Color.Black,Color.Pink,Color.Black,Color.Black,Color.Black,Color.Black},
                                                {Color.Orange, Color.LightGreen, Color.SkyBlue, Color.LightGreen, Color.LightPink, Color.SkyBlue, Color.SkyBlue, Color.SkyBlue, Color.SkyBlue},
                                                {Color.FromArgb(205,168,87), Color.FromArgb(72,106,0), Color.FromArgb(67,119,162), Color.FromArgb(72,106,0), Color.FromArgb(125,0,0), Color.FromArgb(67,119,162), Color.FromArgb(67,119,162), Color.FromArgb(67,119,162), Color.FromArgb(67,119,162)}};
                Color[,] backColors = new Color[,] {{Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White},
                                                {Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White},
                                                {Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White,Color.White}};

                for (int i = 0; i < (int)ControllerType.AllCount; i++)
                {
                    if (!UseRotateController && i == (int)ControllerType.Rotate)
                    {
                        frontColors[(int)this.ControllerTheme, i] = frontColors[(int)this.ControllerTheme, (int)ControllerType.TopRightScale];
                    }

                    if (!UseShearController)
                    {
                        if (i == (int)ControllerType.HorizontalShear || i == (int)ControllerType.VerticalShear)
                        {
                            frontColors[(int)this.ControllerTheme, i] = frontColors[(int)this.ControllerTheme, (int)ControllerType.TopRightScale];
                        }
                    }
                }

                // Hover highlight only while idle, matching when handles can be grabbed.
                for (int i = 0; i < (int)ControllerType.AllCount; i++)
                {
                    if (this.SelectMode == SelectModeType.Simple)
                    {
                        if (this.isMouseHitController(canvas, pt, element, (ControllerType)i))
                        {
                            frontColors[(int)this.ControllerTheme, i] = Color.FromArgb(128, frontColors[(int)this.ControllerTheme, i]);
                            backColors[(int)this.ControllerTheme, i] = Color.FromArgb(128, backColors[(int)this.ControllerTheme, i]);
                        }
                    }
                }

                grfx.Transform = new Matrix();

                Pen framePen = new Pen(canvas.SelectedItemFrameColor);

                // Frame through points 0, 2, 8 and 6, the corners in order around the box, so it
                // follows a rotated or sheared element.
                grfx.DrawPolygon(framePen, new PointF[] { (PointF)pt[0], (PointF)pt[2], (PointF)pt[8], (PointF)pt[6] });

                if (this.UseRotateController)
                {
                    int i = (int)ControllerType.Rotate;

                    Pen pen = new Pen(frontColors[(int)this.ControllerTheme, i]);
                    Brush brush = new SolidBrush(frontColors[(int)this.ControllerTheme, i]);
                    Pen pen2 = new Pen(backColors[(int)this.ControllerTheme, i]);
                    Brush brush2 = new SolidBrush(backColors[(int)this.ControllerTheme, i]);

                    // The rotate icon is laid out around the handle as for a top-left corner. The
                    // transforms scale it by ControllerScale about the handle and turn it by the
                    // angle from (1,1) to the handle-to-centre vector.
                    PointF point = (PointF)pt[i];
                    RectangleF rectangle = new RectangleF(point.X - 4, point.Y - 4, 10, 10);
                    float rotateAngle = getAngleFrom(new CO2DVector(1, 1), pt[4] - pt[i], false);
                    grfx.TranslateTransform((float)pt[i].X, (float)pt[i].Y);
                    grfx.ScaleTransform(this.ControllerScale, this.ControllerScale);
                    grfx.RotateTransform(rotateAngle);
                    grfx.TranslateTransform((float)-pt[i].X, (float)-pt[i].Y);

                    if (this.ControllerTheme == SelectTheme.Monotone)
                    {
                        // Monotone draws a quarter arc with two triangular heads, first in the
                        // back colour with wider strokes, then in the front colour.
                        PointF[] l1 = new PointF[] { PointF.Add(point, new Size(-4, 5)), PointF.Add(point, new Size(-7, 1)), PointF.Add(point, new Size(-1, 1)) };
                        PointF[] l2 = new PointF[] { PointF.Add(point, new Size(5, -4)), PointF.Add(point, new Size(1, -7)), PointF.Add(point, new Size(1, -1)) };
                        pen2.Width = 2;
                        grfx.DrawArc(pen2, rectangle, 180, 90);
                        pen2.Width = 1.5F;
                        grfx.DrawPolygon(pen2, l1);
                        grfx.DrawPolygon(pen2, l2);
                        grfx.DrawArc(pen, rectangle, 180, 90);
                        grfx.FillPolygon(brush, l1);
                        grfx.FillPolygon(brush, l2);
                    }
                    else if (this.ControllerTheme == SelectTheme.Flat || this.ControllerTheme == SelectTheme.Flat2)
                    {
                        // Flat themes join the two arrow heads with two Bézier curves into one
                        // path, fill it with the back colour and outline it in the front colour.
                        PointF[] l1 = new PointF[] { PointF.Add(point, new Size(-5, 0)), PointF.Add(point, new Size(-4, -1)), PointF.Add(point, new Size(-4, 4)), PointF.Add(point, new Size(-8, 4)), PointF.Add(point, new Size(-7, 3)) };
                        PointF[] l2 = new PointF[] { PointF.Add(point, new Size(3, -7)), PointF.Add(point, new Size(4, -8)), PointF.Add(point, new Size(4, -4)), PointF.Add(point, new Size(0, -4)), PointF.Add(point, new Size(1, -5)) };
                        PointF[] lb1 = new PointF[] { l1[4], PointF.Add(point, new Size(-12, -7)), PointF.Add(point, new Size(-7, -12)), l2[0] };
                        PointF[] lb2 = new PointF[] { l2[4], PointF.Add(point, new Size(-5, -10)), PointF.Add(point, new Size(-10, -5)), l1[0] };
                        GraphicsPath gpath = new GraphicsPath();
                        gpath.StartFigure();
                        gpath.AddLines(l1);
                        gpath.AddBeziers(lb1);
                        gpath.AddLines(l2);
                        gpath.AddBeziers(lb2);
                        gpath.CloseAllFigures();
                        grfx.FillPath(brush2, gpath);
                        pen.Width = 1.2F;
                        grfx.DrawLines(pen, l1);
                        grfx.DrawLines(pen, l2);
                        grfx.DrawBeziers(pen, lb1);
                        grfx.DrawBeziers(pen, lb2);
                    }
                }
                else
                {
                    this.drawScalingController(grfx, ControllerType.Rotate, pt, frontColors, backColors);
                }

                this.drawScalingController(grfx, ControllerType.BottomRightScale, pt, frontColors, backColors);
                this.drawScalingController(grfx, ControllerType.TopRightScale, pt, frontColors, backColors);
                this.drawScalingController(grfx, ControllerType.BottomLeftScale, pt, frontColors, backColors);
                this.drawScalingController(grfx, ControllerType.HorizontalScale, pt, frontColors, backColors);
                this.drawScalingController(grfx, ControllerType.VerticalScale, pt, frontColors, backColors);
                if (UseShearController)
                {
                    this.drawShearingController(grfx, ControllerType.HorizontalShear, pt, frontColors, backColors);
                    this.drawShearingController(grfx, ControllerType.VerticalShear, pt, frontColors, backColors);
                }
                else
                {
                    this.drawScalingController(grfx, ControllerType.HorizontalShear, pt, frontColors, backColors);
                    this.drawScalingController(grfx, ControllerType.VerticalShear, pt, frontColors, backColors);
                }

                // Centre marker: a single element's origin in client space, shifted during an
                // Anchor drag by the cursor's travel since the press so it follows the cursor; for
                // several elements it sits at the box centre.
                if (this.IsDrawLocalCenterControl)
                {
                    int i = (int)ControllerType.Center;
                    {

                        grfx.Transform = new Matrix();

                        Pen pen = new Pen(frontColors[(int)this.ControllerTheme, i]);
                        Pen pen2 = new Pen(backColors[(int)this.ControllerTheme, i]);
                        Brush brush2 = new SolidBrush(backColors[(int)this.ControllerTheme, i]);

                        CO2DVector centerControllerPosition = new CO2DVector();

                        if (element != null)
                        {
                            Matrix elementMatrix = canvas.GetWorldMatrix();
                            elementMatrix.Multiply(element.Matrix);
                            centerControllerPosition = elementMatrix * new CO2DVector();

                            if (this.SelectMode == SelectModeType.Anchor)
                            {
                                centerControllerPosition += this.savedDragPoint - new CO2DVector(this.savedMouseDownEventArgs.X, this.savedMouseDownEventArgs.Y);
                            }
                        }
                        else
                        {
                            centerControllerPosition = pt[i];
                        }

                        if (this.ControllerTheme == SelectTheme.Monotone)
                        {
                            // Crosshair and ring are drawn twice, larger in the back colour and
                            // then smaller in the front colour, so the front strokes sit on a
                            // back-colour outline.
                            grfx.DrawRectangles(pen2, new RectangleF[] { new RectangleF((float)(centerControllerPosition.X - 1.5), (float)(centerControllerPosition.Y - 6), 3, 12), 
                            new RectangleF((float)(centerControllerPosition.X - 6), (float)(centerControllerPosition.Y - 1.5), 12, 3) });
                            grfx.DrawRectangles(pen, new RectangleF[] { new RectangleF((float)(centerControllerPosition.X - 0.5), (float)(centerControllerPosition.Y - 5), 1, 10), 
                            new RectangleF((float)(centerControllerPosition.X - 5), (float)(centerControllerPosition.Y - 0.5), 10, 1) });
                            grfx.DrawEllipse(pen2, (float)centerControllerPosition.X - 4, (float)centerControllerPosition.Y - 4, 8, 8);
                            grfx.DrawEllipse(pen, (float)centerControllerPosition.X - 3, (float)centerControllerPosition.Y - 3, 6, 6);
                        }
                        else if (this.ControllerTheme == SelectTheme.Flat || this.ControllerTheme == SelectTheme.Flat2)
                        {
                            PointF[] p = new PointF[] { (PointF)(centerControllerPosition + new CO2DVector(-3, -3)), (PointF)(centerControllerPosition + new CO2DVector(-3, -6)),
                                (PointF)(centerControllerPosition + new CO2DVector(3, -6)), (PointF)(centerControllerPosition + new CO2DVector(3, -3)), (PointF)(centerControllerPosition + new CO2DVector(6, -3)),
                                (PointF)(centerControllerPosition + new CO2DVector(6, 3)), (PointF)(centerControllerPosition + new CO2DVector(3, 3)), (PointF)(centerControllerPosition + new CO2DVector(3, 6)),
                                (PointF)(centerControllerPosition + new CO2DVector(-3, 6)), (PointF)(centerControllerPosition + new CO2DVector(-3, 3)), (PointF)(centerControllerPosition + new CO2DVector(-6, 3)),
                                (PointF)(centerControllerPosition + new CO2DVector(-6, -3))
                            };
                            pen2.Width = 2;
                            grfx.DrawPolygon(pen2, p);
                            pen.Width = 1.2F;
                            grfx.DrawPolygon(pen, p);
                            pen.Width = 1F;
                            grfx.DrawLine(pen, (PointF)(centerControllerPosition + new CO2DVector(-1, 0)), (PointF)(centerControllerPosition + new CO2DVector(1, 0)));
                            grfx.DrawLine(pen, (PointF)(centerControllerPosition + new CO2DVector(0, -1)), (PointF)(centerControllerPosition + new CO2DVector(0, 1)));
                        }
                    }
                }

                // Restore the transform that the icon drawing replaced.
                grfx.Transform = savedMatrix;
            }, true, false);
        }

        /// <summary>
        /// Draws one scale-style handle at pt[kind] after replacing the Graphics transform. The
        /// shape is laid out as for a bottom-right corner, extending toward +x and +y from the
        /// point. It is scaled by ControllerScale about the point and turned by the angle from
        /// (-1,-1) to the vector toward the box centre. Also used for disabled rotate and shear
        /// handles.
        /// </summary>
        private void drawScalingController(Graphics grfx, ControllerType kind, CO2DVector[] pt, Color[,] colorFront, Color[,] colorBack)
        {
            int i = (int)kind;

            grfx.Transform = new Matrix();

            Pen pen = new Pen(colorFront[(int)this.ControllerTheme, i]);
            Brush brush = new SolidBrush(colorFront[(int)this.ControllerTheme, i]);
            Pen pen2 = new Pen(colorBack[(int)this.ControllerTheme, i]);
            Brush brush2 = new SolidBrush(colorBack[(int)this.ControllerTheme, i]);

            CO2DVector dpt = pt[i];
            float rotateAngle = getAngleFrom(new CO2DVector(-1, -1), pt[4] - pt[i], false);
            grfx.TranslateTransform((float)pt[i].X, (float)pt[i].Y);
            grfx.ScaleTransform(this.ControllerScale, this.ControllerScale);
            grfx.RotateTransform(rotateAngle);
            grfx.TranslateTransform((float)-pt[i].X, (float)-pt[i].Y);

            if (this.ControllerTheme == SelectTheme.Monotone)
            {
                PointF[] p1 = new PointF[] { (PointF)(dpt + new CO2DVector(-1, -1)), (PointF)(dpt + new CO2DVector(5, -1)), (PointF)(dpt + new CO2DVector(-1, 5)) };
                PointF[] p2 = new PointF[] { (PointF)(dpt + new CO2DVector(5, 5)), (PointF)(dpt + new CO2DVector(5, -1)), (PointF)(dpt + new CO2DVector(-1, 5)) };
                grfx.FillPolygon(brush, p1);
                grfx.FillPolygon(brush, p2);
                grfx.DrawPolygon(pen2, p1);
                grfx.DrawPolygon(pen2, p2);
            }
            else if (this.ControllerTheme == SelectTheme.Flat || this.ControllerTheme == SelectTheme.Flat2)
            {
                PointF[] p = new PointF[] {(PointF)(dpt + new CO2DVector(-1, -1)), (PointF)(dpt + new CO2DVector(5, -1)), (PointF)(dpt + new CO2DVector(4, 0)),
                (PointF)(dpt + new CO2DVector(6, 2)), (PointF)(dpt + new CO2DVector(7, 1)), (PointF)(dpt + new CO2DVector(7, 7)), (PointF)(dpt + new CO2DVector(1, 7)),
                (PointF)(dpt + new CO2DVector(2, 6)), (PointF)(dpt + new CO2DVector(0, 4)), (PointF)(dpt + new CO2DVector(-1, 5))};
                GraphicsPath gpath = new GraphicsPath();
                gpath.StartFigure();
                gpath.AddLines(p);
                gpath.CloseAllFigures();
                grfx.FillPath(brush2, gpath);
                pen.Width = 1.2F;
                grfx.DrawPolygon(pen, p);
            }
        }

        /// <summary>
        /// Draws a shear handle at pt[kind]. isInverted marks a mirrored box, found when the angle
        /// between the vectors from top-left and from top-right to the centre exceeds 180 degrees,
        /// and flips the reference direction. The icon is then turned by the angle from that
        /// reference to the vector from the handle to the top-left corner.
        /// </summary>
        private void drawShearingController(Graphics grfx, ControllerType kind, CO2DVector[] pt, Color[,] colorFront, Color[,] colorBack)
        {
            int i = (int)kind;

            grfx.Transform = new Matrix();

            Pen pen = new Pen(colorFront[(int)this.ControllerTheme, i]);
            Brush brush = new SolidBrush(colorFront[(int)this.ControllerTheme, i]);
            Pen pen2 = new Pen(colorBack[(int)this.ControllerTheme, i]);
            Brush brush2 = new SolidBrush(colorBack[(int)this.ControllerTheme, i]);

            CO2DVector dpt = pt[i];

            bool isInverted = false;

            if (getAngleFrom(pt[4] - pt[0], pt[4] - pt[2], false) > 180)
            {
                isInverted = true;
            }

            float rotateAngle = getAngleFrom(new CO2DVector(kind == ControllerType.HorizontalShear ? (isInverted ? 1 : -1) : (isInverted ? -1 : 1), 0), pt[0] - pt[i], false);

            grfx.TranslateTransform((float)pt[i].X, (float)pt[i].Y);
            grfx.ScaleTransform(this.ControllerScale, this.ControllerScale);
            grfx.RotateTransform(rotateAngle);
            grfx.TranslateTransform((float)-pt[i].X, (float)-pt[i].Y);

            if (this.ControllerTheme == SelectTheme.Monotone)
            {
                PointF[] p1 = new PointF[] { (PointF)(dpt + new CO2DVector(-2, -4)), (PointF)(dpt + new CO2DVector(-7, -4)), (PointF)(dpt + new CO2DVector(-2, -7)) };
                PointF[] p2 = new PointF[] { (PointF)(dpt + new CO2DVector(2, -4)), (PointF)(dpt + new CO2DVector(7, -4)), (PointF)(dpt + new CO2DVector(2, -1)) };
                grfx.FillPolygon(brush, p1);
                grfx.FillPolygon(brush, p2);
                grfx.DrawLine(pen, p1[1], p2[1]);
                grfx.DrawLines(pen2, new PointF[]{PointF.Add(p1[1], new Size(-1, 1)), PointF.Add(p1[2], new Size(1, -1)), PointF.Add(p1[0], new Size(1, -1)),
                PointF.Add(p2[1], new Size(1, -1)), PointF.Add(p2[2], new Size(-1, 1)), PointF.Add(p2[0], new Size(-1, 1)), PointF.Add(p1[1], new Size(-1, 1)) });
            }
            else if (this.ControllerTheme == SelectTheme.Flat || this.ControllerTheme == SelectTheme.Flat2)
            {
                PointF[] p1 = new PointF[] {(PointF)(dpt + new CO2DVector(4, 0) ), (PointF)(dpt + new CO2DVector(-4, 0)), (PointF)(dpt + new CO2DVector(-4, 1)),
                (PointF)(dpt + new CO2DVector(-6, -2)), (PointF)(dpt + new CO2DVector(4, -2))};
                PointF[] p2 = new PointF[] { (PointF)(dpt + new CO2DVector(-4, -6)), (PointF)(dpt + new CO2DVector(4, -6)), (PointF)(dpt + new CO2DVector(4, -7)),
                (PointF)(dpt + new CO2DVector(6, -4)), (PointF)(dpt + new CO2DVector(-4, -4))};
                grfx.FillPolygon(brush2, p1);
                grfx.FillPolygon(brush2, p2);
                pen.Width = 1.2F;
                grfx.DrawPolygon(pen, p1);
                grfx.DrawPolygon(pen, p2);
            }
        }

        /// <summary>
        /// Produces the nine handle points row by row over a bounding box and hands them to
        /// controllerProc. With onlySelected, one selected element gets its own box, two or more
        /// get one union box passed with a null element, and an empty selection calls nothing. With
        /// onlySelected false every element gets its own call, which the guide code uses to visit
        /// other elements. isLogical keeps points in logical units instead of client pixels.
        /// </summary>
        protected virtual void elementControllerProcess(COGeneralCanvas canvas,
            Action<COGeneralCanvas, CO2DVector[], CODrawElement> controllerProc, bool onlySelected = true, bool isLogical = false)
        {
            List<CODrawElement> elements = canvas.DrawElements;

            List<CODrawElement> selectedElements = onlySelected ? elements.FindAll((CODrawElement de) => { return de.IsSelected; }) : elements;

            int selectedElementsCount = selectedElements.Count();

            if (selectedElementsCount > 0)
            {
                if (selectedElementsCount == 1 || !onlySelected)
                {
                    selectedElements.ForEach((CODrawElement element) =>
                    {
                        // Per-element boxes come from GetRegionProcess, and elements without one
                        // are skipped. Points are mapped by the element's Matrix and then, unless
                        // isLogical, by the world matrix; Matrix.Multiply prepends by default, so
                        // the element transform applies first.
                        if (element.GetRegionProcess != null)
                        {
                            Graphics tempGrfx = canvas.CreateGraphics();

                            RectangleF rf = element.GetRegionProcess().GetBounds(tempGrfx);

                            tempGrfx.Dispose();

                            CO2DVector[] pt = new CO2DVector[] { new CO2DVector(rf.Left, rf.Top), new CO2DVector(rf.Left + rf.Width / 2d, rf.Top), new CO2DVector(rf.Right, rf.Top),
                            new CO2DVector(rf.Left, rf.Top + rf.Height / 2d), new CO2DVector(rf.Left + rf.Width / 2d, rf.Top + rf.Height / 2d), new CO2DVector(rf.Right, rf.Top + rf.Height / 2d),
                            new CO2DVector(rf.Left, rf.Bottom), new CO2DVector(rf.Left + rf.Width / 2d, rf.Bottom), new CO2DVector(rf.Right, rf.Bottom)};

                            Matrix mtx = isLogical ? new Matrix() : canvas.GetWorldMatrix();
                            mtx.Multiply(element.Matrix);

                            CO2DVector.TransformVectors(mtx, pt);

                            controllerProc(canvas, pt, element);
                        }
                    });
                }
                else
                {
                    // The union box uses GetRegion bounds with no element matrix applied, so it
                    // stays axis-aligned in logical space and is mapped to client pixels only when
                    // isLogical is false.
                    RectangleF? rectf = null;

                    Graphics tempGrfx = canvas.CreateGraphics();

                    foreach (CODrawElement element in selectedElements)
                    {
                        RectangleF r2 = element.GetRegion().GetBounds(tempGrfx);

                        if (rectf == null)
                        {
                            rectf = r2;
                        }
                        else
                        {
                            rectf = RectangleF.Union((RectangleF)rectf, r2);
                        }
                    }

                    tempGrfx.Dispose();

                    if (rectf != null)
                    {
                        RectangleF rf = (RectangleF)rectf;

                        CO2DVector[] pt = new CO2DVector[] {new CO2DVector(rf.Left,rf.Top), new CO2DVector(rf.Left + rf.Width/2, rf.Top), new CO2DVector(rf.Right, rf.Top), 
                        new CO2DVector(rf.Left,rf.Top + rf.Height/2), new CO2DVector(rf.Left + rf.Width/2, rf.Top + rf.Height/2), new CO2DVector(rf.Right, rf.Top + rf.Height/2),
                        new CO2DVector(rf.Left,rf.Bottom), new CO2DVector(rf.Left + rf.Width/2, rf.Bottom), new CO2DVector(rf.Right, rf.Bottom)};

                        if (!isLogical)
                        {
                            CO2DVector.TransformVectors(canvas.GetWorldMatrix(), pt);
                        }

                        controllerProc(canvas, pt, null);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the drag offset in whole logical units. Within 3 client pixels of the press it
        /// returns zero, so a click does not nudge. Otherwise the offset is the drag point mapped
        /// through the inverse world matrix minus logicalDownPoint, optionally constrained by Shift
        /// and snapped to guides, then rounded.
        /// </summary>
        protected virtual Point getModeMoveMouseVolume(COGeneralCanvas canvas, bool isShiftKey)
        {
            CO2DVector startMovePosition = new CO2DVector(this.savedMouseDownEventArgs.Location);

            CO2DVector dragPoint = new CO2DVector(this.savedDragPoint);

            if (startMovePosition.GetDistance(dragPoint) < CAN_MOVE_QUALITY)
            {
                return new Point(0, 0);
            }

            CO2DVector logicalDragPointF = canvas.GetInversedWorldMatrix() * this.savedDragPoint;

            CO2DVector vec = new CO2DVector(
                logicalDragPointF.X - this.logicalDownPoint.X,
                logicalDragPointF.Y - this.logicalDownPoint.Y
                );

            // Shift keeps the larger axis and either zeroes the smaller one or, when their ratio
            // exceeds 0.6, sets it equal with its own sign, giving a straight or 45-degree move.
            // Example: (10, 7) becomes (10, 10) and (10, 5) becomes (10, 0).
            if (isShiftKey && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                double ax = Math.Abs(vec.X);
                double ay = Math.Abs(vec.Y);
                if (ax > ay)
                {
                    vec.Y = (ay / ax) > 0.6 ? Math.Sign(vec.Y) * ax : 0;
                }
                else
                {
                    vec.X = (ax / ay) > 0.6 ? Math.Sign(vec.X) * ay : 0;
                }
            }

            // Snapping compares the selection moved by the raw offset moveVec, without the Shift
            // constraint, against each unselected element in logical units. Matching origins snap
            // both axes; otherwise each axis snaps alone, testing min-min, max-max, min-max and
            // max-min edges in that order. Each match rewrites vec from unsnappedVec, so the last
            // matching element wins per axis.
            if (UseGuide)
            {
                this.guideHorz = this.guideVert = null;

                var moveVec = canvas.GetInversedWorldMatrix() * this.savedDragPoint - this.logicalDownPoint;
                var unsnappedVec = new CO2DVector(vec);

                // Reduces four corner points to the extreme x and y of the box and reports the
                // element's origin, or the box centre for a multiple selection, as its reference
                // point.
                Action<CO2DVector[], CODrawElement, Action<float>, Action<float>, Action<float>, Action<float>, Action<CO2DVector>> getMinMax =
                    delegate (CO2DVector[] pt, CODrawElement element, Action<float> minXSetter, Action<float> maxXSetter, Action<float> minYSetter, Action<float> maxYSetter, Action<CO2DVector> translatePointSetter)
                    {
                        PointF vecLeftTop = (PointF)pt[0];
                        PointF vecRightTop = (PointF)pt[2];
                        PointF vecLeftBottom = (PointF)pt[8];
                        PointF vecRightBottom = (PointF)pt[6];

                        minXSetter(Math.Min(Math.Min(Math.Min(vecLeftTop.X, vecRightTop.X), vecLeftBottom.X), vecRightBottom.X));
                        maxXSetter(Math.Max(Math.Max(Math.Max(vecLeftTop.X, vecRightTop.X), vecLeftBottom.X), vecRightBottom.X));
                        minYSetter(Math.Min(Math.Min(Math.Min(vecLeftTop.Y, vecRightTop.Y), vecLeftBottom.Y), vecRightBottom.Y));
                        maxYSetter(Math.Max(Math.Max(Math.Max(vecLeftTop.Y, vecRightTop.Y), vecLeftBottom.Y), vecRightBottom.Y));

                        translatePointSetter(element != null ? element.Matrix * new CO2DVector() : pt[4]);
                    };
                this.elementControllerProcess(canvas, (canvasLocal, pt, element) =>
                {
                    CO2DVector translatePoint = null;

                    float minX = 0;
                    float maxX = 0;
                    float minY = 0;
                    float maxY = 0;

                    getMinMax(pt, element, (v) => { minX = v; }, (v) => { maxX = v; }, (v) => { minY = v; }, (v) => { maxY = v; }, (v) => { translatePoint = v; });

                    this.elementControllerProcess(canvas, (canvasLocalLocal, ptLocal, elementLocal) =>
                    {
                        // Only unselected elements serve as snap targets.
                        if (!elementLocal.IsSelected)
                        {
                            CO2DVector translatePointLocal = null;

                            float minXLocal = 0;
                            float maxXLocal = 0;
                            float minYLocal = 0;
                            float maxYLocal = 0;

                            getMinMax(ptLocal, elementLocal, (v) => { minXLocal = v; }, (v) => { maxXLocal = v; }, (v) => { minYLocal = v; }, (v) => { maxYLocal = v; }, (v) => { translatePointLocal = v; });

                            // Tolerance of GUIDE_SNAP_LOOSENESS client pixels in logical units.
                            // Example: a selection min x of 100 moved by 47, against an edge at
                            // 150 at zoom 1, is within 4, so vec.X gains 3 and the guide is drawn
                            // at 150.
                            double q = GUIDE_SNAP_LOOSENESS / canvas.ZoomFactor.X;

                            if (COMathUtils.NearlyEqual(translatePoint.X + moveVec.X, translatePointLocal.X, q) &&
                                COMathUtils.NearlyEqual(translatePoint.Y + moveVec.Y, translatePointLocal.Y, q))
                            {
                                vec.X = unsnappedVec.X + translatePointLocal.X - (translatePoint.X + moveVec.X);
                                this.guideHorz = (float)translatePointLocal.X;
                                vec.Y = unsnappedVec.Y + translatePointLocal.Y - (translatePoint.Y + moveVec.Y);
                                this.guideVert = (float)translatePointLocal.Y;                                
                            }
                            else
                            {
                                if (COMathUtils.NearlyEqual(minX + moveVec.X, minXLocal, q))
                                {
                                    vec.X = unsnappedVec.X + minXLocal - (minX + moveVec.X);
                                    this.guideHorz = minXLocal;
                                }
                                else if (COMathUtils.NearlyEqual(maxX + moveVec.X, maxXLocal, q))
                                {
                                    vec.X = unsnappedVec.X + maxXLocal - (maxX + moveVec.X);
                                    this.guideHorz = maxXLocal;
                                }
                                else if (COMathUtils.NearlyEqual(minX + moveVec.X, maxXLocal, q))
                                {
                                    vec.X = unsnappedVec.X + maxXLocal - (minX + moveVec.X);
                                    this.guideHorz = maxXLocal;
                                }
                                else if (COMathUtils.NearlyEqual(maxX + moveVec.X, minXLocal, q))
                                {
                                    vec.X = unsnappedVec.X + minXLocal - (maxX + moveVec.X);
                                    this.guideHorz = minXLocal;
                                }

                                if (COMathUtils.NearlyEqual(minY + moveVec.Y, minYLocal, q))
                                {
                                    vec.Y = unsnappedVec.Y + minYLocal - (minY + moveVec.Y);
                                    this.guideVert = minYLocal;
                                }
                                else if (COMathUtils.NearlyEqual(maxY + moveVec.Y, maxYLocal, q))
                                {
                                    vec.Y = unsnappedVec.Y + maxYLocal - (maxY + moveVec.Y);
                                    this.guideVert = maxYLocal;
                                }
                                else if (COMathUtils.NearlyEqual(minY + moveVec.Y, maxYLocal, q))
                                {
                                    vec.Y = unsnappedVec.Y + maxYLocal - (minY + moveVec.Y);
                                    this.guideVert = maxYLocal;
                                }
                                else if (COMathUtils.NearlyEqual(maxY + moveVec.Y, minYLocal, q))
                                {
                                    vec.Y = unsnappedVec.Y + minYLocal - (maxY + moveVec.Y);
                                    this.guideVert = minYLocal;
                                }
                            }
                        }
                    }, false, true);
                }, true, true);
            }

            return Point.Round((PointF)vec);
        }

        /// <summary>
        /// Builds a rotation about the box centre, or about the single element's origin when either
        /// local-control flag is set. The angle runs from the press point to the drag point as seen
        /// from that centre, in logical units; with nothing selected the result is identity and
        /// zero degrees.
        /// </summary>
        protected virtual Matrix getModeRotateMouseVolume(COGeneralCanvas canvas, out double rotDeg, bool isShiftKey)
        {
            Matrix returnMatrix = new Matrix();
            float rotateDegree = 0;

            this.elementControllerProcess(canvas, (COGeneralCanvas canvasLocal, CO2DVector[] pt, CODrawElement element) =>
            {
                if (pt.Length < (int)ControllerType.AllCount)
                {
                    return;
                }

                CO2DVector dragPoint = canvas.GetInversedWorldMatrix() * this.savedDragPoint;

                CO2DVector center = element != null && (this.LocalCoordinateControl || this.LocalCoordinateControlOnlyRotate) ? element.Matrix * new CO2DVector() : pt[4];
                CO2DVector pointVecA = this.logicalDownPoint - center;
                CO2DVector pointVecB = dragPoint - center;

                float angle = getAngleFrom(pointVecA, pointVecB, false);

                // The cross product gives the turn direction; for a negative turn the angle is
                // taken 360 degrees lower.
                double cross = pointVecA.X * pointVecB.Y - pointVecA.Y * pointVecB.X;

                if (cross < 0) // 第二象限以降は角度が反時計回りなので、360ひく
                {
                    angle -= 360;
                }

                // Shift snaps to the nearer 45-degree step; the remainder keeps the angle's sign,
                // hence the separate negative case. Example: 68 has remainder 23 and becomes 90,
                // 60 becomes 45, and -68 becomes -90.
                if (isShiftKey && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    int mod = ((int)Math.Round(angle)) % 45;
                    if (mod > 22)
                    {
                        angle = (int)Math.Round(angle) - mod + 45;
                    }
                    else if (mod < -22)
                    {
                        angle = (int)Math.Round(angle) - mod - 45;
                    }
                    else
                    {
                        angle = (int)Math.Round(angle) - mod;
                    }
                }

                rotateDegree = angle;

                // With the default prepend order these calls move center to the origin, rotate,
                // then move it back, so center stays fixed.
                returnMatrix.Translate((float)center.X, (float)center.Y);
                returnMatrix.Rotate(angle);
                returnMatrix.Translate(-(float)center.X, -(float)center.Y);
            }, true, true);

            rotDeg = rotateDegree;
            return returnMatrix;
        }

        /// <summary>
        /// Builds the scale matrix for the grabbed handle around a fixed point, targetLocation.
        /// That point is the handle opposite the grabbed one, or the element origin (box centre for
        /// several elements) when a local-control flag is set. Returns identity and scale (1,1)
        /// when nothing is selected or the cursor is back on the press point.
        /// </summary>
        protected virtual Matrix getModeScaleMouseVolume(COGeneralCanvas canvas, out CO2DVector scale, bool isShiftKey)
        {
            Matrix returnMatrix = new Matrix();
            CO2DVector scale2DVector = new CO2DVector(1, 1);

            this.elementControllerProcess(canvas, (COGeneralCanvas canvasLocal, CO2DVector[] pt, CODrawElement element) =>
            {
                if (pt.Length < (int)ControllerType.AllCount)
                {
                    return;
                }

                CO2DVector dragPoint = canvas.GetInversedWorldMatrix() * this.savedDragPoint;

                if (COMathUtils.NearlyEqual(dragPoint.X, this.logicalDownPoint.X, double.Epsilon) &&
                        COMathUtils.NearlyEqual(dragPoint.Y, this.logicalDownPoint.Y, double.Epsilon))
                {
                    return;
                }

                CO2DVector targetLocation = element != null ? element.Matrix * new CO2DVector() : pt[4];

                bool isHorizontalFixed = false;
                bool isVerticalFixed = false;

                // Edge handles fix the perpendicular axis at 1 and ignore Shift. Disabled rotate
                // and shear handles arrive here too: top-left anchors at bottom-right, top-middle
                // scales vertically against bottom-middle, and middle-left scales horizontally
                // against middle-right.
                switch (this.clickedController)
                {
                    case ControllerType.BottomRightScale:
                        {
                            if (!this.LocalCoordinateControl && !LocalCoordinateControlOnlyRotate)
                            {
                                targetLocation = pt[0];
                            }
                        }
                        break;
                    case ControllerType.BottomLeftScale:
                        {
                            if (!this.LocalCoordinateControl && !LocalCoordinateControlOnlyRotate)
                            {
                                targetLocation = pt[2];
                            }
                        }
                        break;
                    case ControllerType.TopRightScale:
                        {
                            if (!this.LocalCoordinateControl && !LocalCoordinateControlOnlyRotate)
                            {
                                targetLocation = pt[6];
                            }
                        }
                        break;
                    case ControllerType.HorizontalScale:
                        {
                            if (!this.LocalCoordinateControl && !LocalCoordinateControlOnlyRotate)
                            {
                                targetLocation = pt[3];
                            }
                            isVerticalFixed = true;
                            isShiftKey = false;
                        }
                        break;
                    case ControllerType.VerticalScale:
                        {
                            if (!this.LocalCoordinateControl && !LocalCoordinateControlOnlyRotate)
                            {
                                targetLocation = pt[1];
                            }
                            isHorizontalFixed = true;
                            isShiftKey = false;
                        }
                        break;
                    case ControllerType.HorizontalShear:
                        {
                            if (!this.LocalCoordinateControl && !LocalCoordinateControlOnlyRotate)
                            {
                                targetLocation = pt[7];
                            }
                            isHorizontalFixed = true;
                            isShiftKey = false;
                        }
                        break;
                    case ControllerType.VerticalShear:
                        {
                            if (!this.LocalCoordinateControl && !LocalCoordinateControlOnlyRotate)
                            {
                                targetLocation = pt[5];
                            }
                            isVerticalFixed = true;
                            isShiftKey = false;
                        }
                        break;
                    case ControllerType.Rotate:
                        {
                            if (!this.LocalCoordinateControl && !LocalCoordinateControlOnlyRotate)
                            {
                                targetLocation = pt[8];
                            }
                        }
                        break;
                    default:
                        {
                            if (!this.LocalCoordinateControl && !LocalCoordinateControlOnlyRotate)
                            {
                                targetLocation = pt[4];
                            }
                        }
                        break;
                }

                // With guides, the drag point itself snaps to an unselected element's min or max x
                // and y within the zoom-scaled tolerance, and later elements can move it again.
                if (UseGuide)
                {
                    this.guideHorz = this.guideVert = null;
                    this.elementControllerProcess(canvas, (canvas1, pts1, element1) =>
                    {
                        if (!element1.IsSelected)
                        {
                            PointF vecLeftTop = (PointF)pts1[0];
                            PointF vecRightTop = (PointF)pts1[2];
                            PointF vecLeftBottom = (PointF)pts1[8];
                            PointF vecRightBottom = (PointF)pts1[6];

                            float minX = Math.Min(Math.Min(Math.Min(vecLeftTop.X, vecRightTop.X), vecLeftBottom.X), vecRightBottom.X);
                            float maxX = Math.Max(Math.Max(Math.Max(vecLeftTop.X, vecRightTop.X), vecLeftBottom.X), vecRightBottom.X);
                            float minY = Math.Min(Math.Min(Math.Min(vecLeftTop.Y, vecRightTop.Y), vecLeftBottom.Y), vecRightBottom.Y);
                            float maxY = Math.Max(Math.Max(Math.Max(vecLeftTop.Y, vecRightTop.Y), vecLeftBottom.Y), vecRightBottom.Y);

                            double q = GUIDE_SNAP_LOOSENESS / canvas.ZoomFactor.X;

                            if (COMathUtils.NearlyEqual(dragPoint.X, minX, q))
                            {
                                dragPoint.X += minX - dragPoint.X;
                                this.guideHorz = minX;
                            }
                            else if (COMathUtils.NearlyEqual(dragPoint.X, maxX, q))
                            {
                                dragPoint.X += maxX - dragPoint.X;
                                this.guideHorz = maxX;
                            }
                            if (COMathUtils.NearlyEqual(dragPoint.Y, minY, q))
                            {
                                dragPoint.Y += minY - dragPoint.Y;
                                this.guideVert = minY;
                            }
                            else if (COMathUtils.NearlyEqual(dragPoint.Y, maxY, q))
                            {
                                dragPoint.Y += maxY - dragPoint.Y;
                                this.guideVert = maxY;
                            }
                        }
                    }, false, true);
                }

                CO2DVector center = element == null ? new CO2DVector() : pt[4];
                Matrix transformMatrix = element == null ? new Matrix() : element.Matrix;
                Matrix inverseTransformMatrix = transformMatrix.Clone();
                inverseTransformMatrix.Invert();

                // Handle, drag and fixed points are taken into the element's own frame, so each
                // axis ratio is measured along the element's axes. Example: handle at (100, 50),
                // fixed point at (0, 0) and drag at (150, 50) give scale (1.5, 1).
                CO2DVector pointA = inverseTransformMatrix * pt[(int)this.clickedController];
                CO2DVector pointB = inverseTransformMatrix * dragPoint;
                CO2DVector anchor = inverseTransformMatrix * targetLocation;

                CO2DVector vecA = pointA - anchor;
                CO2DVector vecB = pointB - anchor;

                scale2DVector = new CO2DVector(isHorizontalFixed ? 1 : (vecB.X / vecA.X), isVerticalFixed ? 1 : (vecB.Y / vecA.Y));

                float precision = 0.001F;

                // Ratios under 0.001 in magnitude become 0.001, so the matrix never collapses to
                // zero size.
                if (Math.Abs(scale2DVector.X) < precision)
                {
                    scale2DVector.X = precision;
                }

                if (Math.Abs(scale2DVector.Y) < precision)
                {
                    scale2DVector.Y = precision;
                }

                // Uniform scaling. MultiElementSameAspectRatioScale forces it for multiple
                // selections, where an edge handle copies its free axis to the fixed one. Shift
                // requests it on a corner, where both axes take the smaller magnitude and keep
                // their signs. Example: (1.5, -0.8) becomes (0.8, -0.8).
                if (this.MultiElementSameAspectRatioScale && element == null)
                {
                    if (isHorizontalFixed)
                    {
                        scale2DVector.X = scale2DVector.Y;
                    }
                    else if (isVerticalFixed)
                    {
                        scale2DVector.Y = scale2DVector.X;
                    }
                    else
                    {
                        float scale = (float)Math.Min(Math.Abs(scale2DVector.X), Math.Abs(scale2DVector.Y));
                        scale2DVector.X = Math.Sign(scale2DVector.X) * scale;
                        scale2DVector.Y = Math.Sign(scale2DVector.Y) * scale;
                    }
                }
                else if (isShiftKey && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    float scale = (float)Math.Min(Math.Abs(scale2DVector.X), Math.Abs(scale2DVector.Y));
                    scale2DVector.X = Math.Sign(scale2DVector.X) * scale;
                    scale2DVector.Y = Math.Sign(scale2DVector.Y) * scale;
                }

                // Local control on one element: conjugating by its matrix scales along the
                // element's own axes about its origin.
                if (element != null && this.LocalCoordinateControl)
                {
                    returnMatrix.Multiply(transformMatrix);
                    returnMatrix.Scale((float)scale2DVector.X, (float)scale2DVector.Y);
                    returnMatrix.Multiply(inverseTransformMatrix);
                }
                else
                {
                    PointF anchorCenter = new PointF();

                    if (element != null)
                    {
                        Region vectorRegion = element.GetRegionProcess();
                        Graphics tempGrfx = canvas.CreateGraphics();
                        RectangleF vectorBounds = vectorRegion.GetBounds(tempGrfx);
                        tempGrfx.Dispose();
                        anchorCenter.X = vectorBounds.Left + vectorBounds.Width / 2;
                        anchorCenter.Y = vectorBounds.Top + vectorBounds.Height / 2;
                    }

                    // Box control: the steps carry targetLocation onto the box centre, map into
                    // the element frame where that centre is the middle of the GetRegionProcess
                    // bounds, scale there and map back, so targetLocation stays fixed. For several
                    // elements center and anchorCenter are zero and the element matrix is
                    // identity, leaving a plain scale about targetLocation.
                    returnMatrix.Translate((float)(targetLocation.X - center.X), (float)(targetLocation.Y - center.Y));
                    returnMatrix.Multiply(transformMatrix);
                    returnMatrix.Translate(anchorCenter.X, anchorCenter.Y);
                    returnMatrix.Scale((float)scale2DVector.X, (float)scale2DVector.Y);
                    returnMatrix.Translate(-anchorCenter.X, -anchorCenter.Y);
                    returnMatrix.Multiply(inverseTransformMatrix);
                    returnMatrix.Translate((float)(center.X - targetLocation.X), (float)(center.Y - targetLocation.Y));

                }
            }, true, true);

            scale = scale2DVector;
            return returnMatrix;
        }

        /// <summary>
        /// Builds the shear matrix for the top-middle (horizontal) or middle-left (vertical)
        /// handle, keeping the opposite edge midpoint fixed. The handle points arrive in client
        /// pixels and are mapped back through the inverse world matrix.
        /// </summary>
        protected virtual Matrix getModeShearMouseVolume(COGeneralCanvas canvas, out CO2DVector shear, bool isShiftKey)
        {
            Matrix returnMatrix = new Matrix();

            CO2DVector shearVec = new CO2DVector();

            this.elementControllerProcess(canvas, (COGeneralCanvas canvasLocal, CO2DVector[] pt, CODrawElement element) =>
            {
                if (pt.Length < (int)ControllerType.AllCount)
                {
                    return;
                }

                CO2DVector targetLocation = (element == null ? new Matrix() : element.Matrix) * new CO2DVector();

                targetLocation = canvas.GetWorldMatrix() * targetLocation;

                bool isVerticalSkew = true;

                switch (this.clickedController)
                {
                    case ControllerType.HorizontalShear:
                        targetLocation = pt[7];
                        isVerticalSkew = false;
                        break;
                    case ControllerType.VerticalShear:
                        targetLocation = pt[5];
                        isVerticalSkew = true;
                        break;
                    default:
                        targetLocation = pt[4];
                        break;
                }

                CO2DVector dragPoint = canvas.GetInversedWorldMatrix() * this.savedDragPoint;

                CO2DVector anchor = canvas.GetInversedWorldMatrix() * targetLocation;

                CO2DVector center = element == null ? new CO2DVector() : canvas.GetInversedWorldMatrix() * pt[4];

                Matrix transformMatrix = element == null ? new Matrix() : element.Matrix;
                Matrix inverseTransformMatrix = transformMatrix.Clone();
                inverseTransformMatrix.Invert();

                CO2DVector vecA = inverseTransformMatrix * this.logicalDownPoint;
                CO2DVector vecB = inverseTransformMatrix * dragPoint;
                CO2DVector anchorLocal = inverseTransformMatrix * anchor;


                CO2DVector vecA2 = vecA - anchorLocal;
                // Only the component along the shear follows the cursor: vertical shear keeps the
                // press x and takes the drag y, horizontal keeps the press y and takes the drag x.
                // The angle, in radians, is between the fixed point's vectors to the press point
                // and to this projected point, measured in the element's frame.
                CO2DVector vecB2 = new CO2DVector(isVerticalSkew ? vecA.X : vecB.X, isVerticalSkew ? vecB.Y : vecA.Y) - anchorLocal;

                float shearAngle = getAngleFrom(vecA2, vecB2, true);

                // Shift snaps to 15-degree steps, rounding up from a remainder of 8. Example: 37
                // degrees becomes 30 and 38 becomes 45.
                if (isShiftKey && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    double angle = shearAngle * 180 / Math.PI;
                    int mod = ((int)Math.Round(angle)) % 15;

                    if (mod > 7)
                    {
                        angle = (int)Math.Round(angle) - mod + 15;
                    }
                    else
                    {
                        angle = (int)Math.Round(angle) - mod;
                    }

                    shearAngle = (float)(angle * Math.PI / 180);
                }

                // Near 90 degrees the tangent grows without bound, so the angle is clamped to 75
                // degrees with the sine's sign.
                if (Math.Abs(Math.Cos(shearAngle)) < 0.001F)
                {
                    shearAngle = (float)(Math.Sign(Math.Sin(shearAngle)) * (75.0 / 180 * Math.PI));
                }

                float tangentShearAngle = (float)Math.Tan(shearAngle);

                PointF anchorCentralPosition = new PointF();

                if (element != null)
                {
                    Region vectorRegion = element.GetRegionProcess();
                    Graphics tempGrfx = canvas.CreateGraphics();
                    RectangleF vectorBounds = vectorRegion.GetBounds(tempGrfx);
                    tempGrfx.Dispose();
                    anchorCentralPosition.X = vectorBounds.Left + vectorBounds.Width / 2;
                    anchorCentralPosition.Y = vectorBounds.Top + vectorBounds.Height / 2;
                }

                // Horizontal shear puts the negated tangent on x, vertical puts the tangent on y.
                // The matrix is composed like the box-control scale, so the fixed edge midpoint
                // stays in place.
                shearVec = new CO2DVector(isVerticalSkew ? 0 : -tangentShearAngle, isVerticalSkew ? tangentShearAngle : 0);

                returnMatrix.Translate((float)(anchor.X - center.X), (float)(anchor.Y - center.Y));
                returnMatrix.Multiply(transformMatrix);
                returnMatrix.Translate(anchorCentralPosition.X, anchorCentralPosition.Y);
                returnMatrix.Shear((float)shearVec.X, (float)shearVec.Y);
                returnMatrix.Translate(-anchorCentralPosition.X, -anchorCentralPosition.Y);
                returnMatrix.Multiply(inverseTransformMatrix);
                returnMatrix.Translate((float)(center.X - anchor.X), (float)(center.Y - anchor.Y));

            }, true, false);

            shear = shearVec;

            return returnMatrix;
        }

        /// <summary>
        /// マウスドラッグ時にキャンバス表示範囲外だった場合、スクリーンをスクロールします。
        /// </summary>
        /// <param name="canvas">扱うCOGeneralCanvasインスタンス</param>
        /// <param name="mousePosition">キャンバス上の座標</param>
        /// <param name="sft">スクロール量を右シフトするビット数</param>
        protected virtual bool processMouseDragScreenOutside(COGeneralCanvas canvas, Point mousePosition, int sft)
        {
            Point p = new Point(0, 0);

            // Returns false without scrolling while the point is inside the client area. Otherwise
            // each axis scrolls by how far the point lies past that edge, shifted right by sft;
            // the arithmetic shift keeps the sign and rounds toward negative. Example: 40 pixels
            // past the right edge with sft 2 scrolls 10, and 10 past the left gives -3.
            if (canvas.ClientRectangle.Contains(mousePosition))
            {
                return false;
            }

            Point q = mousePosition;

            if (q.X < canvas.ClientRectangle.Left)
            {
                p.X = (q.X - canvas.ClientRectangle.Left) >> sft;
            }
            else if (q.X > canvas.ClientRectangle.Right)
            {
                p.X = (q.X - canvas.ClientRectangle.Right) >> sft;
            }

            if (q.Y < canvas.ClientRectangle.Top)
            {
                p.Y = (q.Y - canvas.ClientRectangle.Top) >> sft;
            }
            else if (q.Y > canvas.ClientRectangle.Bottom)
            {
                p.Y = (q.Y - canvas.ClientRectangle.Bottom) >> sft;
            }
            // AutoScrollPosition reads back negative offsets, so negating the current value and
            // adding the step gives the new positive offset.
            canvas.AutoScrollPosition = new Point(-canvas.AutoScrollPosition.X + p.X, -canvas.AutoScrollPosition.Y + p.Y);
            return true;
        }
    }
}

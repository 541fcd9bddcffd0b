/*
 * Builds all of the main window's behaviour inside the constructor. It creates the document and
 * the OpenGL view, lays a faint borderless form over the view, and wires every view, text,
 * material, geometry and effect control to the document. Each edit handler returns early when
 * there is no document or ControlBlock is set. Otherwise it records the change through
 * Document.ModifyParameter, passing a getter for the current value, a setter that writes the
 * document and the controls, the new value and, optionally, the GL parts to refresh. Drag controls
 * preview changes live and record one change on release. updatePropertyControls copies the whole
 * document back into the controls.
 */
using DalvaNo.VelteTia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using OpenTK;
using System.IO;
using System.Globalization;
using System.Drawing.Drawing2D;

namespace TorraRa
{
    public partial class MainForm : Form
    {
        #region フィールド

        protected Boolean isFirst = true;

        protected List<String> mostRecentlyUsedFiles = new List<String>();

        //各設定間で共有する関数と保存値
        internal Action updatePropertyControls = null, setTextBoxFont = null, setAlignRadioButtons = null, setBevelTypeRadioButtons = null;
        /// <summary>
        /// Values each drag control held when its last change was recorded. While a light,
        /// texture-offset or shadow-direction control is being dragged, its UVChanging handler
        /// writes straight into the document. These fields, not the document, therefore supply the
        /// value an undo returns to, and every setter and updatePropertyControls keeps them in step
        /// with what is shown.
        /// </summary>
        PointF savedLight0Pos, savedLight1Pos, savedLight2Pos, savedLight3Pos, savedTextureTranslation, savedShadowDirectionPos;
        /// <summary>
        /// Back-side flags paired with savedLight0Pos to savedLight3Pos. Each light's position and
        /// flag are recorded and restored together as one two-element object array, so one undo
        /// moves both.
        /// </summary>
        Boolean savedLight0IsBack, savedLight1IsBack, savedLight2IsBack, savedLight3IsBack;
        /// <summary>
        /// savedTextureRotateDegree plays the same undo role for the rotation dial as the saved
        /// positions do for the pads. savedModelRotX and savedModelRotY hold the model angles taken
        /// when the rotate button is pressed, so each move computes the angle from the press point
        /// rather than adding up small steps.
        /// </summary>
        Single savedTextureRotateDegree, savedModelRotX, savedModelRotY;
        /// <summary>
        /// Helpers assigned in the constructor and shared by several handlers: hiding and restoring
        /// the pointer during drags, filling the font list once fonts are read, and turning the
        /// checked bevel radio button into a recorded bevel-type change.
        /// </summary>
        Action hideCursor, showCursor, setFontComboBox, bevelTypeRadioButtonChanged;
        /// <summary>
        /// Reads an image file into the document's texture. The Boolean chooses between recording
        /// an undoable command and setting the texture directly. It stays null until the
        /// constructor assigns it, so nothing may call it before then.
        /// </summary>
        Action<String, Boolean> loadTextureFile = null;
        /// <summary>
        /// The OpenGL view that the constructor creates and hosts in viewPanel. The overlay form is
        /// positioned over this control's screen rectangle and receives copies of its pixels.
        /// </summary>
        Logo3DGLControl glControl;
        /// <summary>
        /// Scale factors that GetDPIRatio writes for this form; the constructor multiplies the
        /// view's designed pixel size by them.
        /// </summary>
        float ratioX, ratioY;
        /// <summary>
        /// Press points for the pan and zoom drags. Null means no drag of that kind is running.
        /// MouseDown refuses to start while the field is non-null and MouseUp clears it, so each
        /// field doubles as the drag-active flag, and its value is the origin all move offsets are
        /// measured from.
        /// </summary>
        Point? ptTransXY = null, ptTransZ = null;

        #endregion //フィールド

        #region メソッド

        /// <summary>
        /// Sets everything up in one pass, in an order later steps rely on. The document is created
        /// before any control reads a start value, and each shared Action is assigned before its
        /// first call. Controls take their start value from Document, or from the matching INIT
        /// constant when it is null, before their change handlers are attached, so these first
        /// assignments record nothing.
        /// </summary>
        public MainForm()
        {
            // Designer-generated setup must run first, since every step below reads or wires
            // controls it creates.
            InitializeComponent();

            // Creates the temporary folder when it is missing. Any failure is swallowed, so
            // startup continues without it. The FormClosing handler deletes the folder again.
            if (!Directory.Exists(TEMP_FOLDER_PATH))
                try { Microsoft.VisualBasic.FileIO.FileSystem.CreateDirectory(TEMP_FOLDER_PATH); } catch { }

            //DevComponentsコンポーネントの各色設定
            ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.QuickAccessToolbar.QatCustomizeMenuLabelText = Color.Black;
            ((DevComponents.DotNetBar.Rendering.Office2007Renderer)DevComponents.DotNetBar.Rendering.GlobalManager.Renderer).ColorTable.Gallery.GroupLabelText = Color.Black;

            //フォームの初期化
            {
                // Stored in the static MainForm.Form before CreateNewDocument runs and before the
                // GL control exists, so anything reaching the form through that property during
                // creation already finds this instance.
                MainForm.Form = this;

                //DocumentDataの作成
                this.CreateNewDocument();

                //DPI比率の取得
                // The ratios scale the GL view's designed size below.
                GetDPIRatio(this, out ratioX, out ratioY);

                //オープンGL描画Windows Formの作成
                glControl = new Logo3DGLControl();
                {
                    //viewPanelにglControlを追加
                    this.viewPanel.Controls.Add(glControl);

                    //glControlの配置
                    glControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    glControl.BackColor = Color.Black;
                    // Placed two pixels inside viewPanel. With all four anchors set, the control
                    // keeps those margins and grows and shrinks with the panel.
                    glControl.Location = new Point(2, 2);
                    // The designed size of 680×497 is scaled by the DPI ratios and truncated to
                    // whole pixels. For example, ratios of 1.5 give 1020×745, because 497 × 1.5 =
                    // 745.5 is truncated by the int cast.
                    glControl.Size = new Size((int)(680 * ratioX), (int)(497 * ratioY));

                    // Buffer swaps on this control do not wait for the monitor's vertical refresh.
                    glControl.VSync = false;
                }

                //ウォーターマーク用のフォーム作成
                {
                    // A borderless form owned by the main form, at 5% opacity and kept out of the
                    // taskbar. Being owned, it stays above the main form. With so little opacity,
                    // the view beneath shows through whatever it paints.
                    freeForm = new Form()
                    {
                        FormBorderStyle = FormBorderStyle.None,
                        Owner = this,
                        Opacity = 0.05,
                        ShowIcon = false,
                        ShowInTaskbar = false
                    };

                    // StringBuilder.Insert with a count of 1000 repeats the short string 1000
                    // times into one long line, which the overlay's Paint handler has available to
                    // draw.
                    freeText = new StringBuilder().Insert(0, " 体験版", 1000).ToString();

                    //ウォーターマークを描画する
                    freeForm.Paint += GLControl_FreeCoPaint;

                    //初めてビューに入った時に体験版の案内を出す
                    glControl.MouseEnter += GLControl_FreeMouseEnter;

                    //ウィンドウの移動に合わせて、配置を更新する
                    this.LocationChanged += (sender, e) => FormUtils.SetWindowPos(freeForm, IntPtr.Zero, viewPanel.PointToScreen(glControl.Location), glControl.Size);

                    //glControlのサイズ変更に合わせて、配置を更新する
                    glControl.SizeChanged += (sender, e) =>
                    {
                        // glControl.Location is relative to viewPanel, so viewPanel.PointToScreen
                        // turns it into screen coordinates before the overlay is moved and sized
                        // to match the view.
                        FormUtils.SetWindowPos(freeForm, IntPtr.Zero, viewPanel.PointToScreen(glControl.Location), glControl.Size);
                        // Device context of the GL view. It is the source of the pixel copy below
                        // and is released at the end of this handler.
                        IntPtr draw_handle = WindowsAPI.GetDC(glControl.Handle);
                        // Presents the GL back buffer so that the front surface holds the latest
                        // frame before it is copied.
                        glControl.SwapBuffers();
                        // Raises the overlay so the copied pixels land on the window that sits on
                        // top of the view.
                        WindowsAPI.BringWindowToTop(freeForm.Handle);
                        // Copies a rectangle of glControl.Width by glControl.Height pixels from
                        // the view's top-left corner onto the overlay at (0, 0), using a plain
                        // SRCCOPY with no blending.
                        WindowsAPI.BitBlt(WindowsAPI.GetDC(freeForm.Handle), 0, 0, glControl.Width, glControl.Height, draw_handle, 0, 0, WindowsAPI.TernaryRasterOperations.SRCCOPY);
                        // Releases the view's device context obtained above. The overlay's context
                        // from the inline GetDC is not released here.
                        WindowsAPI.ReleaseDC(glControl.Handle, draw_handle);
                    };
                }

                //マウスカーソルを表示非表示にする関数
                hideCursor = () =>
                    {
                        // Builds an invisible pointer: a 1×1 bitmap is filled black, then made
                        // transparent, and its icon becomes the cursor.
                        var bitmap = new Bitmap(1, 1);
                        var g = Graphics.FromImage(bitmap);
                        g.FillRectangle(Brushes.Black, g.VisibleClipBounds);
                        g.Dispose();
                        bitmap.MakeTransparent();
                        // The cursor is made from the bitmap's icon handle, and the bitmap is
                        // disposed right after the cursor is created.
                        var hiddenCursor = new System.Windows.Forms.Cursor(System.Drawing.Icon.FromHandle(bitmap.GetHicon()).Handle);
                        bitmap.Dispose();
                        // Applied to the whole form, so the pointer vanishes for the length of a
                        // drag. showCursor puts back the default arrow on release.
                        this.Cursor = hiddenCursor;
                    };
                showCursor = () => this.Cursor = Cursors.Default;

                // Primary-screen size in pixels. The rotate drag uses it to turn pixels into
                // angles, and each drag's MouseUp uses half of it to place the pointer.
                screenWidth = Screen.PrimaryScreen.Bounds.Width; screenHeight = Screen.PrimaryScreen.Bounds.Height;

                //回転
                {
                    //ボタンを押した時
                    savedModelRotX = Document != null ? Document.TextEntity.TextSetting.Geometry.RotationX : Logo3DGeometry.INIT_MODEL_ROTATE_X;
                    // Start angles come from the document, or from the INIT constants when there
                    // is none. Each MouseDown replaces them with the document's current angles.
                    savedModelRotY = Document != null ? Document.TextEntity.TextSetting.Geometry.RotationY : Logo3DGeometry.INIT_MODEL_ROTATE_Y;

                    // Starts a rotate drag. It is ignored without a document, while ControlBlock
                    // is set, or while ptRot is non-null, that is while a drag is already running.
                    // It records the press point and the current angles, then hides the pointer.
                    rotateButton.MouseDown += (sender, e) =>
                    {
                        if (Document == null || ControlBlock || ptRot != null)
                            return;
                        ptRot = e.Location;
                        savedModelRotX = Document.TextEntity.TextSetting.Geometry.RotationX;
                        savedModelRotY = Document.TextEntity.TextSetting.Geometry.RotationY;
                        hideCursor();
                    };
                    // Does work only between MouseDown and MouseUp, since ptRot is null at other
                    // times. Offsets are measured from the press point, not from the previous
                    // move, so the angle depends only on how far the pointer now is from where it
                    // went down.
                    rotateButton.MouseMove += (sender, e) =>
                    {
                        if (Document == null || ControlBlock || ptRot == null)
                            return;

                        // Angles are in radians. A horizontal drag across the full primary screen
                        // width adds 2π of Y rotation, and a full-height vertical drag adds π of X
                        // rotation. On a 1920×1080 screen, a 96-pixel horizontal drag gives
                        // 96 × 2π / 1920 = 0.1π (18 degrees).
                        float
                            ratioRotY = (float)Math.PI * 2f / screenWidth,
                            ratioRotX = (float)Math.PI / screenHeight;
                        // A vertical drag of 108 pixels on a 1080-pixel-high screen adds 108 × π /
                        // 1080 = 0.1π to X before the clamp below. Dragging upward gives a
                        // negative offset and turns the other way.
                        float
                            offsetRotY = (e.X - ptRot.Value.X) * ratioRotY,
                            offsetRotX = (e.Y - ptRot.Value.Y) * ratioRotX;

                        // X rotation is clamped to the geometry's MIN/MAX range. Y rotation is
                        // only wrapped with %, so a negative sum keeps its sign: -0.1π % 2π = -0.1π.
                        float updateModelRotX = Math.Min(Math.Max(savedModelRotX + offsetRotX, Logo3DGeometry.MIN_MODEL_ROTATE_X), Logo3DGeometry.MAX_MODEL_ROTATE_X);
                        float updateModelRotY = (savedModelRotY + offsetRotY) % ((float)Math.PI * 2f);

                        //回転角度を反映する
                        Document.ModifyParameter(
                            () => new float[] { Document.TextEntity.TextSetting.Geometry.RotationX, Document.TextEntity.TextSetting.Geometry.RotationY },
                            val =>
                            {
                                // Both angles travel as one float array, so an undo restores X and
                                // Y together. The getter builds the array in the same X, Y order
                                // that is read here.
                                float[] values = (float[])val;
                                // ControlBlock is raised while the setter writes the document, so
                                // that control handlers fired meanwhile return early and add no
                                // commands of their own.
                                ControlBlock = true;
                                Document.TextEntity.TextSetting.Geometry.RotationX = values[0];
                                Document.TextEntity.TextSetting.Geometry.RotationY = values[1];
                                ControlBlock = false;
                            },
                            new float[] { updateModelRotX, updateModelRotY },
                            Logo3DGLControl.UpdateGLParam.ModelRotation);
                    };
                    // Ends the drag whether or not one started. The pointer comes back and is
                    // moved to viewPanel.PointToScreen of half the screen size. On a 1920×1080
                    // screen, for example, that puts it 960 by 540 pixels from the panel's
                    // top-left corner. Clearing ptRot ends the drag.
                    rotateButton.MouseUp += (sender, e) =>
                    {
                        showCursor();
                        Cursor.Position = viewPanel.PointToScreen(new Point(screenWidth >> 1, screenHeight >> 1));
                        ptRot = null;
                    };
                }

                // Camera position at start, from the document or the INIT constant. The pan and
                // zoom buttons each refresh it when pressed, so both drags measure from where the
                // camera was at the press.
                savedCameraPos = (Document != null ? Document.CameraPosition : Logo3DDocument.INIT_CAMERA_POSITION);

                //並進移動
                {
                    //ボタンを押した時

                    translateButton.MouseDown += (sender, e) =>
                    {
                        // Starts a pan drag under the same guards as rotation. ptTransXY non-null
                        // means a pan is already running.
                        if (Document == null || ControlBlock || ptTransXY != null)
                            return;
                        // The press point and the camera position are both captured, so each move
                        // below computes an absolute position rather than adding steps.
                        ptTransXY = e.Location;
                        savedCameraPos = Document.CameraPosition;
                        hideCursor();
                    };
                    translateButton.MouseMove += (sender, e) =>
                    {
                        // Only acts while a pan drag is active, which is marked by a non-null
                        // ptTransXY.
                        if (Document == null || ControlBlock || ptTransXY == null)
                            return;
                        // Pixel offsets of the pointer from the press point. Either can be
                        // negative.
                        int
                            offsetTransX = e.X - ptTransXY.Value.X,
                            offsetTransY = e.Y - ptTransXY.Value.Y;

                        //カメラ位置を反映する
                        Vector3 updateCameraPos = savedCameraPos;
                        // Dragging right moves the camera toward negative X, and dragging down
                        // moves it toward positive Y, at 100 pixels per unit. A drag of 50 pixels
                        // right and 20 down gives X − 0.5 and Y + 0.2. Z is kept from the press.
                        updateCameraPos.X = savedCameraPos.X - offsetTransX / 100f;
                        updateCameraPos.Y = savedCameraPos.Y + offsetTransY / 100f;
                        // Only the view needs redrawing, so UpdateGLParam.View is the only flag
                        // passed. The Vector3 is boxed and cast back in the setter.
                        Document.ModifyParameter(() => Document.CameraPosition, val => Document.CameraPosition = (Vector3)val, updateCameraPos, Logo3DGLControl.UpdateGLParam.View);
                    };
                    // Ends the pan drag the same way rotation does: pointer shown, moved relative
                    // to viewPanel, and the press point cleared.
                    translateButton.MouseUp += (sender, e) =>
                    {
                        showCursor();
                        Cursor.Position = viewPanel.PointToScreen(new Point(screenWidth >> 1, screenHeight >> 1));
                        ptTransXY = null;
                    };
                }

                //ズーム
                {
                    //ボタンを押した時
                    zoomButton.MouseDown += (sender, e) =>
                    {
                        // Starts a zoom drag. ptTransZ is the zoom's own flag, so a zoom cannot
                        // start while another zoom is running.
                        if (Document == null || ControlBlock || ptTransZ != null)
                            return;
                        ptTransZ = e.Location;
                        savedCameraPos = Document.CameraPosition;
                        hideCursor();
                    };
                    zoomButton.MouseMove += (sender, e) =>
                    {
                        // Only acts between zoom press and release.
                        if (Document == null || ControlBlock || ptTransZ == null)
                            return;
                        int
                            offsetTransZ = e.Y - ptTransZ.Value.Y;

                        //ズームを反映する
                        Vector3 updateCameraPos = savedCameraPos;
                        // Only vertical motion counts. A drag of 200 pixels down adds 2 to the
                        // camera's Z, 200 pixels up subtracts 2, and X and Y are kept from the
                        // press.
                        updateCameraPos.Z = savedCameraPos.Z + offsetTransZ / 100f;
                        // Recorded as a View change, like panning, since only the camera moves.
                        Document.ModifyParameter(() => Document.CameraPosition, val => Document.CameraPosition = (Vector3)val, updateCameraPos, Logo3DGLControl.UpdateGLParam.View);
                    };
                    zoomButton.MouseUp += (sender, e) =>
                    {
                        // Ends the zoom drag in the same way as the other two buttons.
                        showCursor();
                        Cursor.Position = viewPanel.PointToScreen(new Point(screenWidth >> 1, screenHeight >> 1));
                        ptTransZ = null;
                    };
                }

                //ビューリセット
                resetViewButton.Click += (sender, e) =>
                {
                    // Resets the whole view after a confirmation, as one undoable command.
                    if (Document == null || ControlBlock)
                        return;

                    DevComponents.DotNetBar.eTaskDialogResult result = DevComponents.DotNetBar.eTaskDialogResult.Ok;
                    // ControlBlock stays set while the modal dialog is open, so control events
                    // raised meanwhile are ignored.
                    ControlBlock = true;
                    result = DevComponents.DotNetBar.TaskDialog.Show("ビューをリセットしますか?", "確認", "", DevComponents.DotNetBar.eTaskDialogButton.OkCancel, DevComponents.DotNetBar.eTaskDialogIcon.Question);
                    ControlBlock = false;
                    // Any answer other than OK leaves everything unchanged.
                    if (result != DevComponents.DotNetBar.eTaskDialogResult.Ok)
                        return;

                    // Camera, model rotation, texture offset, rotation and scale, and the four
                    // light positions travel in one object array. One undo therefore restores all
                    // ten values. The getter fills the array in the same order the setter reads
                    // it, and the last argument requests View, ModelRotation and TextureProjection
                    // refreshes together.
                    Document.ModifyParameter(
                        () => new object[] {
                            Document.CameraPosition, Document.TextEntity.TextSetting.Geometry.RotationX, Document.TextEntity.TextSetting.Geometry.RotationY,
                            Document.TextEntity.TextSetting.Material.TextureTranslation, Document.TextEntity.TextSetting.Material.TextureRotationDegree, Document.TextEntity.TextSetting.Material.TextureScaling,
                            Document.TextEntity.TextSetting.Material.Light0.Position, Document.TextEntity.TextSetting.Material.Light1.Position, Document.TextEntity.TextSetting.Material.Light2.Position, Document.TextEntity.TextSetting.Material.Light3.Position },
                        val =>
                        {
                            ControlBlock = true;
                            var values = (object[])val;
                            // Every value is cast back from object, so each INIT constant must box
                            // to exactly the type cast here (Vector3, float, PointF).
                            // Otherwise the undo or redo throws.
                            Document.CameraPosition = (Vector3)values[0];
                            Document.TextEntity.TextSetting.Geometry.RotationX = (float)values[1];
                            Document.TextEntity.TextSetting.Geometry.RotationY = (float)values[2];
                            Document.TextEntity.TextSetting.Material.TextureTranslation = (PointF)values[3];
                            Document.TextEntity.TextSetting.Material.TextureRotationDegree = (float)values[4];
                            Document.TextEntity.TextSetting.Material.TextureScaling = (float)values[5];
                            Document.TextEntity.TextSetting.Material.Light0.Position = (PointF)values[6];
                            Document.TextEntity.TextSetting.Material.Light1.Position = (PointF)values[7];
                            Document.TextEntity.TextSetting.Material.Light2.Position = (PointF)values[8];
                            Document.TextEntity.TextSetting.Material.Light3.Position = (PointF)values[9];
                            ControlBlock = false;
                        },
                        new object[] {
                            Logo3DDocument.INIT_CAMERA_POSITION, Logo3DGeometry.INIT_MODEL_ROTATE_X, Logo3DGeometry.INIT_MODEL_ROTATE_Y,
                            Logo3DMaterial.INIT_TEXTURE_TRANSLATION, Logo3DMaterial.INIT_TEXTURE_ROTATION_DEGREE, Logo3DMaterial.INIT_TEXTURE_SCALING,
                            Logo3DMaterial.INIT_LIGHT0_POSITION, Logo3DMaterial.INIT_LIGHT1_POSITION, Logo3DMaterial.INIT_LIGHT2_POSITION, Logo3DMaterial.INIT_LIGHT3_POSITION  },
                        Logo3DGLControl.UpdateGLParam.View | Logo3DGLControl.UpdateGLParam.ModelRotation | Logo3DGLControl.UpdateGLParam.TextureProjection);
                };

                //全体表示
                fitViewButton.Click += (sender, e) =>
                {
                    // Moves the camera so the whole model is in view, after a confirmation.
                    if (Document == null || ControlBlock)
                        return;

                    DevComponents.DotNetBar.eTaskDialogResult result = DevComponents.DotNetBar.eTaskDialogResult.Ok;
                    // Same modal-dialog guard as the reset button: ControlBlock is up while the
                    // question is shown, and only OK proceeds.
                    ControlBlock = true;
                    result = DevComponents.DotNetBar.TaskDialog.Show("ビューをすべての表示にしますか?", "確認", "", DevComponents.DotNetBar.eTaskDialogButton.OkCancel, DevComponents.DotNetBar.eTaskDialogIcon.Question);
                    ControlBlock = false;
                    if (result != DevComponents.DotNetBar.eTaskDialogResult.Ok)
                        return;

                    // Repeats the overlay refresh of the glControl.SizeChanged handler:
                    // reposition, present the GL frame, raise the overlay, copy pixels, release
                    // the view's context.
                    FormUtils.SetWindowPos(freeForm, IntPtr.Zero, viewPanel.PointToScreen(glControl.Location), glControl.Size);
                    IntPtr draw_handle = WindowsAPI.GetDC(glControl.Handle);
                    glControl.SwapBuffers();
                    WindowsAPI.BringWindowToTop(freeForm.Handle);
                    WindowsAPI.BitBlt(WindowsAPI.GetDC(freeForm.Handle), 0, 0, glControl.Width, glControl.Height, draw_handle, 0, 0, WindowsAPI.TernaryRasterOperations.SRCCOPY);
                    WindowsAPI.ReleaseDC(glControl.Handle, draw_handle);


                    // The target camera position comes from glControl.GetCameraPosInFittingView
                    // and is recorded as a single undoable View change.
                    Document.ModifyParameter(() => Document.CameraPosition, val => Document.CameraPosition = (Vector3)val, glControl.GetCameraPosInFittingView(), Logo3DGLControl.UpdateGLParam.View);
                };
                // The picker starts on the document's background colour, or on the INIT colour
                // when there is none. This assignment happens before the handler is attached, so
                // it records nothing.
                bgColorPickerButton.SelectedColor = Document != null ? Document.BackgroundColor : Logo3DDocument.INIT_BACKGROUND_COLOR;
                bgColorPickerButton.SelectedColorChanged += (o, e) =>
                {
                    // The usual guards: no document, or a change made by code under ControlBlock,
                    // records nothing.
                    if (Document == null || ControlBlock)
                        return;

                    // The new value is the picker's colour. The setter writes it to both document
                    // and picker, so undo moves the picker back as well.
                    Document.ModifyParameter(
                        () => Document.BackgroundColor,
                        val =>
                        {
                            ControlBlock = true;
                            // The chained assignment stores the colour in the document and then
                            // shows the same value in the picker. ControlBlock keeps the picker's
                            // SelectedColorChanged from recording that write.
                            bgColorPickerButton.SelectedColor = Document.BackgroundColor = (Color)val;
                            ControlBlock = false;
                        },
                        bgColorPickerButton.SelectedColor,
                        Logo3DGLControl.UpdateGLParam.BackgroundColor);
                };
                // Field of view in whole degrees. Both controls start from the value cast to
                // Int32, which drops any fraction, so 45.7 would show as 45.
                fovyIntegerInput.Value = fovySlider.Value = (Int32)(Document != null ? Document.VerticalFovyDegree : Logo3DDocument.INIT_VERTICAL_FOVY);
                // The numeric box and the slider show the same value. Whichever one the user
                // changes updates the other and records one command.
                fovyIntegerInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    // The slider is updated under ControlBlock so its own ValueChanged returns
                    // early, and one edit records one command rather than two.
                    ControlBlock = true;
                    fovySlider.Value = fovyIntegerInput.Value;
                    ControlBlock = false;
                    // The getter also casts to Int32. Undo values and new values are then both
                    // boxed Int32, which is what the setter's unboxing cast requires.
                    Document.ModifyParameter(
                        () => (Int32)Document.VerticalFovyDegree,
                        val =>
                        {
                            // Undo and redo refresh both controls and the document together, then
                            // request the Fovy update.
                            ControlBlock = true;
                            fovyIntegerInput.Value = fovySlider.Value = (Int32)val;
                            Document.VerticalFovyDegree = (Int32)val;
                            ControlBlock = false;
                        },
                        fovyIntegerInput.Value,
                        Logo3DGLControl.UpdateGLParam.Fovy);
                };
                // Mirror of the numeric box's handler: the box is updated silently, then the
                // slider's value is recorded.
                fovySlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    // Writing the numeric box under ControlBlock stops its handler from recording
                    // a second command.
                    ControlBlock = true;
                    fovyIntegerInput.Value = fovySlider.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => (Int32)Document.VerticalFovyDegree,
                        val =>
                        {
                            ControlBlock = true;
                            fovyIntegerInput.Value = fovySlider.Value = (Int32)val;
                            Document.VerticalFovyDegree = (Int32)val;
                            ControlBlock = false;
                        },
                        fovySlider.Value,
                        Logo3DGLControl.UpdateGLParam.Fovy);
                };

                //フォーム初期化後の処理
                Load += (sender, e) =>
                {
                    // Runs when the form loads. With a document present, its renderer is cast to
                    // Logo3DRenderer and has InitializeInvokeRequired set. The window layout saved
                    // at the last exit is then restored from the registry.
                    if (Document != null)
                        (Document.Renderer as Logo3DRenderer).InitializeInvokeRequired = true;

                    //前回終了時のウィンドウの配置を復元する
                    loadRegistry();
                };

                //フォームの初期化が完了した以降の処理
                Shown += (sender, e) =>
                {
                    // updatePropertyControls is assigned near the end of the constructor. Shown
                    // fires only after the constructor has returned, so the field is set by the
                    // time this call runs.
                    updatePropertyControls();
                };

                //フォームが閉じる前の処理
                this.FormClosing += (o, e) =>
                {
                    //未保存ドキュメントがあれば確認
                    if (!confirmDocumentModified())
                    {
                        // Closing is cancelled when confirmDocumentModified returns false. The
                        // temporary folder and the registry are then left untouched.
                        e.Cancel = true;
                        return;
                    }

                    //一時保存フォルダの削除
                    if (Directory.Exists(TEMP_FOLDER_PATH))
                        try { Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(TEMP_FOLDER_PATH, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing); } catch { }

                    //レジストリを保存
                    saveRegistry();
                };

            }

            //文字列
            {
                //テキスト
                textTextBox.Text = Document != null ? Document.TextEntity.Text : Logo3DTextEntity.INIT_TEXT;
                //フォントをテキストボックスに反映する関数
                {
                    // Shows the text box in the document's font family with the document's bold
                    // and italic flags, keeping the box's current point size. Without a document
                    // the box keeps its font.
                    setTextBoxFont = () =>
                    {
                        if (Document != null)
                        {
                            // Styles start as Regular and are OR-ed in, so bold and italic can
                            // both be on at once.
                            FontStyle fontStyle = FontStyle.Regular;
                            if (Document.TextEntity.TextSetting.FontBold)
                                fontStyle |= FontStyle.Bold;
                            if (Document.TextEntity.TextSetting.FontItalic)
                                fontStyle |= FontStyle.Italic;
                            // Only family and style follow the document. The size is read from the
                            // box's existing font, so the text box never changes size.
                            textTextBox.Font = new Font(Document.TextEntity.TextSetting.FontFamily, textTextBox.Font.Size, fontStyle);
                        }
                    };
                    // Called once here so the box already matches the document before any edit.
                    setTextBoxFont();
                }

                // Every text change records one command with BuildTextPath, the flag the
                // text-shape handlers request. Programmatic writes under ControlBlock are skipped.
                textTextBox.TextChanged += (sender, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.Text,
                        val =>
                        {
                            ControlBlock = true;
                            // Undo and redo put the text back into the box as well as into the
                            // document. ControlBlock keeps that write from re-entering this
                            // handler.
                            textTextBox.Text = Document.TextEntity.Text = (String)val;
                            ControlBlock = false;
                        },
                        textTextBox.Text,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };

                //システムフォント
                {
                    // Async, so the constructor does not wait. Execution returns at the await, and
                    // the items are added only once FontReadTask has completed.
                    setFontComboBox = async () =>
                    {
                        //システムフォント変更後にコンボボックスにシステムフォント設定する
                        await FontReadTask;
                        // Each item is appended and, when its text equals the document's font
                        // family, selected. The index is Count − 1 because the item was just
                        // added, so the fifth item added gets index 4.
                        SystemFontComboBoxItems.ForEach(comboItem =>
                        {
                            fontComboBoxItem.Items.Add(comboItem); //コンボボックスにシステムフォント追加

                            //現在選択されているフォントならコンボボックスのインデックスを変更
                            if (Document != null && Document.TextEntity.TextSetting.FontFamily == comboItem.Text)
                            {
                                // Showing the document's own font is no edit, so no command is recorded.
                                ControlBlock = true;
                                fontComboBoxItem.SelectedIndex = fontComboBoxItem.Items.Count - 1;
                                ControlBlock = false;
                            }
                        });
                    };
                    // Started here without waiting; the list fills in later.
                    setFontComboBox();
                }

                //選択フォント変更時
                fontComboBoxItem.SelectedIndexChanged += (sender, e) =>
                {
                    // Records a font-family change when the user picks another font. Selections
                    // made by code under ControlBlock are skipped.
                    if (Document == null || ControlBlock)
                        return;
                    // The new value is the combo box's Text, so the family is stored as the
                    // displayed font name.
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.FontFamily,
                        val =>
                        {
                            ControlBlock = true;
                            fontComboBoxItem.Text = Document.TextEntity.TextSetting.FontFamily = (String)val;
                            // setTextBoxFont runs inside the setter, so the text box follows undo
                            // and redo of the font as well.
                            setTextBoxFont();
                            ControlBlock = false;
                        },
                        fontComboBoxItem.Text,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };

                //フォント「太字」
                fontBoldButtonItem.Checked = Document != null ? Document.TextEntity.TextSetting.FontBold : Logo3DTextSetting.INIT_FONT_BOLD;
                // The bold button records its Checked value. The setter refreshes the text box's
                // font, so the preview shows the new style.
                fontBoldButtonItem.CheckedChanged += (sender, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.FontBold,
                        val =>
                        {
                            ControlBlock = true;
                            // Button and document receive the same Boolean in one chained
                            // assignment.
                            fontBoldButtonItem.Checked = Document.TextEntity.TextSetting.FontBold = (Boolean)val;
                            setTextBoxFont();
                            ControlBlock = false;
                        },
                        fontBoldButtonItem.Checked,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };

                //フォント「斜体」
                fontItalicButtonItem.Checked = Document != null ? Document.TextEntity.TextSetting.FontItalic : Logo3DTextSetting.INIT_FONT_ITALIC;
                // Same scheme as bold, for italic.
                fontItalicButtonItem.CheckedChanged += (sender, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.FontItalic,
                        val =>
                        {
                            ControlBlock = true;
                            // Italic undo and redo also re-run setTextBoxFont, so the box's style
                            // follows.
                            fontItalicButtonItem.Checked = Document.TextEntity.TextSetting.FontItalic = (Boolean)val;
                            setTextBoxFont();
                            ControlBlock = false;
                        },
                        fontItalicButtonItem.Checked,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };

                //文字配置関連 -----------------

                //文字配置
                {
                    // Sets each of the four buttons' Checked to whether the document's alignment
                    // matches that button's type. At most one ends up checked. The Average type is
                    // shown on the justify button.
                    setAlignRadioButtons = () =>
                    {
                        if (Document != null)
                        {
                            alignLeftButtonItem.Checked = Document.TextEntity.HorizontalAlignment == Logo3DTextEntity.HorizontalAlignmentType.Left;
                            alignCenterButtonItem.Checked = Document.TextEntity.HorizontalAlignment == Logo3DTextEntity.HorizontalAlignmentType.Center;
                            alignRightButtonItem.Checked = Document.TextEntity.HorizontalAlignment == Logo3DTextEntity.HorizontalAlignmentType.Right;
                            alignJustifyButtonItem.Checked = Document.TextEntity.HorizontalAlignment == Logo3DTextEntity.HorizontalAlignmentType.Average;
                        }
                    };
                    // Called once so the buttons reflect the document before any click.
                    setAlignRadioButtons();
                }
                //左寄せ
                alignLeftButtonItem.Click += (sender, e) =>
                {
                    // Clicking records the fixed Left value, whatever is current. The setter then
                    // refreshes all four buttons through setAlignRadioButtons.
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.HorizontalAlignment,
                        val =>
                        {
                            ControlBlock = true;
                            // The enum comes back boxed, so it is cast to HorizontalAlignmentType
                            // before it is stored.
                            Document.TextEntity.HorizontalAlignment = (Logo3DTextEntity.HorizontalAlignmentType)val;
                            setAlignRadioButtons();
                            ControlBlock = false;
                        },
                        Logo3DTextEntity.HorizontalAlignmentType.Left,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };
                alignCenterButtonItem.Click += (sender, e) =>
                {
                    // Records Center the same way as the Left button.
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.HorizontalAlignment,
                        val =>
                        {
                            ControlBlock = true;
                            Document.TextEntity.HorizontalAlignment = (Logo3DTextEntity.HorizontalAlignmentType)val;
                            setAlignRadioButtons();
                            ControlBlock = false;
                        },
                        Logo3DTextEntity.HorizontalAlignmentType.Center,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };
                alignRightButtonItem.Click += (sender, e) =>
                {
                    // Records Right the same way as the Left button.
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.HorizontalAlignment,
                        val =>
                        {
                            ControlBlock = true;
                            Document.TextEntity.HorizontalAlignment = (Logo3DTextEntity.HorizontalAlignmentType)val;
                            setAlignRadioButtons();
                            ControlBlock = false;
                        },
                        Logo3DTextEntity.HorizontalAlignmentType.Right,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };
                alignJustifyButtonItem.Click += (sender, e) =>
                {
                    // Records Average, the alignment type the justify button stands for.
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.HorizontalAlignment,
                        val =>
                        {
                            ControlBlock = true;
                            Document.TextEntity.HorizontalAlignment = (Logo3DTextEntity.HorizontalAlignmentType)val;
                            setAlignRadioButtons();
                            ControlBlock = false;
                        },
                        Logo3DTextEntity.HorizontalAlignmentType.Average,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };

                //字間
                characterSpacingDoubleInput.Value = (Double)(Document != null ? Document.TextEntity.CharacterSpacingOffset : Logo3DTextEntity.INIT_CHAR_SPACING);
                // The slider holds hundredths of the offset, so a value of 1.5 shows as 150.
                // Math.Round takes the nearest whole step instead of truncating.
                characterSpacingSlider.Value = (Int32)Math.Round(characterSpacingDoubleInput.Value * 100);
                // Editing the numeric box moves the slider silently, then records the box's double
                // value.
                characterSpacingDoubleInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    // Slider set under ControlBlock, so its ValueChanged adds no second command.
                    characterSpacingSlider.Value = (Int32)Math.Round(characterSpacingDoubleInput.Value * 100);
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.CharacterSpacingOffset,
                        val =>
                        {
                            ControlBlock = true;
                            // Redo values come in as a boxed double from the numeric box and undo
                            // values as the boxed float the getter saved, so both are converted.
                            characterSpacingDoubleInput.Value = (Double)(Document.TextEntity.CharacterSpacingOffset = Convert.ToSingle(val));
                            // The slider is recomputed from the box after every undo or redo,
                            // keeping the two in step.
                            characterSpacingSlider.Value = (Int32)Math.Round(characterSpacingDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        characterSpacingDoubleInput.Value,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };
                // Editing the slider writes value / 100 into the box silently, then records that
                // float.
                characterSpacingSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    // A slider value of 37 shows as 0.37 in the numeric box.
                    characterSpacingDoubleInput.Value = characterSpacingSlider.Value / 100f;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.CharacterSpacingOffset,
                        val =>
                        {
                            ControlBlock = true;
                            // Commands from the slider store a boxed float, which is unboxed
                            // directly as Single.
                            characterSpacingDoubleInput.Value = (Double)(Document.TextEntity.CharacterSpacingOffset = (Single)val);
                            // The slider is re-derived from the box, so both show the same rounded
                            // step after an undo.
                            characterSpacingSlider.Value = (Int32)Math.Round(characterSpacingDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        characterSpacingSlider.Value / 100f,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };

                //行間
                rowSpacingDoubleInput.Value = (Double)(Document != null ? Document.TextEntity.RowSpacingOffset : Logo3DTextEntity.INIT_ROW_SPACING);
                // Row spacing uses the same hundredths scale as character spacing: 0.8 shows as 80
                // on the slider.
                rowSpacingSlider.Value = (Int32)Math.Round(rowSpacingDoubleInput.Value * 100);
                // The numeric box records its double, and the slider follows silently.
                rowSpacingDoubleInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    // Written under ControlBlock so the slider's handler stays quiet.
                    rowSpacingSlider.Value = (Int32)Math.Round(rowSpacingDoubleInput.Value * 100);
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.RowSpacingOffset,
                        val =>
                        {
                            ControlBlock = true;
                            // Same conversion as for character spacing, since this box also
                            // supplies a boxed double while the getter supplies a float.
                            rowSpacingDoubleInput.Value = (Double)(Document.TextEntity.RowSpacingOffset = Convert.ToSingle(val));
                            rowSpacingSlider.Value = (Int32)Math.Round(rowSpacingDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        rowSpacingDoubleInput.Value,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };
                // Slider edit: the box is updated first under ControlBlock, then the float value /
                // 100 is recorded.
                rowSpacingSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    // A slider value of 120 shows as 1.2.
                    rowSpacingDoubleInput.Value = (Double)(rowSpacingSlider.Value / 100f);
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.RowSpacingOffset,
                        val =>
                        {
                            ControlBlock = true;
                            // Slider commands carry a boxed float, so a direct Single unbox works
                            // here.
                            rowSpacingDoubleInput.Value = (Double)(Document.TextEntity.RowSpacingOffset = (Single)val);
                            rowSpacingSlider.Value = (Int32)Math.Round(rowSpacingDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        rowSpacingSlider.Value / 100f,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };

                //縦書きにする
                verticalSwitchButton.Value = Document != null ? Document.TextEntity.IsVertical : Logo3DTextEntity.INIT_IS_VERTICAL;
                // Toggles vertical layout as one recorded change that rebuilds the text path.
                verticalSwitchButton.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.IsVertical,
                        val =>
                        {
                            ControlBlock = true;
                            // Switch and document receive the same Boolean, so undo flips the
                            // switch back too.
                            verticalSwitchButton.Value = Document.TextEntity.IsVertical = (Boolean)val;
                            ControlBlock = false;
                        },
                        verticalSwitchButton.Value,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };

                //「文字設定をクリアする」ボタン
                textSettingClearButton.Click += (o, e) =>
                {
                    // Resets all text settings to their INIT values after a confirmation.
                    if (Document == null || ControlBlock)
                        return;

                    DevComponents.DotNetBar.eTaskDialogResult result = DevComponents.DotNetBar.eTaskDialogResult.Ok;
                    // ControlBlock covers the modal question, and only OK continues.
                    ControlBlock = true;
                    result = DevComponents.DotNetBar.TaskDialog.Show("文字設定の内容を初期状態に戻しますか?", "確認", "", DevComponents.DotNetBar.eTaskDialogButton.OkCancel, DevComponents.DotNetBar.eTaskDialogIcon.Question);
                    ControlBlock = false;
                    if (result != DevComponents.DotNetBar.eTaskDialogResult.Ok)
                        return;

                    // The eight resets below go between BeginMultiCommands and EndMultiCommands,
                    // so one undo restores the whole text setting.
                    Document.CommandProcessor.BeginMultiCommands();
                    // The text is reset to INIT_TEXT. Its setter also refreshes the text box.
                    Document.ModifyParameter(
                        () => Document.TextEntity.Text,
                        val =>
                        {
                            ControlBlock = true;
                            textTextBox.Text = Document.TextEntity.Text = (String)val;
                            ControlBlock = false;
                        },
                        Logo3DTextEntity.INIT_TEXT,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.FontFamily,
                        val =>
                        {
                            ControlBlock = true;
                            // The combo box's Text is set directly rather than its selected index.
                            fontComboBoxItem.Text = Document.TextEntity.TextSetting.FontFamily = (String)val;
                            setTextBoxFont();
                            ControlBlock = false;
                        },
                        Logo3DTextSetting.INIT_FONTFAMILY,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                    // Bold reset. setTextBoxFont re-runs so the text box drops the style.
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.FontBold,
                        val =>
                        {
                            ControlBlock = true;
                            fontBoldButtonItem.Checked = Document.TextEntity.TextSetting.FontBold = (Boolean)val;
                            setTextBoxFont();
                            ControlBlock = false;
                        },
                        Logo3DTextSetting.INIT_FONT_BOLD,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                    // Italic reset, handled the same way as bold.
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.FontItalic,
                        val =>
                        {
                            ControlBlock = true;
                            fontItalicButtonItem.Checked = Document.TextEntity.TextSetting.FontItalic = (Boolean)val;
                            setTextBoxFont();
                            ControlBlock = false;
                        },
                        Logo3DTextSetting.INIT_FONT_ITALIC,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);

                    // Alignment goes back to Left, and the setter re-checks the radio buttons.
                    Document.ModifyParameter(
                        () => Document.TextEntity.HorizontalAlignment,
                        val =>
                        {
                            ControlBlock = true;
                            Document.TextEntity.HorizontalAlignment = (Logo3DTextEntity.HorizontalAlignmentType)val;
                            setAlignRadioButtons();
                            ControlBlock = false;
                        },
                        Logo3DTextEntity.HorizontalAlignmentType.Left,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                    Document.ModifyParameter(
                        () => Document.TextEntity.CharacterSpacingOffset,
                        val =>
                        {
                            ControlBlock = true;
                            // This reset restores spacing from the float INIT_CHAR_SPACING, so the
                            // value is converted rather than unboxed.
                            characterSpacingDoubleInput.Value = (Double)(Document.TextEntity.CharacterSpacingOffset = Convert.ToSingle(val));
                            characterSpacingSlider.Value = (Int32)Math.Round(characterSpacingDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        Logo3DTextEntity.INIT_CHAR_SPACING,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                    // INIT_ROW_SPACING is converted with Convert.ToSingle, whatever numeric type
                    // it boxes to.
                    Document.ModifyParameter(
                        () => Document.TextEntity.RowSpacingOffset,
                        val =>
                        {
                            ControlBlock = true;
                            rowSpacingDoubleInput.Value = (Double)(Document.TextEntity.RowSpacingOffset = Convert.ToSingle(val));
                            rowSpacingSlider.Value = (Int32)Math.Round(rowSpacingDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        Logo3DTextEntity.INIT_ROW_SPACING,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                    // Vertical layout goes back to its INIT value as the last step of the group.
                    Document.ModifyParameter(
                        () => Document.TextEntity.IsVertical,
                        val =>
                        {
                            ControlBlock = true;
                            verticalSwitchButton.Value = Document.TextEntity.IsVertical = (Boolean)val;
                            ControlBlock = false;
                        },
                        Logo3DTextEntity.INIT_IS_VERTICAL,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                    // Closes the group opened by BeginMultiCommands, so the eight changes undo as
                    // one.
                    Document.CommandProcessor.EndMultiCommands();
                };

            }

            //材質
            {
                //「材質プリセット」ボタン
                presetMaterialButton.Click += (sender, e) =>
                {
                    // Asks for confirmation, then shows MaterialStore modally with the current
                    // document set on it. The handler ends after the dialog whatever it returns.
                    if (Document == null || ControlBlock)
                        return;

                    DevComponents.DotNetBar.eTaskDialogResult result = DevComponents.DotNetBar.eTaskDialogResult.Ok;
                    ControlBlock = true;
                    result = DevComponents.DotNetBar.TaskDialog.Show("材質をプリセットから選択しますか?　(現在の材質の設定はクリアされます)", "確認", "", DevComponents.DotNetBar.eTaskDialogButton.OkCancel, DevComponents.DotNetBar.eTaskDialogIcon.Question);
                    ControlBlock = false;
                    if (result != DevComponents.DotNetBar.eTaskDialogResult.Ok)
                        return;

                    // Opened in the centre of the screen. Its Document property receives the
                    // form's document before ShowDialog.
                    MaterialStore ms = new MaterialStore() { StartPosition = FormStartPosition.CenterScreen };
                    ms.Document = Document;
                    if (ms.ShowDialog() != DialogResult.OK)
                        return;

                };
                // Shows an information message captioned with the assembly's title attribute.
                // Nothing is written.
                saveMaterialButton.Click += (sender, e) =>
                {
                    MessageBox.Show("体験版ではこの機能をご利用できません。", ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                };

                //ライト0使用設定
                light0SwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Material.UseLight0 : Logo3DMaterial.INIT_USE_LIGHT0;
                // The light switches record their Boolean without an UpdateGLParam argument,
                // unlike the text and geometry handlers.
                light0SwitchButton.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.UseLight0,
                        val =>
                        {
                            ControlBlock = true;
                            // Switch and document are set together, so undo turns the switch back
                            // as well.
                            light0SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight0 = (Boolean)val;
                            ControlBlock = false;
                        },
                        light0SwitchButton.Value);
                };
                //ライト1使用設定
                light1SwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Material.UseLight1 : Logo3DMaterial.INIT_USE_LIGHT1;
                // Same scheme for light 1.
                light1SwitchButton.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.UseLight1,
                        val =>
                        {
                            ControlBlock = true;
                            light1SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight1 = (Boolean)val;
                            ControlBlock = false;
                        },
                        light1SwitchButton.Value);
                };
                //ライト2使用設定
                light2SwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Material.UseLight2 : Logo3DMaterial.INIT_USE_LIGHT2;
                // Same scheme for light 2.
                light2SwitchButton.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.UseLight2,
                        val =>
                        {
                            ControlBlock = true;
                            light2SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight2 = (Boolean)val;
                            ControlBlock = false;
                        },
                        light2SwitchButton.Value);
                };
                //ライト3使用設定
                light3SwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Material.UseLight3 : Logo3DMaterial.INIT_USE_LIGHT3;
                // Same scheme for light 3.
                light3SwitchButton.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.UseLight3,
                        val =>
                        {
                            ControlBlock = true;
                            light3SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight3 = (Boolean)val;
                            ControlBlock = false;
                        },
                        light3SwitchButton.Value);
                };

                //ライト0色設定
                light0ColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Light0.Intensity : Logo3DMaterial.INIT_LIGHT0_INTENSITY;
                // Light colours record the picker's Color with no UpdateGLParam argument.
                light0ColorPickerButton.SelectedColorChanged +=
                    (o, e) =>
                    {
                        if (Document == null || ControlBlock)
                            return;
                        Document.ModifyParameter(
                            () => Document.TextEntity.TextSetting.Material.Light0.Intensity,
                            val =>
                            {
                                ControlBlock = true;
                                // The setter writes the colour to both the light and the picker
                                // under ControlBlock.
                                light0ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light0.Intensity = (Color)val;
                                ControlBlock = false;
                            },
                            light0ColorPickerButton.SelectedColor);
                    };
                //ライト1色設定
                light1ColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Light1.Intensity : Logo3DMaterial.INIT_LIGHT1_INTENSITY;
                // Light 1 colour, as for light 0.
                light1ColorPickerButton.SelectedColorChanged +=
                    (o, e) =>
                    {
                        if (Document == null || ControlBlock)
                            return;
                        Document.ModifyParameter(
                            () => Document.TextEntity.TextSetting.Material.Light1.Intensity,
                            val =>
                            {
                                ControlBlock = true;
                                light1ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light1.Intensity = (Color)val;
                                ControlBlock = false;
                            },
                            light1ColorPickerButton.SelectedColor);
                    };
                //ライト2色設定
                light2ColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Light2.Intensity : Logo3DMaterial.INIT_LIGHT2_INTENSITY;
                // Light 2 colour, as for light 0.
                light2ColorPickerButton.SelectedColorChanged +=
                    (o, e) =>
                    {
                        if (Document == null || ControlBlock)
                            return;
                        Document.ModifyParameter(
                            () => Document.TextEntity.TextSetting.Material.Light2.Intensity,
                            val =>
                            {
                                ControlBlock = true;
                                light2ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light2.Intensity = (Color)val;
                                ControlBlock = false;
                            },
                            light2ColorPickerButton.SelectedColor);
                    };
                //ライト３色設定
                light3ColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Light3.Intensity : Logo3DMaterial.INIT_LIGHT3_INTENSITY;
                // Light 3 colour, as for light 0.
                light3ColorPickerButton.SelectedColorChanged +=
                    (o, e) =>
                    {
                        if (Document == null || ControlBlock)
                            return;
                        Document.ModifyParameter(
                            () => Document.TextEntity.TextSetting.Material.Light3.Intensity,
                            val =>
                            {
                                ControlBlock = true;
                                light3ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light3.Intensity = (Color)val;
                                ControlBlock = false;
                            },
                            light3ColorPickerButton.SelectedColor);
                    };

                //ライト0円形エリア
                savedLight0Pos = Document != null ? Document.TextEntity.TextSetting.Material.Light0.Position : Logo3DMaterial.INIT_LIGHT0_POSITION;
                // The back flag starts false when there is no document. There is no INIT constant
                // for it here.
                savedLight0IsBack = Document != null ? Document.TextEntity.TextSetting.Material.Light0.IsBackPosition : false;
                // The control starts on the same position as savedLight0Pos, so the first recorded
                // drag has the right undo value.
                light0CircleArea.UV = Document != null ? Document.TextEntity.TextSetting.Material.Light0.Position : Logo3DMaterial.INIT_LIGHT0_POSITION;
                // UVChanging fires while the pad is being dragged. It writes the position and back
                // flag straight into the document and redraws without recording, so the light
                // moves live.
                light0CircleArea.UVChanging += (o, e) =>
                {
                    if (Document == null) //初回起動時にリソース読み込み完了する前から、このコントロールがバインドされてしまい、そのたびに呼び出されている
                        return;

                    // Only a COCircleAreaControl sender can supply the back flag, so other senders
                    // are ignored.
                    COCircleAreaControl circleArea = (o as COCircleAreaControl);
                    if (circleArea == null)
                        return;

                    Document.TextEntity.TextSetting.Material.Light0.Position = e.UV;
                    Document.TextEntity.TextSetting.Material.Light0.IsBackPosition = circleArea.IsBack;
                    Document.UpdateAllViews(null, 1/*intensive*/, null);
                };
                // UVChanged fires once the drag is released. The getter returns the saved fields,
                // not the document, because UVChanging has already overwritten the document. The
                // saved pair is therefore the value an undo goes back to.
                light0CircleArea.UVChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => new object[] { savedLight0Pos, savedLight0IsBack },
                        val =>
                        {
                            ControlBlock = true;
                            object[] values = (object[])val;
                            // The setter refreshes the saved fields first, so the next drag's undo
                            // value matches what is now shown, and then writes control and
                            // document.
                            savedLight0Pos = (PointF)values[0];
                            savedLight0IsBack = (Boolean)values[1];
                            light0CircleArea.UV = savedLight0Pos;
                            light0CircleArea.IsBack = savedLight0IsBack;
                            Document.TextEntity.TextSetting.Material.Light0.Position = savedLight0Pos;
                            Document.TextEntity.TextSetting.Material.Light0.IsBackPosition = savedLight0IsBack;
                            ControlBlock = false;
                        },
                        new object[] { light0CircleArea.UV, light0CircleArea.IsBack });
                };

                //ライト1円形エリア
                savedLight1Pos = Document != null ? Document.TextEntity.TextSetting.Material.Light1.Position : Logo3DMaterial.INIT_LIGHT1_POSITION;
                // Light 1 uses the same preview-then-record scheme as light 0, with its own saved
                // pair.
                savedLight1IsBack = Document != null ? Document.TextEntity.TextSetting.Material.Light1.IsBackPosition : false;
                light1CircleArea.UV = Document != null ? Document.TextEntity.TextSetting.Material.Light1.Position : Logo3DMaterial.INIT_LIGHT1_POSITION;
                // Live preview for light 1: the document is written directly and nothing is
                // recorded.
                light1CircleArea.UVChanging += (o, e) =>
                {
                    if (Document == null) //初回起動時にリソース読み込み完了する前から、このコントロールがバインドされてしまい、そのたびに呼び出されている
                        return;

                    COCircleAreaControl circleArea = (o as COCircleAreaControl);
                    if (circleArea == null)
                        return;

                    Document.TextEntity.TextSetting.Material.Light1.Position = e.UV;
                    Document.TextEntity.TextSetting.Material.Light1.IsBackPosition = circleArea.IsBack;
                    Document.UpdateAllViews(null, 1/*intensive*/, null);
                };
                // Recorded on release, with savedLight1Pos and savedLight1IsBack as the undo
                // value.
                light1CircleArea.UVChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => new object[] { savedLight1Pos, savedLight1IsBack },
                        val =>
                        {
                            ControlBlock = true;
                            object[] values = (object[])val;
                            savedLight1Pos = (PointF)values[0];
                            savedLight1IsBack = (Boolean)values[1];
                            light1CircleArea.UV = savedLight1Pos;
                            light1CircleArea.IsBack = savedLight1IsBack;
                            Document.TextEntity.TextSetting.Material.Light1.Position = savedLight1Pos;
                            Document.TextEntity.TextSetting.Material.Light1.IsBackPosition = savedLight1IsBack;
                            ControlBlock = false;
                        },
                        new object[] { light1CircleArea.UV, light1CircleArea.IsBack });
                };

                //ライト2円形エリア
                savedLight2Pos = Document != null ? Document.TextEntity.TextSetting.Material.Light2.Position : Logo3DMaterial.INIT_LIGHT2_POSITION;
                // Light 2 uses the same preview-then-record scheme.
                savedLight2IsBack = Document != null ? Document.TextEntity.TextSetting.Material.Light2.IsBackPosition : false;
                light2CircleArea.UV = Document != null ? Document.TextEntity.TextSetting.Material.Light2.Position : Logo3DMaterial.INIT_LIGHT2_POSITION;
                // Live preview for light 2.
                light2CircleArea.UVChanging += (o, e) =>
                {
                    if (Document == null) //初回起動時にリソース読み込み完了する前から、このコントロールがバインドされてしまい、そのたびに呼び出されている
                        return;

                    COCircleAreaControl circleArea = (o as COCircleAreaControl);
                    if (circleArea == null)
                        return;

                    Document.TextEntity.TextSetting.Material.Light2.Position = e.UV;
                    Document.TextEntity.TextSetting.Material.Light2.IsBackPosition = circleArea.IsBack;
                    Document.UpdateAllViews(null, 1/*intensive*/, null);
                };
                // Recorded on release from the saved pair for light 2.
                light2CircleArea.UVChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => new object[] { savedLight2Pos, savedLight2IsBack },
                        val =>
                        {
                            ControlBlock = true;
                            object[] values = (object[])val;
                            savedLight2Pos = (PointF)values[0];
                            savedLight2IsBack = (Boolean)values[1];
                            light2CircleArea.UV = savedLight2Pos;
                            light2CircleArea.IsBack = savedLight2IsBack;
                            Document.TextEntity.TextSetting.Material.Light2.Position = savedLight2Pos;
                            Document.TextEntity.TextSetting.Material.Light2.IsBackPosition = savedLight2IsBack;
                            ControlBlock = false;
                        },
                        new object[] { light2CircleArea.UV, light2CircleArea.IsBack });
                };

                //ライト3円形エリア
                savedLight3Pos = Document != null ? Document.TextEntity.TextSetting.Material.Light3.Position : Logo3DMaterial.INIT_LIGHT3_POSITION;
                // Light 3 uses the same preview-then-record scheme.
                savedLight3IsBack = Document != null ? Document.TextEntity.TextSetting.Material.Light3.IsBackPosition : false;
                light3CircleArea.UV = Document != null ? Document.TextEntity.TextSetting.Material.Light3.Position : Logo3DMaterial.INIT_LIGHT3_POSITION;
                // Live preview for light 3.
                light3CircleArea.UVChanging += (o, e) =>
                {
                    if (Document == null) //初回起動時にリソース読み込み完了する前から、このコントロールがバインドされてしまい、そのたびに呼び出されている
                        return;

                    COCircleAreaControl circleArea = (o as COCircleAreaControl);
                    if (circleArea == null)
                        return;

                    Document.TextEntity.TextSetting.Material.Light3.Position = e.UV;
                    Document.TextEntity.TextSetting.Material.Light3.IsBackPosition = circleArea.IsBack;
                    Document.UpdateAllViews(null, 1/*intensive*/, null);
                };
                // Recorded on release from the saved pair for light 3.
                light3CircleArea.UVChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;

                    Document.ModifyParameter(
                        () => new object[] { savedLight3Pos, savedLight3IsBack },
                        val =>
                        {
                            ControlBlock = true;
                            object[] values = (object[])val;
                            savedLight3Pos = (PointF)values[0];
                            savedLight3IsBack = (Boolean)values[1];
                            light3CircleArea.UV = savedLight3Pos;
                            light3CircleArea.IsBack = savedLight3IsBack;
                            Document.TextEntity.TextSetting.Material.Light3.Position = savedLight3Pos;
                            Document.TextEntity.TextSetting.Material.Light3.IsBackPosition = savedLight3IsBack;
                            ControlBlock = false;
                        },
                        new object[] { light3CircleArea.UV, light3CircleArea.IsBack });
                };

                //環境光の色
                ambientColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Ambient : Logo3DMaterial.INIT_AMBIENT;
                // Ambient colour is recorded like the light colours, with no UpdateGLParam
                // argument.
                ambientColorPickerButton.SelectedColorChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.Ambient,
                        val =>
                        {
                            ControlBlock = true;
                            ambientColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Ambient = (Color)val;
                            ControlBlock = false;
                        },
                        ambientColorPickerButton.SelectedColor);
                };

                //拡散光の色
                diffuseColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Diffuse : Logo3DMaterial.INIT_DIFFUSE;
                // Diffuse colour follows the same pattern.
                diffuseColorPickerButton.SelectedColorChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.Diffuse,
                        val =>
                        {
                            ControlBlock = true;
                            diffuseColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Diffuse = (Color)val;
                            ControlBlock = false;
                        },
                        diffuseColorPickerButton.SelectedColor);
                };

                //鏡面光の色
                specularColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Specular : Logo3DMaterial.INIT_SPECULAR;
                // Specular colour follows the same pattern.
                specularColorPickerButton.SelectedColorChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.Specular,
                        val =>
                        {
                            ControlBlock = true;
                            specularColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Specular = (Color)val;
                            ControlBlock = false;
                        },
                        specularColorPickerButton.SelectedColor);
                };

                //光沢度
                shininessIntegerInput.Value = shininessSlider.Value = Logo3DMaterial.GetShininessFrom(Document != null ? Document.TextEntity.TextSetting.Material.Shininess : Logo3DMaterial.INIT_SHININESS);
                // The controls and the commands hold shininess in the form
                // Logo3DMaterial.GetShininessFrom returns for the document value. The setter
                // converts back with the same method before storing it in the material.
                shininessIntegerInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    // The slider is mirrored silently so that only this handler records.
                    shininessSlider.Value = shininessIntegerInput.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Logo3DMaterial.GetShininessFrom(Document.TextEntity.TextSetting.Material.Shininess),
                        val =>
                        {
                            ControlBlock = true;
                            shininessIntegerInput.Value = shininessSlider.Value = (Int32)val;
                            // The value is stored in the material only after conversion by
                            // GetShininessFrom.
                            Document.TextEntity.TextSetting.Material.Shininess = Logo3DMaterial.GetShininessFrom((Int32)val);
                            ControlBlock = false;
                        },
                        shininessIntegerInput.Value);
                };
                // Slider side of the shininess pair: the box is updated silently, then the slider
                // value is recorded.
                shininessSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    shininessIntegerInput.Value = shininessSlider.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Logo3DMaterial.GetShininessFrom(Document.TextEntity.TextSetting.Material.Shininess),
                        val =>
                        {
                            ControlBlock = true;
                            shininessIntegerInput.Value = shininessSlider.Value = (Int32)val;
                            Document.TextEntity.TextSetting.Material.Shininess = Logo3DMaterial.GetShininessFrom((Int32)val);
                            ControlBlock = false;
                        },
                        shininessSlider.Value);
                };

                //テクスチャー

                //テクスチャーパネル内領域の描画
                textureInnerPanel.Paint += (o, e) =>
                {
                    // The preview image below is scaled with high-quality bicubic interpolation.
                    e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    // cellSize is the edge length in pixels of one checkerboard cell drawn behind the
                    // texture, so that transparent texture areas show a pattern.
                    int cellSize = 8;
                    // Enough cells to cover the panel, rounding up. A 100×60 panel needs
                    // ceil(12.5) = 13 by ceil(7.5) = 8 cells, and the last row and column are
                    // clipped by the panel edge.
                    Int32
                        numX = (Int32)Math.Ceiling((Single)textureInnerPanel.Width / cellSize),
                        numY = (Int32)Math.Ceiling((Single)textureInnerPanel.Height / cellSize);
                    for (Int32 j = 0; j < numY; ++j)
                    {
                        Boolean isYEven = j % 2 == 0;
                        for (Int32 i = 0; i < numX; ++i)
                        {
                            Boolean isXEven = i % 2 == 0;
                            // A cell is white where row and column parity differ and light grey
                            // where they match, so cell (0,0) is grey and (1,0) white. Each brush
                            // is disposed right after its cell is filled.
                            using (var cellBrush = new SolidBrush(isXEven ^ isYEven ? Color.White : Color.FromArgb(210, 210, 210)))
                                e.Graphics.FillRectangle(cellBrush, i * cellSize, j * cellSize, cellSize, cellSize);
                        }
                    }
                    // The texture is drawn only when the document has one. Otherwise only the
                    // checkerboard and border show.
                    if (Document != null && Document.TextEntity.TextSetting.Material.TextureImage != null)
                    {
                        int
                            destPaneW = textureInnerPanel.Width,
                            destPaneH = textureInnerPanel.Height;
                        Bitmap srcTexImage = Document.TextEntity.TextSetting.Material.TextureImage;
                        // The scale is chosen from the image's longer side: width for a landscape
                        // image, height otherwise. A 400×200 image in a 100×80 panel gets 100 /
                        // 400 = 0.25, giving 100×50.
                        double ratio = srcTexImage.Width > srcTexImage.Height ? (double)destPaneW / srcTexImage.Width : (double)destPaneH / srcTexImage.Height;
                        int
                            destTexW = (Int32)Math.Round(srcTexImage.Width * ratio),
                            destTexH = (Int32)Math.Round(srcTexImage.Height * ratio);
                        // The leftover space is halved with a shift to centre the image, so that
                        // 100×50 image is drawn at (0, 15).
                        e.Graphics.DrawImage(srcTexImage, (destPaneW - destTexW) >> 1, (destPaneH - destTexH) >> 1, destTexW, destTexH);
                    }
                    // The border is drawn last, one pixel in from the right and bottom, so the
                    // whole outline stays inside the panel.
                    using (var borderPen = new Pen(textureInnerPanel.Style.BorderColor.Color))
                        e.Graphics.DrawRectangle(borderPen, 0, 0, textureInnerPanel.Width - 1, textureInnerPanel.Height - 1);
                };

                //テクスチャー画像がドラッグ中
                texturePanel.DragEnter += (o, e) =>
                {
                    //画像ファイルならコピー可能として表示し、そうでなければコピー不可
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        // Only a drop of exactly one file whose lower-cased extension is among the
                        // nine listed image types is accepted. Anything else leaves Effect
                        // unchanged.
                        string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                        if (filePaths.Length == 1)
                        {
                            // Lower-casing makes the check case-insensitive, so ".PNG" passes as
                            // well.
                            string extension = Path.GetExtension(filePaths[0]).ToLower();
                            if (extension == ".bmp" || extension == ".gif" || extension == ".jpg" || extension == ".jpeg" || extension == ".tif" || extension == ".tiff" || extension == ".png" || extension == ".emf" || extension == ".wmf")
                                e.Effect = DragDropEffects.All;
                        }
                    }
                };

                //テクスチャー画像読み込み関数
                {
                    loadTextureFile = (texFilePath, isCommand) =>
                    {
                        // Nothing happens without a document, so no file is even opened.
                        if (Document == null)
                            return;

                        Bitmap textureBitmap = null;
                        try
                        {
                            // The image is decoded from a FileStream and copied while the stream is
                            // open, since GDI+ may read an image's stream again when it is drawn.
                            // Any error while opening or decoding leaves textureBitmap null; the
                            // user is told, and the load is abandoned.
                            using (FileStream textureFileStream = new FileStream(texFilePath, FileMode.Open, FileAccess.Read))
                            using (Image streamImage = Bitmap.FromStream(textureFileStream))
                                textureBitmap = new Bitmap(streamImage);
                        }
                        catch { MessageBox.Show("テクスチャー画像の読み込みに失敗しました。", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        // After a failed read the handler stops, so the document keeps its
                        // previous texture.
                        if (textureBitmap == null)
                            return;

                        // The recorded path passes the new bitmap as the redo value. The getter
                        // captures the current image, so undo restores it.
                        if (isCommand)
                            Document.ModifyParameter(
                                () => Document.TextEntity.TextSetting.Material.TextureImage,
                                val =>
                                {
                                    Document.TextEntity.TextSetting.Material.TextureImage = (Bitmap)val;
                                    // The preview panel repaints on undo and redo, since it draws
                                    // straight from the document.
                                    textureInnerPanel.Invalidate();
                                },
                                textureBitmap,
                                Logo3DGLControl.UpdateGLParam.Texture | Logo3DGLControl.UpdateGLParam.TextureProjection);
                        else
                        {
                            // Without a command the image is set directly, and no undo entry is
                            // created.
                            Document.TextEntity.TextSetting.Material.TextureImage = textureBitmap;
                            textureInnerPanel.Invalidate();
                            // Texture and TextureProjection are both requested, because a
                            // new image needs the texture uploaded as well as its projection.
                            Document.UpdateAllViews(null, 1/*intensive*/, Logo3DGLControl.UpdateGLParam.Texture | Logo3DGLControl.UpdateGLParam.TextureProjection);
                        }
                    };
                }

                //テクスチャー画像がドロップされた時
                texturePanel.DragDrop += (sender, e) =>
                {
                    // DragEnter only lets a single image file through, so the first path is the
                    // only one.
                    if (Document == null)
                        return;
                    string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                    //テクスチャ画像を読み込んで設定する
                    loadTextureFile(filePaths[0], true);
                };

                //テクスチャプリセットボタン
                texturePresetButton.Click += (sender, e) =>
                {
                    // Shows an information message first, then the same file dialog the browse
                    // button opens.
                    MessageBox.Show("製品版のオンラインユーザー登録をしてアクティベーションすると、すべてのテクスチャ素材をダウンロードできます。", ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The first extension in the filter. The format string below places .jpeg
                    // ahead of the other eight.
                    string availabeEXT = ".jpeg";
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.RestoreDirectory = true;
                    fileDialog.Multiselect = false;

                    //テクスチャー画像のファイルパスを選択する
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    // The start folder is the texture subfolder beside the running executable.
                    folderBrowserDialog.SelectedPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    fileDialog.InitialDirectory = Path.Combine(folderBrowserDialog.SelectedPath, "テクスチャー画像");

                    // When that folder is missing, a further subfolder name is appended to it and
                    // used as the start folder instead.
                    if (!Directory.Exists(fileDialog.InitialDirectory))
                        fileDialog.InitialDirectory = Path.Combine(fileDialog.InitialDirectory, "Example textures");

                    //選択フィルタの設定
                    fileDialog.Filter = String.Format(CultureInfo.CurrentCulture, "テクスチャー画像|*{0};*{1};*{2};*{3};*{4};*{5};*{6};*{7};*{8}", availabeEXT, ".bmp", ".gif", ".jpg", ".tif", ".tiff", ".png", ".emf", ".wmf");
                    fileDialog.FilterIndex = 1;

                    DialogResult result = DialogResult.OK;
                    // ControlBlock covers the modal dialog, and only OK continues.
                    ControlBlock = true;
                    result = fileDialog.ShowDialog();
                    ControlBlock = false;
                    if (result != DialogResult.OK)
                        return;

                    // The chosen file is loaded as an undoable command.
                    loadTextureFile(fileDialog.FileName, true);
                };
                //テクスチャ画像ファイル指定ボタン
                textureFileBrowseButton.Click += (sender, e) =>
                {
                    // Same dialog set-up as the preset button, without the message.
                    string availabeEXT = ".jpeg";
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.RestoreDirectory = true;
                    fileDialog.Multiselect = false;

                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    folderBrowserDialog.SelectedPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    fileDialog.InitialDirectory = Path.Combine(folderBrowserDialog.SelectedPath, "テクスチャー画像");

                    if (!Directory.Exists(fileDialog.InitialDirectory))
                        fileDialog.InitialDirectory = Path.Combine(fileDialog.InitialDirectory, "Example textures");

                    //選択フィルタの設定
                    fileDialog.Filter = String.Format(CultureInfo.CurrentCulture, "テクスチャー画像|*{0};*{1};*{2};*{3};*{4};*{5};*{6};*{7};*{8}", availabeEXT, ".bmp", ".gif", ".jpg", ".tif", ".tiff", ".png", ".emf", ".wmf");
                    fileDialog.FilterIndex = 1;

                    DialogResult result = DialogResult.OK;
                    // ControlBlock is held while the dialog is open, as for the other modal
                    // dialogs.
                    ControlBlock = true;
                    result = fileDialog.ShowDialog();
                    ControlBlock = false;
                    if (result != DialogResult.OK)
                        return;

                    //テクスチャ画像を読み込んで設定する
                    loadTextureFile(fileDialog.FileName, true);
                };

                //テクスチャー回転
                savedTextureRotateDegree = Document != null ? Document.TextEntity.TextSetting.Material.TextureRotationDegree : Logo3DMaterial.INIT_TEXTURE_ROTATION_DEGREE;
                // The dial is placed from the degree value. savedTextureRotateDegree is the undo
                // value for its next change.
                textureRotateCircleArea.SetUVFromDegree(savedTextureRotateDegree);
                // Live preview while the dial turns: the angle is written to the document and only
                // TextureProjection is refreshed. Nothing is recorded.
                textureRotateCircleArea.UVChanging += (o, e) =>
                {
                    if (Document == null)
                        return;

                    //テクスチャー回転角度の反映
                    Document.TextEntity.TextSetting.Material.TextureRotationDegree = textureRotateCircleArea.Degree;
                    Document.UpdateAllViews(null, 1/*intensive*/, Logo3DGLControl.UpdateGLParam.TextureProjection);
                };
                // Recorded on release with savedTextureRotateDegree as the undo value, since the
                // preview has already changed the document.
                textureRotateCircleArea.UVChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;

                    //テクスチャー回転角度の反映
                    Document.ModifyParameter(
                        () => savedTextureRotateDegree,
                        val =>
                        {
                            ControlBlock = true;
                            // The setter re-syncs the saved angle, the document and the dial
                            // together.
                            savedTextureRotateDegree = Document.TextEntity.TextSetting.Material.TextureRotationDegree = (Single)val;
                            textureRotateCircleArea.SetUVFromDegree(savedTextureRotateDegree);
                            ControlBlock = false;
                        },
                        textureRotateCircleArea.Degree,
                        Logo3DGLControl.UpdateGLParam.TextureProjection);
                };

                //テクスチャーオフセット
                savedTextureTranslation = Document != null ? Document.TextEntity.TextSetting.Material.TextureTranslation : Logo3DMaterial.INIT_TEXTURE_TRANSLATION;
                // The square pad starts on the same offset as savedTextureTranslation.
                textureTranslationSquareArea.UV = savedTextureTranslation;
                // Live preview of the texture offset: the document is written directly, with a
                // TextureProjection refresh.
                textureTranslationSquareArea.UVChanging += (o, e) =>
                {
                    if (Document == null)
                        return;

                    //テクスチャー平行移動量の更新
                    Document.TextEntity.TextSetting.Material.TextureTranslation = e.UV;
                    Document.UpdateAllViews(null, 1/*intensive*/, Logo3DGLControl.UpdateGLParam.TextureProjection);
                };
                // Recorded on release, returning to savedTextureTranslation on undo.
                textureTranslationSquareArea.UVChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;

                    //テクスチャー平行移動量の反映
                    Document.ModifyParameter(
                        () => savedTextureTranslation,
                        val =>
                        {
                            ControlBlock = true;
                            // One chained assignment updates the saved offset, the document and
                            // the pad, in that order from right to left.
                            textureTranslationSquareArea.UV = Document.TextEntity.TextSetting.Material.TextureTranslation = savedTextureTranslation = (PointF)val;
                            ControlBlock = false;
                        },
                        textureTranslationSquareArea.UV,
                        Logo3DGLControl.UpdateGLParam.TextureProjection);
                };

                //テクスチャースケール
                textureScaleDoubleInput.Value = (Double)(Document != null ? Document.TextEntity.TextSetting.Material.TextureScaling : Logo3DMaterial.INIT_TEXTURE_SCALING);
                // The slider holds hundredths of the scale, so 1.25 shows as 125.
                textureScaleSlider.Value = (Int32)Math.Round(textureScaleDoubleInput.Value * 100);
                // Numeric-box edit: the slider follows silently and the box's double is recorded
                // with a TextureProjection refresh.
                textureScaleDoubleInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    textureScaleSlider.Value = (Int32)Math.Round(textureScaleDoubleInput.Value * 100);
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.TextureScaling,
                        val =>
                        {
                            ControlBlock = true;
                            // Convert.ToSingle accepts both the boxed double new value and the
                            // boxed float saved by the getter.
                            textureScaleDoubleInput.Value = (Double)(Document.TextEntity.TextSetting.Material.TextureScaling = Convert.ToSingle(val));
                            textureScaleSlider.Value = (Int32)Math.Round(textureScaleDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        textureScaleDoubleInput.Value,
                        Logo3DGLControl.UpdateGLParam.TextureProjection);
                };
                // Slider edit: the box shows value / 100, and that float is recorded.
                textureScaleSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    textureScaleDoubleInput.Value = (Double)(textureScaleSlider.Value / 100f);
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.TextureScaling,
                        val =>
                        {
                            ControlBlock = true;
                            // Slider commands carry a boxed float, unboxed directly.
                            textureScaleDoubleInput.Value = (Double)(Document.TextEntity.TextSetting.Material.TextureScaling = (Single)val);
                            textureScaleSlider.Value = (Int32)Math.Round(textureScaleDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        textureScaleSlider.Value / 100f,
                        Logo3DGLControl.UpdateGLParam.TextureProjection);
                };

                //「テクスチャをクリアする」ボタン
                textureClearButton.Click += (o, e) =>
                {
                    // Clears the texture with no confirmation. The new value is null, and both
                    // Texture and TextureProjection are refreshed.
                    if (Document == null || ControlBlock)
                        return;
                    // Clearing the texture is recorded as a command, so it can be undone.
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.TextureImage,
                        ChangeTexture,
                        null,
                        Logo3DGLControl.UpdateGLParam.Texture | Logo3DGLControl.UpdateGLParam.TextureProjection);
                };

                //「材質設定をクリアする」ボタン
                materialSettingClearButton.Click += (o, e) =>
                {
                    // Resets the whole material after a confirmation.
                    if (Document == null || ControlBlock)
                        return;

                    DevComponents.DotNetBar.eTaskDialogResult result = DevComponents.DotNetBar.eTaskDialogResult.Ok;
                    ControlBlock = true;
                    result = DevComponents.DotNetBar.TaskDialog.Show("材質の内容を初期状態に戻しますか?", "確認", "", DevComponents.DotNetBar.eTaskDialogButton.OkCancel, DevComponents.DotNetBar.eTaskDialogIcon.Question);
                    ControlBlock = false;
                    if (result != DevComponents.DotNetBar.eTaskDialogResult.Ok)
                        return;

                    // Start values for texture offset and rotation, copied into locals and passed
                    // as the new values further down.
                    PointF updateTextureTranslation = Logo3DMaterial.INIT_TEXTURE_TRANSLATION;
                    Single updateTextureRotateDegree = Logo3DMaterial.INIT_TEXTURE_ROTATION_DEGREE;
                    // The twenty resets below form one group, so one undo restores the whole
                    // material.
                    Document.CommandProcessor.BeginMultiCommands();
                    // Light switches go back to their INIT values first.
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.UseLight0,
                        val =>
                        {
                            ControlBlock = true;
                            light0SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight0 = (Boolean)val;
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_USE_LIGHT0);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.UseLight1,
                        val =>
                        {
                            ControlBlock = true;
                            light1SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight1 = (Boolean)val;
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_USE_LIGHT1);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.UseLight2,
                        val =>
                        {
                            ControlBlock = true;
                            light2SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight2 = (Boolean)val;
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_USE_LIGHT2);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.UseLight3,
                        val =>
                        {
                            ControlBlock = true;
                            light3SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight3 = (Boolean)val;
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_USE_LIGHT3);
                    // Light colours go back to their INIT intensities.
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.Light0.Intensity,
                        val =>
                        {
                            ControlBlock = true;
                            light0ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light0.Intensity = (Color)val;
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_LIGHT0_INTENSITY);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.Light1.Intensity,
                        val =>
                        {
                            ControlBlock = true;
                            light1ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light1.Intensity = (Color)val;
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_LIGHT1_INTENSITY);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.Light2.Intensity,
                        val =>
                        {
                            ControlBlock = true;
                            light2ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light2.Intensity = (Color)val;
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_LIGHT2_INTENSITY);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.Light3.Intensity,
                        val =>
                        {
                            ControlBlock = true;
                            light3ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light3.Intensity = (Color)val;
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_LIGHT3_INTENSITY);
                    // Each light returns to its INIT position with the back flag false, as one
                    // array per light. These four resets pass UpdateGLParam.Texture.
                    Document.ModifyParameter(
                        () => new object[] { savedLight0Pos, savedLight0IsBack },
                        val =>
                        {
                            ControlBlock = true;
                            // Unpacked in the same position-then-flag order as the new-value
                            // array.
                            object[] values = (object[])val;
                            savedLight0Pos = (PointF)values[0];
                            savedLight0IsBack = (Boolean)values[1];
                            light0CircleArea.UV = savedLight0Pos;
                            light0CircleArea.IsBack = savedLight0IsBack;
                            Document.TextEntity.TextSetting.Material.Light0.Position = savedLight0Pos;
                            Document.TextEntity.TextSetting.Material.Light0.IsBackPosition = savedLight0IsBack;
                            ControlBlock = false;
                        },
                        new object[] { Logo3DMaterial.INIT_LIGHT0_POSITION, false },
                        Logo3DGLControl.UpdateGLParam.Texture);
                    Document.ModifyParameter(
                        () => new object[] { savedLight1Pos, savedLight1IsBack },
                        val =>
                        {
                            ControlBlock = true;
                            object[] values = (object[])val;
                            savedLight1Pos = (PointF)values[0];
                            savedLight1IsBack = (Boolean)values[1];
                            light1CircleArea.UV = savedLight1Pos;
                            light1CircleArea.IsBack = savedLight1IsBack;
                            Document.TextEntity.TextSetting.Material.Light1.Position = savedLight1Pos;
                            Document.TextEntity.TextSetting.Material.Light1.IsBackPosition = savedLight1IsBack;
                            ControlBlock = false;
                        },
                        new object[] { Logo3DMaterial.INIT_LIGHT1_POSITION, false },
                        Logo3DGLControl.UpdateGLParam.Texture);
                    Document.ModifyParameter(
                        () => new object[] { savedLight2Pos, savedLight2IsBack },
                        val =>
                        {
                            ControlBlock = true;
                            object[] values = (object[])val;
                            savedLight2Pos = (PointF)values[0];
                            savedLight2IsBack = (Boolean)values[1];
                            light2CircleArea.UV = savedLight2Pos;
                            light2CircleArea.IsBack = savedLight2IsBack;
                            Document.TextEntity.TextSetting.Material.Light2.Position = savedLight2Pos;
                            Document.TextEntity.TextSetting.Material.Light2.IsBackPosition = savedLight2IsBack;
                            ControlBlock = false;
                        },
                        new object[] { Logo3DMaterial.INIT_LIGHT2_POSITION, false },
                        Logo3DGLControl.UpdateGLParam.Texture);
                    Document.ModifyParameter(
                        () => new object[] { savedLight3Pos, savedLight3IsBack },
                        val =>
                        {
                            ControlBlock = true;
                            object[] values = (object[])val;
                            savedLight3Pos = (PointF)values[0];
                            savedLight3IsBack = (Boolean)values[1];
                            light3CircleArea.UV = savedLight3Pos;
                            light3CircleArea.IsBack = savedLight3IsBack;
                            Document.TextEntity.TextSetting.Material.Light3.Position = savedLight3Pos;
                            Document.TextEntity.TextSetting.Material.Light3.IsBackPosition = savedLight3IsBack;
                            ControlBlock = false;
                        },
                        new object[] { Logo3DMaterial.INIT_LIGHT3_POSITION, false },
                        Logo3DGLControl.UpdateGLParam.Texture);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.Ambient,
                        val =>
                        {
                            ControlBlock = true;
                            ambientColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Ambient = (Color)val;
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_AMBIENT);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.Diffuse,
                        val =>
                        {
                            ControlBlock = true;
                            diffuseColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Diffuse = (Color)val;
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_DIFFUSE);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.Specular,
                        val =>
                        {
                            ControlBlock = true;
                            specularColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Specular = (Color)val;
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_SPECULAR);
                    // The reset value goes through GetShininessFrom, so it has the same integer
                    // form the controls and the getter use.
                    Document.ModifyParameter(
                        () => Logo3DMaterial.GetShininessFrom(Document.TextEntity.TextSetting.Material.Shininess),
                        val =>
                        {
                            ControlBlock = true;
                            shininessIntegerInput.Value = shininessSlider.Value = (Int32)val;
                            Document.TextEntity.TextSetting.Material.Shininess = Logo3DMaterial.GetShininessFrom((Int32)val);
                            ControlBlock = false;
                        },
                        Logo3DMaterial.GetShininessFrom(Logo3DMaterial.INIT_SHININESS));

                    // Null removes the texture image. The preview panel repaints after
                    // ControlBlock is lowered.
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.TextureImage,
                        val =>
                        {
                            ControlBlock = true;
                            Document.TextEntity.TextSetting.Material.TextureImage = (Bitmap)val;
                            ControlBlock = false;
                            textureInnerPanel.Invalidate();
                        },
                        null,
                        Logo3DGLControl.UpdateGLParam.Texture | Logo3DGLControl.UpdateGLParam.TextureProjection);
                    // The offset reset returns savedTextureTranslation on undo, like the pad's own
                    // handler.
                    Document.ModifyParameter(
                        () => savedTextureTranslation,
                        val => { ControlBlock = true; textureTranslationSquareArea.UV = Document.TextEntity.TextSetting.Material.TextureTranslation = savedTextureTranslation = (PointF)val; ControlBlock = false; },
                        updateTextureTranslation,
                        Logo3DGLControl.UpdateGLParam.TextureProjection);
                    // The rotation reset re-syncs the saved angle and the dial.
                    Document.ModifyParameter(
                        () => savedTextureRotateDegree,
                        val => { ControlBlock = true; savedTextureRotateDegree = Document.TextEntity.TextSetting.Material.TextureRotationDegree = (Single)val; textureRotateCircleArea.SetUVFromDegree(savedTextureRotateDegree); ControlBlock = false; },
                        updateTextureRotateDegree,
                        Logo3DGLControl.UpdateGLParam.TextureProjection);
                    // INIT_TEXTURE_SCALING is unboxed directly as Single in this setter, so it
                    // must box as a float.
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Material.TextureScaling,
                        val =>
                        {
                            ControlBlock = true;
                            textureScaleDoubleInput.Value = (Double)(Document.TextEntity.TextSetting.Material.TextureScaling = (Single)val);
                            textureScaleSlider.Value = (Int32)Math.Round(textureScaleDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        Logo3DMaterial.INIT_TEXTURE_SCALING,
                        Logo3DGLControl.UpdateGLParam.TextureProjection);
                    // Ends the material reset group.
                    Document.CommandProcessor.EndMultiCommands();
                };

            }

            //ジオメトリ
            {
                //アウトライン使用設定
                useBevelSwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.UseBevel : Logo3DGeometry.INIT_USE_BEVEL;
                // Bevel on or off, recorded with ChangeGeometry.
                useBevelSwitchButton.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.UseBevel,
                        val =>
                        {
                            ControlBlock = true;
                            // Switch and document set together under ControlBlock.
                            useBevelSwitchButton.Value = Document.TextEntity.TextSetting.Geometry.UseBevel = (Boolean)val;
                            ControlBlock = false;
                        },
                        useBevelSwitchButton.Value,
                        Logo3DGLControl.UpdateGLParam.ChangeGeometry);
                };

                //断面形状 ---------------------

                //断面形状ラジオボタン
                {
                    // Checks the radio button for the document's bevel type. With no document the
                    // linear button is checked. A type outside the three cases leaves the buttons
                    // as they are.
                    setBevelTypeRadioButtons = () =>
                    {
                        if (Document != null)
                        {
                            switch (Document.TextEntity.TextSetting.Geometry.BevelType)
                            {
                                case Logo3DGeometry.eBevelType.Liner:
                                    bevelTypeLinearRadioButton.Checked = true;
                                    break;
                                case Logo3DGeometry.eBevelType.ConvexBezier:
                                    bevelTypeConvexBezierRadioButton.Checked = true;
                                    break;
                                case Logo3DGeometry.eBevelType.SunkenBezier:
                                    bevelTypeSunkenBezierRadioButton.Checked = true;
                                    break;
                            }
                        }
                        else
                            bevelTypeLinearRadioButton.Checked = true;
                    };
                    // Called once so the radios match the document before any click.
                    setBevelTypeRadioButtons();
                }
                //断面形状変更関数
                bevelTypeRadioButtonChanged = () =>
                {
                    // Reads which radio button is now checked, falling back to Liner when none is,
                    // and records that type with ChangeGeometry.
                    Logo3DGeometry.eBevelType updateBevelType = Logo3DGeometry.eBevelType.Liner;
                    if (bevelTypeLinearRadioButton.Checked)
                        updateBevelType = Logo3DGeometry.eBevelType.Liner;
                    else if (bevelTypeConvexBezierRadioButton.Checked)
                        updateBevelType = Logo3DGeometry.eBevelType.ConvexBezier;
                    else if (bevelTypeSunkenBezierRadioButton.Checked)
                        updateBevelType = Logo3DGeometry.eBevelType.SunkenBezier;

                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.BevelType,
                        val =>
                        {
                            ControlBlock = true;
                            // The boxed enum is cast back to eBevelType before storing.
                            Document.TextEntity.TextSetting.Geometry.BevelType = (Logo3DGeometry.eBevelType)val;
                            // Checking one button here unchecks the other two. Their
                            // CheckedChanged handlers see ControlBlock and record nothing.
                            switch (Document.TextEntity.TextSetting.Geometry.BevelType)
                            {
                                case Logo3DGeometry.eBevelType.Liner:
                                    bevelTypeLinearRadioButton.Checked = true;
                                    break;
                                case Logo3DGeometry.eBevelType.ConvexBezier:
                                    bevelTypeConvexBezierRadioButton.Checked = true;
                                    break;
                                case Logo3DGeometry.eBevelType.SunkenBezier:
                                    bevelTypeSunkenBezierRadioButton.Checked = true;
                                    break;
                            }
                            ControlBlock = false;
                        },
                        updateBevelType,
                        Logo3DGLControl.UpdateGLParam.ChangeGeometry);
                };
                // Checking one radio button unchecks another, so CheckedChanged fires twice. Only
                // the newly checked button records the change, giving one command per click.
                bevelTypeLinearRadioButton.CheckedChanged += (o, e) => { if (bevelTypeLinearRadioButton.Checked && Document != null && !ControlBlock) bevelTypeRadioButtonChanged(); };
                // Same newly-checked guard as the linear button.
                bevelTypeConvexBezierRadioButton.CheckedChanged += (o, e) => { if (bevelTypeConvexBezierRadioButton.Checked && Document != null && !ControlBlock) bevelTypeRadioButtonChanged(); };
                bevelTypeSunkenBezierRadioButton.CheckedChanged += (o, e) => { if (bevelTypeSunkenBezierRadioButton.Checked && Document != null && !ControlBlock) bevelTypeRadioButtonChanged(); };

                //斜面距離
                bevelDistanceIntegerInput.Value = bevelDistanceSlider.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.BevelDistance : Logo3DGeometry.INIT_BEVEL_DISTANCE;
                // Bevel distance, kept in step between the numeric box and the slider.
                bevelDistanceIntegerInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    // The slider is set silently, so one edit records one command.
                    bevelDistanceSlider.Value = bevelDistanceIntegerInput.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.BevelDistance,
                        val =>
                        {
                            ControlBlock = true;
                            // One chained assignment sets the document, the box and the slider to
                            // the same integer.
                            bevelDistanceSlider.Value = bevelDistanceIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.BevelDistance = (Int32)val;
                            ControlBlock = false;
                        },
                        bevelDistanceIntegerInput.Value,
                        Logo3DGLControl.UpdateGLParam.ChangeGeometry);
                };
                // Slider side of the bevel distance pair.
                bevelDistanceSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    bevelDistanceIntegerInput.Value = bevelDistanceSlider.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.BevelDistance,
                        val =>
                        {
                            ControlBlock = true;
                            bevelDistanceSlider.Value = bevelDistanceIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.BevelDistance = (Int32)val;
                            ControlBlock = false;
                        },
                        bevelDistanceSlider.Value,
                        Logo3DGLControl.UpdateGLParam.ChangeGeometry);
                };

                //アウトライン輪郭拡大
                bevelOffsetIntegerInput.Value = bevelOffsetSlider.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.BevelOffset : Logo3DGeometry.INIT_BEVEL_OFFSET;
                // Bevel offset, using the same paired scheme and ChangeGeometry.
                bevelOffsetIntegerInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    bevelOffsetSlider.Value = bevelOffsetIntegerInput.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.BevelOffset,
                        val =>
                        {
                            ControlBlock = true;
                            bevelOffsetSlider.Value = bevelOffsetIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.BevelOffset = (Int32)val;
                            ControlBlock = false;
                        },
                        bevelOffsetIntegerInput.Value,
                        Logo3DGLControl.UpdateGLParam.ChangeGeometry);
                };
                // Slider side of the bevel offset pair.
                bevelOffsetSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    bevelOffsetIntegerInput.Value = bevelOffsetSlider.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.BevelOffset,
                        val =>
                        {
                            ControlBlock = true;
                            bevelOffsetSlider.Value = bevelOffsetIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.BevelOffset = (Int32)val;
                            ControlBlock = false;
                        },
                        bevelOffsetSlider.Value,
                        Logo3DGLControl.UpdateGLParam.ChangeGeometry);
                };

                //厚み
                thicknessIntegerInput.Value = thicknessSlider.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.Thickness : Logo3DGeometry.INIT_THICKNESS;
                // Thickness, using the same paired scheme and ChangeGeometry.
                thicknessIntegerInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    thicknessSlider.Value = thicknessIntegerInput.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.Thickness,
                        val =>
                        {
                            ControlBlock = true;
                            thicknessSlider.Value = thicknessIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.Thickness = (Int32)val;
                            ControlBlock = false;
                        },
                        thicknessIntegerInput.Value,
                        Logo3DGLControl.UpdateGLParam.ChangeGeometry);
                };
                // Slider side of the thickness pair.
                thicknessSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    thicknessIntegerInput.Value = thicknessSlider.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.Thickness,
                        val =>
                        {
                            ControlBlock = true;
                            thicknessSlider.Value = thicknessIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.Thickness = (Int32)val;
                            ControlBlock = false;
                        },
                        thicknessSlider.Value,
                        Logo3DGLControl.UpdateGLParam.ChangeGeometry);
                };

                //太さ
                boldnessIntegerInput.Value = boldnessSlider.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.Boldness : Logo3DGeometry.INIT_BOLDNESS;
                // Boldness requests ChangeTextOffset, unlike the other geometry integers.
                boldnessIntegerInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    boldnessSlider.Value = boldnessIntegerInput.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.Boldness,
                        val =>
                        {
                            ControlBlock = true;
                            boldnessSlider.Value = boldnessIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.Boldness = (Int32)val;
                            ControlBlock = false;
                        },
                        boldnessIntegerInput.Value,
                        Logo3DGLControl.UpdateGLParam.ChangeTextOffset);
                };
                // Slider side of the boldness pair, also with ChangeTextOffset.
                boldnessSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    boldnessIntegerInput.Value = boldnessSlider.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.Boldness,
                        val =>
                        {
                            ControlBlock = true;
                            boldnessSlider.Value = boldnessIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.Boldness = (Int32)val;
                            ControlBlock = false;
                        },
                        boldnessSlider.Value,
                        Logo3DGLControl.UpdateGLParam.ChangeTextOffset);
                };

                //細分度
                finenessIntegerInput.Value = finenessSlider.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.Fineness : Logo3DGeometry.INIT_FINENESS;
                // Fineness requests BuildTextPath, the same flag the text edits use.
                finenessIntegerInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    finenessSlider.Value = finenessIntegerInput.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.Fineness,
                        val =>
                        {
                            ControlBlock = true;
                            finenessSlider.Value = finenessIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.Fineness = (Int32)val;
                            ControlBlock = false;
                        },
                        finenessIntegerInput.Value,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };
                // Slider side of the fineness pair.
                finenessSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    finenessIntegerInput.Value = finenessSlider.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.Fineness,
                        val =>
                        {
                            ControlBlock = true;
                            finenessSlider.Value = finenessIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.Fineness = (Int32)val;
                            ControlBlock = false;
                        },
                        finenessSlider.Value,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };

                //滑らかさ
                smoothDegreeDoubleInput.Value = (Double)(Document != null ? Document.TextEntity.TextSetting.Geometry.SmoothingDegree : Logo3DGeometry.INIT_SMOOTHING_DEGREE);
                // The slider holds hundredths of the smoothing degree, so 0.5 shows as 50.
                smoothDegreeSlider.Value = (Int32)Math.Round(smoothDegreeDoubleInput.Value * 100);
                // Numeric-box edit: the slider follows silently, and the box's double is recorded.
                smoothDegreeDoubleInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    smoothDegreeSlider.Value = (Int32)Math.Round(smoothDegreeDoubleInput.Value * 100);
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.SmoothingDegree,
                        val =>
                        {
                            ControlBlock = true;
                            // Converted, since the box's value arrives as a boxed double.
                            smoothDegreeDoubleInput.Value = (Double)(Document.TextEntity.TextSetting.Geometry.SmoothingDegree = Convert.ToSingle(val));
                            smoothDegreeSlider.Value = (Int32)Math.Round(smoothDegreeDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        smoothDegreeDoubleInput.Value,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };
                // Slider edit: the box shows value / 100, and that float is recorded.
                smoothDegreeSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    smoothDegreeDoubleInput.Value = (Double)(smoothDegreeSlider.Value / 100f);
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.SmoothingDegree,
                        val =>
                        {
                            ControlBlock = true;
                            smoothDegreeDoubleInput.Value = (Double)(Document.TextEntity.TextSetting.Geometry.SmoothingDegree = (Single)val);
                            smoothDegreeSlider.Value = (Int32)Math.Round(smoothDegreeDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        smoothDegreeSlider.Value / 100f,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                };

                //フラットシェーディングにする
                flatShadingSwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.FlatShading : Logo3DGeometry.INIT_FLAT_SHADING;
                // Flat shading on or off, recorded with ChangeGeometry.
                flatShadingSwitchButton.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.FlatShading,
                        val =>
                        {
                            ControlBlock = true;
                            flatShadingSwitchButton.Value = Document.TextEntity.TextSetting.Geometry.FlatShading = (Boolean)val;
                            ControlBlock = false;
                        },
                        flatShadingSwitchButton.Value,
                        Logo3DGLControl.UpdateGLParam.ChangeGeometry);
                };

                //「ジオメトリ設定をクリアする」ボタン
                geometrySettingClearButton.Click += (o, e) =>
                {
                    // Unlike the other clear buttons, this one asks for no confirmation.
                    if (Document == null || ControlBlock)
                        return;

                    // Eight ModifyParameter resets, plus the radio-button change, form one
                    // undoable group.
                    Document.CommandProcessor.BeginMultiCommands();
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.UseBevel,
                        val =>
                        {
                            ControlBlock = true;
                            useBevelSwitchButton.Value = Document.TextEntity.TextSetting.Geometry.UseBevel = (Boolean)val;
                            ControlBlock = false;
                        },
                        Logo3DGeometry.INIT_USE_BEVEL,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                    // Set while ControlBlock is false. If another bevel type was checked, the
                    // CheckedChanged handler records the change to Liner through
                    // bevelTypeRadioButtonChanged inside this same group. If Liner was already
                    // checked, nothing fires and nothing is recorded.
                    bevelTypeLinearRadioButton.Checked = true;
                    // The resets between the first and the last pass no UpdateGLParam, while those
                    // two request BuildTextPath.
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.BevelDistance,
                        val =>
                        {
                            ControlBlock = true;
                            bevelDistanceSlider.Value = bevelDistanceIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.BevelDistance = (Int32)val;
                            ControlBlock = false;
                        },
                        Logo3DGeometry.INIT_BEVEL_DISTANCE);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.BevelOffset,
                        val =>
                        {
                            ControlBlock = true;
                            bevelOffsetSlider.Value = bevelOffsetIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.BevelOffset = (Int32)val;
                            ControlBlock = false;
                        },
                        Logo3DGeometry.INIT_BEVEL_OFFSET);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.Thickness,
                        val =>
                        {
                            ControlBlock = true;
                            thicknessSlider.Value = thicknessIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.Thickness = (Int32)val;
                            ControlBlock = false;
                        },
                        Logo3DGeometry.INIT_THICKNESS);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.Boldness,
                        val =>
                        {
                            ControlBlock = true;
                            boldnessSlider.Value = boldnessIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.Boldness = (Int32)val;
                            ControlBlock = false;
                        },
                        Logo3DGeometry.INIT_BOLDNESS);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.Fineness,
                        val =>
                        {
                            ControlBlock = true;
                            finenessSlider.Value = finenessIntegerInput.Value = Document.TextEntity.TextSetting.Geometry.Fineness = (Int32)val;
                            ControlBlock = false;
                        },
                        Logo3DGeometry.INIT_FINENESS);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.SmoothingDegree,
                        val =>
                        {
                            ControlBlock = true;
                            // INIT_SMOOTHING_DEGREE is unboxed directly as Single here, so it must
                            // box as a float.
                            smoothDegreeDoubleInput.Value = (Double)(Document.TextEntity.TextSetting.Geometry.SmoothingDegree = (Single)val);
                            smoothDegreeSlider.Value = (Int32)Math.Round(smoothDegreeDoubleInput.Value * 100);
                            ControlBlock = false;
                        },
                        Logo3DGeometry.INIT_SMOOTHING_DEGREE);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Geometry.FlatShading,
                        val =>
                        {
                            ControlBlock = true;
                            flatShadingSwitchButton.Value = Document.TextEntity.TextSetting.Geometry.FlatShading = (Boolean)val;
                            ControlBlock = false;
                        },
                        Logo3DGeometry.INIT_FLAT_SHADING,
                        Logo3DGLControl.UpdateGLParam.BuildTextPath);
                    Document.CommandProcessor.EndMultiCommands();
                };

            }

            //エフェクト
            {
                //不透明度(アルファブレンディング)
                alphaIntegerInput.Value = alphaSlider.Value = Document != null ? Document.TextEntity.TextSetting.Effect.Alpha : Logo3DEffect.INIT_ALPHA;
                // Opacity, kept in step between box and slider, and recorded without an
                // UpdateGLParam argument.
                alphaIntegerInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    // The slider is mirrored silently so only one command is recorded.
                    alphaSlider.Value = alphaIntegerInput.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Effect.Alpha,
                        val =>
                        {
                            ControlBlock = true;
                            alphaIntegerInput.Value = alphaSlider.Value = (Int32)val;
                            Document.TextEntity.TextSetting.Effect.Alpha = (Int32)val;
                            ControlBlock = false;
                        },
                        alphaIntegerInput.Value);
                };
                // Slider side of the opacity pair.
                alphaSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    alphaIntegerInput.Value = alphaSlider.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Effect.Alpha,
                        val =>
                        {
                            ControlBlock = true;
                            alphaIntegerInput.Value = alphaSlider.Value = (Int32)val;
                            Document.TextEntity.TextSetting.Effect.Alpha = (Int32)val;
                            ControlBlock = false;
                        },
                        alphaSlider.Value);
                };

                //影を表示する
                useShadowSwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Effect.UseShadow : Logo3DEffect.INIT_USE_SHADOW;
                // Shadow on or off, recorded without an UpdateGLParam argument.
                useShadowSwitchButton.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Effect.UseShadow,
                        val =>
                        {
                            ControlBlock = true;
                            useShadowSwitchButton.Value = Document.TextEntity.TextSetting.Effect.UseShadow = (Boolean)val;
                            ControlBlock = false;
                        },
                        useShadowSwitchButton.Value);
                };

                //影の色
                shadowColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Effect.ShadowColor : Logo3DEffect.INIT_SHADOW_COLOR;
                // Shadow colour, recorded like the material colours.
                shadowColorPickerButton.SelectedColorChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Effect.ShadowColor,
                        val =>
                        {
                            ControlBlock = true;
                            shadowColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Effect.ShadowColor = (Color)val;
                            ControlBlock = false;
                        },
                        shadowColorPickerButton.SelectedColor);
                };

                //影のぼかし径
                shadowBlurIntegerInput.Value = shadowBlurSlider.Value = Document != null ? Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter : Logo3DEffect.INIT_SHADOW_BLUR_DIAMETER;
                // Shadow blur diameter, kept in step between box and slider.
                shadowBlurIntegerInput.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    shadowBlurSlider.Value = shadowBlurIntegerInput.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter,
                        val =>
                        {
                            ControlBlock = true;
                            shadowBlurIntegerInput.Value = shadowBlurSlider.Value = (Int32)val;
                            Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter = (Int32)val;
                            ControlBlock = false;
                        },
                        shadowBlurIntegerInput.Value);
                };
                // Slider side of the blur pair.
                shadowBlurSlider.ValueChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    ControlBlock = true;
                    shadowBlurIntegerInput.Value = shadowBlurSlider.Value;
                    ControlBlock = false;
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter,
                        val =>
                        {
                            ControlBlock = true;
                            shadowBlurIntegerInput.Value = shadowBlurSlider.Value = (Int32)val;
                            Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter = (Int32)val;
                            ControlBlock = false;
                        },
                        shadowBlurSlider.Value);
                };

                //影の方向
                savedShadowDirectionPos = shadowDirectionCircleArea.UV = Document != null ? Document.TextEntity.TextSetting.Effect.ShadowDirection : Logo3DEffect.INIT_SHADOW_DIRECTION;
                // Live preview of the shadow direction: the document is written and views are
                // updated without recording.
                shadowDirectionCircleArea.UVChanging += (o, e) =>
                {
                    if (Document == null)
                        return;
                    Document.TextEntity.TextSetting.Effect.ShadowDirection = e.UV;
                    Document.UpdateAllViews(null, 1/*intensive*/, null);
                };
                // Recorded on release, with savedShadowDirectionPos as the undo value, since the
                // preview has already changed the document.
                shadowDirectionCircleArea.UVChanged += (o, e) =>
                {
                    if (Document == null || ControlBlock)
                        return;
                    Document.ModifyParameter(
                        () => savedShadowDirectionPos,
                        val =>
                        {
                            ControlBlock = true;
                            // The saved direction, the document and the pad all receive the same
                            // PointF.
                            shadowDirectionCircleArea.UV = Document.TextEntity.TextSetting.Effect.ShadowDirection = savedShadowDirectionPos = (PointF)val;
                            ControlBlock = false;
                        },
                        shadowDirectionCircleArea.UV);
                };

                //「エフェクト設定をクリアする」ボタン
                effectSetttingClearButton.Click += (o, e) =>
                {
                    // Resets the effect settings after a confirmation.
                    if (Document == null || ControlBlock)
                        return;

                    DevComponents.DotNetBar.eTaskDialogResult result = DevComponents.DotNetBar.eTaskDialogResult.Ok;
                    // ControlBlock covers the modal question, and only OK continues.
                    ControlBlock = true;
                    result = DevComponents.DotNetBar.TaskDialog.Show("エフェクトの内容を初期状態に戻しますか?", "確認", "", DevComponents.DotNetBar.eTaskDialogButton.OkCancel, DevComponents.DotNetBar.eTaskDialogIcon.Question);
                    ControlBlock = false;
                    if (result != DevComponents.DotNetBar.eTaskDialogResult.Ok)
                        return;

                    // Five resets form one undoable group.
                    Document.CommandProcessor.BeginMultiCommands();
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Effect.Alpha,
                        val =>
                        {
                            ControlBlock = true;
                            alphaIntegerInput.Value = alphaSlider.Value = (Int32)val;
                            Document.TextEntity.TextSetting.Effect.Alpha = (Int32)val;
                            ControlBlock = false;
                        },
                        Logo3DEffect.INIT_ALPHA);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Effect.UseShadow,
                        val =>
                        {
                            ControlBlock = true;
                            useShadowSwitchButton.Value = Document.TextEntity.TextSetting.Effect.UseShadow = (Boolean)val;
                            ControlBlock = false;
                        },
                        Logo3DEffect.INIT_USE_SHADOW);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Effect.ShadowColor,
                        val =>
                        {
                            ControlBlock = true;
                            shadowColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Effect.ShadowColor = (Color)val;
                            ControlBlock = false;
                        },
                        Logo3DEffect.INIT_SHADOW_COLOR);
                    Document.ModifyParameter(
                        () => Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter,
                        val =>
                        {
                            ControlBlock = true;
                            shadowBlurIntegerInput.Value = shadowBlurSlider.Value = (Int32)val;
                            Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter = (Int32)val;
                            ControlBlock = false;
                        },
                        Logo3DEffect.INIT_SHADOW_BLUR_DIAMETER);
                    // The direction reset returns savedShadowDirectionPos on undo and updates the
                    // pad.
                    Document.ModifyParameter(
                        () => savedShadowDirectionPos,
                        val =>
                        {
                            ControlBlock = true;
                            shadowDirectionCircleArea.UV = Document.TextEntity.TextSetting.Effect.ShadowDirection = savedShadowDirectionPos = (PointF)val;
                            ControlBlock = false;
                        },
                        Logo3DEffect.INIT_SHADOW_DIRECTION);
                    // Ends the effect reset group.
                    Document.CommandProcessor.EndMultiCommands();
                };

            }

            //プロパティ更新関数の設定
            updatePropertyControls = () =>
            {
                // Copies the whole document into the controls. Without a document nothing changes.
                if (Document == null)
                    return;

                // Every write below happens under ControlBlock, so no change handler records a
                // command. The saved fields are refreshed too, so the next drag's undo value
                // equals the document.
                ControlBlock = true;

                //ビュー
                bgColorPickerButton.SelectedColor = Document.BackgroundColor;
                fovyIntegerInput.Value = fovySlider.Value = (Int32)Document.VerticalFovyDegree;

                //文字列
                textTextBox.Text = Document.TextEntity.Text;
                // Runs before the combo box text is set, so the text box font follows the
                // document's family and style.
                setTextBoxFont();
                fontComboBoxItem.Text = Document.TextEntity.TextSetting.FontFamily;
                fontBoldButtonItem.Checked = Document.TextEntity.TextSetting.FontBold;
                fontItalicButtonItem.Checked = Document.TextEntity.TextSetting.FontItalic;
                setAlignRadioButtons();
                characterSpacingDoubleInput.Value = (Double)Document.TextEntity.CharacterSpacingOffset;
                characterSpacingSlider.Value = (Int32)Math.Round(characterSpacingDoubleInput.Value * 100);
                rowSpacingDoubleInput.Value = (Double)Document.TextEntity.RowSpacingOffset;
                rowSpacingSlider.Value = (Int32)Math.Round(rowSpacingDoubleInput.Value * 100);
                verticalSwitchButton.Value = Document.TextEntity.IsVertical;

                //材質
                light0SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight0;
                light1SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight1;
                light2SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight2;
                light3SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight3;
                light0ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light0.Intensity;
                light1ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light1.Intensity;
                light2ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light2.Intensity;
                light3ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light3.Intensity;
                // Each light's saved pair is set first and then pushed to its pad, keeping pad and
                // undo value equal.
                savedLight0Pos = Document.TextEntity.TextSetting.Material.Light0.Position;
                savedLight0IsBack = Document.TextEntity.TextSetting.Material.Light0.IsBackPosition;
                light0CircleArea.UV = savedLight0Pos;
                light0CircleArea.IsBack = savedLight0IsBack;
                savedLight1Pos = Document.TextEntity.TextSetting.Material.Light1.Position;
                savedLight1IsBack = Document.TextEntity.TextSetting.Material.Light1.IsBackPosition;
                light1CircleArea.UV = savedLight1Pos;
                light1CircleArea.IsBack = savedLight1IsBack;
                savedLight2Pos = Document.TextEntity.TextSetting.Material.Light2.Position;
                savedLight2IsBack = Document.TextEntity.TextSetting.Material.Light2.IsBackPosition;
                light2CircleArea.UV = savedLight2Pos;
                light2CircleArea.IsBack = savedLight2IsBack;
                savedLight3Pos = Document.TextEntity.TextSetting.Material.Light3.Position;
                savedLight3IsBack = Document.TextEntity.TextSetting.Material.Light3.IsBackPosition;
                light3CircleArea.UV = savedLight3Pos;
                light3CircleArea.IsBack = savedLight3IsBack;
                ambientColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Ambient;
                diffuseColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Diffuse;
                specularColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Specular;
                shininessIntegerInput.Value = shininessSlider.Value = Logo3DMaterial.GetShininessFrom(Document.TextEntity.TextSetting.Material.Shininess);
                // The texture preview is only repainted, since the panel draws straight from the
                // document.
                textureInnerPanel.Invalidate();
                savedTextureRotateDegree = Document.TextEntity.TextSetting.Material.TextureRotationDegree;
                textureRotateCircleArea.SetUVFromDegree(savedTextureRotateDegree);
                savedTextureTranslation = Document.TextEntity.TextSetting.Material.TextureTranslation;
                textureTranslationSquareArea.UV = savedTextureTranslation;
                textureScaleDoubleInput.Value = (Double)Document.TextEntity.TextSetting.Material.TextureScaling;
                textureScaleSlider.Value = (Int32)Math.Round(textureScaleDoubleInput.Value * 100);

                //ジオメトリ
                useBevelSwitchButton.Value = Document.TextEntity.TextSetting.Geometry.UseBevel;
                // Radios are set through the shared helper while ControlBlock is up, so their
                // CheckedChanged handlers record nothing.
                setBevelTypeRadioButtons();
                bevelDistanceIntegerInput.Value = bevelDistanceSlider.Value = Document.TextEntity.TextSetting.Geometry.BevelDistance;
                bevelOffsetIntegerInput.Value = bevelOffsetSlider.Value = Document.TextEntity.TextSetting.Geometry.BevelOffset;
                thicknessIntegerInput.Value = thicknessSlider.Value = Document.TextEntity.TextSetting.Geometry.Thickness;
                boldnessIntegerInput.Value = boldnessSlider.Value = Document.TextEntity.TextSetting.Geometry.Boldness;
                finenessIntegerInput.Value = finenessSlider.Value = Document.TextEntity.TextSetting.Geometry.Fineness;
                smoothDegreeDoubleInput.Value = (Double)Document.TextEntity.TextSetting.Geometry.SmoothingDegree;
                smoothDegreeSlider.Value = (Int32)Math.Round(smoothDegreeDoubleInput.Value * 100);
                flatShadingSwitchButton.Value = Document.TextEntity.TextSetting.Geometry.FlatShading;

                //エフェクト
                alphaIntegerInput.Value = alphaSlider.Value = Document.TextEntity.TextSetting.Effect.Alpha;
                useShadowSwitchButton.Value = Document.TextEntity.TextSetting.Effect.UseShadow;
                shadowColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Effect.ShadowColor;
                shadowBlurIntegerInput.Value = shadowBlurSlider.Value = Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter;
                // Saved direction and pad are set from the document in one chained assignment.
                savedShadowDirectionPos = shadowDirectionCircleArea.UV = Document.TextEntity.TextSetting.Effect.ShadowDirection;

                // User edits are ignored until this line runs.
                ControlBlock = false;
            };

            //コマンド
            {
                //「新規作成」ボタン
                newDocumentCommand.Executed += (o, e) =>
                {
                    // Stops when confirmDocumentModified returns false. Otherwise a new document
                    // replaces the current one, the controls are reloaded from it and the view is
                    // redrawn.
                    if (!confirmDocumentModified())
                        return;

                    CreateNewDocument();
                    // Needed because the controls still show the previous document's values.
                    updatePropertyControls();

                    //フォームの描画
                    Document.UpdateFrameForGraphic(true);
                };
                //「ファイルを開く」ボタン
                openDocumentCommand.Executed += (o, e) =>
                {
                    // Shows an information message captioned with the assembly title. No file is
                    // opened.
                    MessageBox.Show("体験版ではこの機能をご利用できません。", ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                };
                //「保存」ボタン
                saveDocumentCommand.Executed += (o, e) =>
                {
                    // Information message only. Nothing is saved.
                    MessageBox.Show("体験版ではこの機能をご利用できません。", ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                };
                //「ファイルに名前を付けて保存」ボタン
                saveDocumentAsCommand.Executed += (o, e) =>
                {
                    // Information message only. Nothing is saved.
                    MessageBox.Show("体験版ではこの機能をご利用できません。", ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                };
                //「終了」ボタン
                exitCommand.Executed += (o, e) => this.Close();
                //「元に戻す」ボタン
                undoCommand.Executed += (o, e) =>
                {
                    // Undo replays a recorded change through the setter it was recorded with,
                    // which is why each setter also updates its controls.
                    if (Document == null)
                        return;
                    Document.CommandProcessor.Undo();
                };
                //「やり直し」ボタン
                redoCommand.Executed += (o, e) =>
                {
                    // Redo applies the recorded new value through the same setter.
                    if (Document == null)
                        return;
                    Document.CommandProcessor.Redo();
                };
                //「画像を保存」ボタン
                saveImageCommand.Executed += (sender, e) =>
                {
                    // Information message only. No image is written.
                    MessageBox.Show("体験版ではこの機能をご利用できません。", ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                };
                //バージョン情報
                aboutCommand.Executed += (o, e) => new AboutForm() { StartPosition = FormStartPosition.CenterScreen }.ShowDialog();
                //マニュアル情報
                showHelpCommand.Executed += (o, e) =>
                {
                    // After the message, tries to open the PDF manual beside the executable with
                    // its associated program. Any failure, such as a missing file, is ignored.
                    MessageBox.Show("製品版のマニュアルが表示されます。", ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Folder of the running assembly, used as the base for the manual's path.
                    String path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    try { System.Diagnostics.Process.Start(Path.Combine(path, "【取扱説明書】Cool Logo 3D.pdf")); } catch { }
                };
            }
        }

        #endregion //メソッド
    }
}

/*
 * Drives the running program through the shared AppFixture, so every control read or write goes
 * through app.Run, and each test starts from NewDocument. Tests change controls by name, press the
 * clear, view and New buttons, then read the document through Doc, Geo, Mat and Eff.
 * ClearIsOneUndoStep holds the check shared by the four clear-settings tests: a cancel keeps the
 * edits, OK restores the initial values, and one Undo and one Redo switch between the two states.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalvaNo.VelteTia;
using DevComponents.DotNetBar.Controls;
using OpenTK;
using TorraRa;
using Xunit;
using static AppFixture;
using GLParam = TorraRa.Logo3DGLControl.UpdateGLParam;

/// <summary>The clear-settings buttons, the view tools and New, run as the user runs them.</summary>
[Collection("App")]
public class ResetAndViewTests
{
    /// <summary>
    /// One fixture shared by every test in the "App" collection, so state carries over between
    /// tests unless NewDocument resets it.
    /// </summary>
    private readonly AppFixture app;

    public ResetAndViewTests(AppFixture app) { this.app = app; }

    /// <summary>
    /// Looks up the control by name and changes it inside app.Run, so the control is only touched
    /// through the fixture's Run.
    /// </summary>
    private void Set<T>(string control, Action<T> set) => this.app.Run(() => set(this.app.Get<T>(control)));

    /// <summary>
    /// Clears with the button (a cancelled confirmation changes nothing), then checks one undo step
    /// brings back the edits.
    /// </summary>
    private void ClearIsOneUndoStep(string button, Func<object> read, object edited, object initial, bool confirms = true)
    {
        // Precondition: the edits reached the model before anything is cleared.
        Assert.Equal(edited, this.app.Run(read));
        AppFixture.WaitPastMergeInterval();
        if (confirms)
        {
            // Cancel must bring up exactly one dialog, with this caption, and leave every edited
            // value as it was.
            Assert.Equal(new[] { "確認" }, this.app.Answering(DialogResult.Cancel, () => this.app.Press(button)));
            Assert.Equal(edited, this.app.Run(read));
        }
        this.app.Answering(DialogResult.OK, () => this.app.Press(button));
        Assert.Equal(initial, this.app.Run(read));
        // A single Undo must bring back all the edits at once, and the Redo below must clear them
        // again.
        this.app.Undo();
        Assert.Equal(edited, this.app.Run(read));
        this.app.Redo();
        Assert.Equal(initial, this.app.Run(read));
    }

    [Fact]
    public void ClearTextSettingsRestoresInitialValues()
    {
        this.app.NewDocument();
        this.Set<TextBox>("textTextBox", c => c.Text = "X");
        this.Set<SwitchButton>("verticalSwitchButton", c => c.Value = true);
        this.Set<DevComponents.Editors.DoubleInput>("characterSpacingDoubleInput", c => c.Value = 0.3);
        this.app.Click("fontBoldButtonItem");
        // The spacing is entered as the double 0.3 but compared as 0.3f, since the entity holds a
        // float.
        this.ClearIsOneUndoStep("textSettingClearButton",
            () => Tuple.Create(Doc.TextEntity.Text, Doc.TextEntity.IsVertical, Doc.TextEntity.CharacterSpacingOffset, Doc.TextEntity.TextSetting.FontBold),
            Tuple.Create("X", true, 0.3f, true),
            Tuple.Create(Logo3DTextEntity.INIT_TEXT, Logo3DTextEntity.INIT_IS_VERTICAL, Logo3DTextEntity.INIT_CHAR_SPACING, Logo3DTextSetting.INIT_FONT_BOLD));
    }

    [Fact]
    public void ClearGeometrySettingsRestoresInitialValues()
    {
        this.app.NewDocument();
        this.Set<SwitchButton>("useBevelSwitchButton", c => c.Value = true);
        this.Set<CheckBox>("bevelTypeSunkenBezierRadioButton", c => c.Checked = true);
        this.Set<Slider>("thicknessSlider", c => c.Value = 70);
        this.Set<DevComponents.Editors.DoubleInput>("smoothDegreeDoubleInput", c => c.Value = 90);
        // confirms is false because this button shows no dialog, so the cancel step is skipped.
        this.ClearIsOneUndoStep("geometrySettingClearButton",
            () => Tuple.Create(Geo.UseBevel, Geo.BevelType, Geo.Thickness, Geo.SmoothingDegree),
            Tuple.Create(true, Logo3DGeometry.eBevelType.SunkenBezier, 70, 90f),
            Tuple.Create(Logo3DGeometry.INIT_USE_BEVEL, Logo3DGeometry.INIT_BEVEL_TYPE, Logo3DGeometry.INIT_THICKNESS, Logo3DGeometry.INIT_SMOOTHING_DEGREE),
            confirms: false);
    }

    [Fact]
    public void ClearMaterialSettingsRestoresInitialValues()
    {
        this.app.NewDocument();
        this.Set<SwitchButton>("light0SwitchButton", c => c.Value = false);
        // A right-button press at (5, 5) on the light 2 area must only set IsBackPosition; the
        // expected tuple reads Light2.Position before the clear, so the position itself is not
        // checked.
        this.Set<COCircleAreaControl>("light2CircleArea", c => AppFixture.Call(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
        this.Set<Slider>("shininessSlider", c => c.Value = 50);
        this.Set<DevComponents.Editors.DoubleInput>("textureScaleDoubleInput", c => c.Value = -3);
        // The slider value 50 is passed through GetShininessFrom, because the material stores the
        // converted shininess, not the slider value.
        this.ClearIsOneUndoStep("materialSettingClearButton",
            () => Tuple.Create(Mat.UseLight0, Mat.Light2.IsBackPosition, Mat.Light2.Position, Mat.Shininess, Mat.TextureScaling),
            Tuple.Create(false, true, Mat.Light2.Position, Logo3DMaterial.GetShininessFrom(50), -3f),
            Tuple.Create(Logo3DMaterial.INIT_USE_LIGHT0, false, Logo3DMaterial.INIT_LIGHT2_POSITION, Logo3DMaterial.INIT_SHININESS, Logo3DMaterial.INIT_TEXTURE_SCALING));
    }

    [Fact]
    public void ClearEffectSettingsRestoresInitialValues()
    {
        this.app.NewDocument();
        this.Set<Slider>("alphaSlider", c => c.Value = 30);
        this.Set<SwitchButton>("useShadowSwitchButton", c => c.Value = true);
        this.app.Drag("shadowDirectionCircleArea", new Point(10, 10), new Point(12, 12));
        // Makes sure the short drag really moved the shadow direction, otherwise the equality
        // check in the tuple would pass trivially.
        Assert.NotEqual(Logo3DEffect.INIT_SHADOW_DIRECTION, this.app.Run(() => Eff.ShadowDirection));
        this.ClearIsOneUndoStep("effectSetttingClearButton",
            () => Tuple.Create(Eff.Alpha, Eff.UseShadow, Eff.ShadowDirection == Logo3DEffect.INIT_SHADOW_DIRECTION),
            Tuple.Create(30, true, false),
            Tuple.Create(Logo3DEffect.INIT_ALPHA, Logo3DEffect.INIT_USE_SHADOW, true));
    }

    [Fact]
    public void RotateDragTurnsTheModelWithinItsLimits()
    {
        this.app.NewDocument();
        int screenWidth = Screen.PrimaryScreen.Bounds.Width;
        // A quarter of the screen width across must turn Y by π/2, so a full screen width is one
        // full turn; the 10000-pixel vertical move is far past any limit and pins X at its
        // maximum.
        this.app.Drag("rotateButton", new Point(10, 10), new Point(10 + screenWidth / 4, 10 + 10000));
        Assert.Equal(Logo3DGeometry.INIT_MODEL_ROTATE_Y + (float)Math.PI / 2, this.app.Run(() => Geo.RotationY), 3);
        Assert.Equal(Logo3DGeometry.MAX_MODEL_ROTATE_X, this.app.Run(() => Geo.RotationX));
        // The drag must also flag a model-rotation redraw.
        Assert.Contains(GLParam.ModelRotation, this.app.Hints);
        this.app.Undo();
        Assert.Equal(Logo3DGeometry.INIT_MODEL_ROTATE_X, this.app.Run(() => Geo.RotationX));
    }

    [Fact]
    public void PanAndZoomDragsMoveTheCamera()
    {
        this.app.NewDocument();
        // A drag of (100, 50) moves the camera by (-1, 0.5, 0): 0.01 per pixel, with x going the
        // opposite way to the pointer.
        this.app.Drag("translateButton", new Point(0, 0), new Point(100, 50));
        Assert.Equal(Logo3DDocument.INIT_CAMERA_POSITION + new Vector3(-1, 0.5f, 0), this.app.Run(() => Doc.CameraPosition));
        Assert.Contains(GLParam.View, this.app.Hints);
        // The wait lets the zoom below be undone on its own, so the two Undo calls step back
        // through zoom and then pan.
        AppFixture.WaitPastMergeInterval();
        this.app.Drag("zoomButton", new Point(0, 0), new Point(0, 50));
        // A 50-pixel vertical zoom drag moves the camera back 0.5 in Z, checked to 4 decimals.
        Assert.Equal(Logo3DDocument.INIT_CAMERA_POSITION.Z + 0.5f, this.app.Run(() => Doc.CameraPosition.Z), 4);
        this.app.Undo();
        this.app.Undo();
        Assert.Equal(Logo3DDocument.INIT_CAMERA_POSITION, this.app.Run(() => Doc.CameraPosition));
    }

    [Fact]
    public void ResetViewAndFitViewPlaceTheCamera()
    {
        this.app.NewDocument();
        this.app.Drag("rotateButton", new Point(0, 0), new Point(40, 40));
        this.app.Drag("translateButton", new Point(0, 0), new Point(100, 50));
        AppFixture.WaitPastMergeInterval();
        this.app.Answering(DialogResult.OK, () => this.app.Press("resetViewButton"));
        Assert.Equal(Logo3DDocument.INIT_CAMERA_POSITION, this.app.Run(() => Doc.CameraPosition));
        Assert.Equal(Logo3DGeometry.INIT_MODEL_ROTATE_Y, this.app.Run(() => Geo.RotationY));
        this.app.Undo();
        // Undo must bring the rotation back, showing that the reset was recorded as an undo step.
        Assert.NotEqual(Logo3DGeometry.INIT_MODEL_ROTATE_Y, this.app.Run(() => Geo.RotationY));

        AppFixture.WaitPastMergeInterval();
        this.app.Answering(DialogResult.OK, () => this.app.Press("fitViewButton"));
        Vector3 fitted = this.app.Run(() => Doc.CameraPosition);
        // Fit view must put the camera exactly where the GL control's own fitting calculation puts
        // it.
        Assert.Equal(this.app.Run(() => this.app.Get<Logo3DGLControl>("glControl").GetCameraPosInFittingView()), fitted);
        Assert.True(fitted.Z > Logo3DDocument.INIT_CAMERA_POSITION.Z, "the default text needs the camera further back to fit");
    }

    [Fact]
    public void NewDocumentStartsOverAndRebuildsTheView()
    {
        this.app.NewDocument();
        this.app.Run(() => this.app.Get<Slider>("thicknessSlider").Value = 80);
        // Keeps the old document so the test can check that New replaces it rather than resetting
        // it in place.
        Logo3DDocument old = this.app.Run(() => Doc);
        this.app.Click("newDocButtonItem");
        Assert.NotSame(old, this.app.Run(() => Doc));
        Assert.Equal(Logo3DGeometry.INIT_THICKNESS, this.app.Run(() => Geo.Thickness));
        // Both the model and its slider must show the initial thickness, so the controls are
        // rebuilt from the new document.
        Assert.Equal(Logo3DGeometry.INIT_THICKNESS, this.app.Run(() => this.app.Get<Slider>("thicknessSlider").Value));
        // The new document starts with an empty undo history.
        Assert.False(this.app.Run(() => Doc.CommandProcessor.CanUndo()));
        Assert.Contains(-1, this.app.Hints);
    }
}

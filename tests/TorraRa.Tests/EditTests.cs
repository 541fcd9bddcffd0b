/*
 * Checks every main-window edit from a table, plus separate tests for edits that need more than
 * one property set: a font list that fills later, exclusive alignment buttons, bevel radio
 * buttons, light knobs with a back side, and a texture that is dropped, turned, moved and cleared.
 * Each edit sets a control property on the form's thread. The test then reads the document value,
 * the redraw hints in app.Hints, and the state after Undo and Redo. WaitPastMergeInterval keeps
 * edits that follow one another as separate undo steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DalvaNo.VelteTia;
using TorraRa;
using Xunit;
using static AppFixture;
using GLParam = TorraRa.Logo3DGLControl.UpdateGLParam;

/// <summary>
/// Each edit in the main window, done on its control as the user does it: the document
/// takes the value, the view is asked to redraw, and Undo then Redo restore document and control.
/// </summary>
[Collection("App")]
public class EditTests
{
    private readonly AppFixture app;

    public EditTests(AppFixture app) { this.app = app; }

    /// <summary>
    /// The expected value may differ in type from the one set on the control: a double of 0.5 in
    /// the input is 0.5f in the document. A null hint still requires a null entry among the hints.
    /// </summary>
    private static object[] Edit(string control, string property, object value, Func<object> read, object expected, object hint) =>
        new object[] { control, property, value, read, expected, hint };

    /// <summary>
    /// Doc, Geo, Mat and Eff come from the static import of AppFixture. They are read only when a
    /// lambda runs, so each row reads the document of its own test, not the one alive when the
    /// table was built. The shininess slider value 76 is stored through GetShininessFrom.
    /// </summary>
    public static IEnumerable<object[]> ControlEdits => new[]
    {
        Edit("textTextBox", "Text", "ABC", () => Doc.TextEntity.Text, "ABC", GLParam.BuildTextPath),
        Edit("fontBoldButtonItem", "Checked", true, () => Doc.TextEntity.TextSetting.FontBold, true, GLParam.BuildTextPath),
        Edit("fontItalicButtonItem", "Checked", true, () => Doc.TextEntity.TextSetting.FontItalic, true, GLParam.BuildTextPath),
        Edit("verticalSwitchButton", "Value", true, () => Doc.TextEntity.IsVertical, true, GLParam.BuildTextPath),
        Edit("characterSpacingDoubleInput", "Value", 0.5, () => Doc.TextEntity.CharacterSpacingOffset, 0.5f, GLParam.BuildTextPath),
        Edit("rowSpacingDoubleInput", "Value", -0.25, () => Doc.TextEntity.RowSpacingOffset, -0.25f, GLParam.BuildTextPath),
        Edit("useBevelSwitchButton", "Value", true, () => Geo.UseBevel, true, GLParam.ChangeGeometry),
        Edit("bevelOffsetSlider", "Value", 40, () => Geo.BevelOffset, 40, GLParam.ChangeGeometry),
        Edit("bevelDistanceIntegerInput", "Value", 30, () => Geo.BevelDistance, 30, GLParam.ChangeGeometry),
        Edit("thicknessSlider", "Value", 60, () => Geo.Thickness, 60, GLParam.ChangeGeometry),
        Edit("boldnessSlider", "Value", 8, () => Geo.Boldness, 8, GLParam.ChangeTextOffset),
        Edit("finenessIntegerInput", "Value", 20, () => Geo.Fineness, 20, GLParam.BuildTextPath),
        Edit("smoothDegreeDoubleInput", "Value", 45.5, () => Geo.SmoothingDegree, 45.5f, GLParam.BuildTextPath),
        Edit("flatShadingSwitchButton", "Value", true, () => Geo.FlatShading, true, GLParam.ChangeGeometry),
        Edit("light0SwitchButton", "Value", false, () => Mat.UseLight0, false, null),
        Edit("light1SwitchButton", "Value", false, () => Mat.UseLight1, false, null),
        Edit("light2SwitchButton", "Value", false, () => Mat.UseLight2, false, null),
        Edit("light3SwitchButton", "Value", false, () => Mat.UseLight3, false, null),
        Edit("light0ColorPickerButton", "SelectedColor", Color.Red, () => Mat.Light0.Intensity, Color.Red, null),
        Edit("light1ColorPickerButton", "SelectedColor", Color.Red, () => Mat.Light1.Intensity, Color.Red, null),
        Edit("light2ColorPickerButton", "SelectedColor", Color.Red, () => Mat.Light2.Intensity, Color.Red, null),
        Edit("light3ColorPickerButton", "SelectedColor", Color.Red, () => Mat.Light3.Intensity, Color.Red, null),
        Edit("ambientColorPickerButton", "SelectedColor", Color.Navy, () => Mat.Ambient, Color.Navy, null),
        Edit("diffuseColorPickerButton", "SelectedColor", Color.Gold, () => Mat.Diffuse, Color.Gold, null),
        Edit("specularColorPickerButton", "SelectedColor", Color.White, () => Mat.Specular, Color.White, null),
        Edit("shininessSlider", "Value", 76, () => Mat.Shininess, Logo3DMaterial.GetShininessFrom(76), null),
        Edit("textureScaleDoubleInput", "Value", 2.5, () => Mat.TextureScaling, 2.5f, GLParam.TextureProjection),
        Edit("alphaSlider", "Value", 40, () => Eff.Alpha, 40, null),
        Edit("useShadowSwitchButton", "Value", true, () => Eff.UseShadow, true, null),
        Edit("shadowColorPickerButton", "SelectedColor", Color.Maroon, () => Eff.ShadowColor, Color.Maroon, null),
        Edit("shadowBlurIntegerInput", "Value", 12, () => Eff.ShadowBlurDiameter, 12, null),
        Edit("bgColorPickerButton", "SelectedColor", Color.Teal, () => Doc.BackgroundColor, Color.Teal, GLParam.BackgroundColor),
        Edit("fovyIntegerInput", "Value", 60, () => Doc.VerticalFovyDegree, 60f, GLParam.Fovy),
    };

    [Theory]
    [MemberData(nameof(ControlEdits))]
    public void ControlEditIsAppliedRedrawnAndUndoable(string control, string property, object value, Func<object> read, object expected, object hint)
    {
        this.app.NewDocument();
        object target = this.app.Get<object>(control);
        PropertyInfo prop = null;
        // The search starts at the control's own type and takes the first type that declares the
        // property. A property hidden with new in a derived type then resolves to the most derived
        // one instead of throwing AmbiguousMatchException.
        for (Type type = target.GetType(); prop == null; type = type.BaseType)
            prop = type.GetProperty(property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        // Both values are taken before the edit, so they can be compared after Undo.
        object controlBefore = this.app.Run(() => prop.GetValue(target)), docBefore = this.app.Run(read);

        // The property is set on the form's thread, so the control's change handlers run as they
        // do for the user.
        this.app.Run(() => prop.SetValue(target, value));
        Assert.Equal(expected, this.app.Run(read));
        Assert.Contains(hint, this.app.Hints);

        this.app.Undo();
        Assert.Equal(docBefore, this.app.Run(read));
        // Undo puts the control back as well as the document.
        Assert.Equal(controlBefore, this.app.Run(() => prop.GetValue(target)));
        this.app.Redo();
        Assert.Equal(expected, this.app.Run(read));
        // Redo sets the control back to the value that was set on it.
        Assert.Equal(value, this.app.Run(() => prop.GetValue(target)));
    }

    [Fact]
    public void FontComboSelectsTheFamily()
    {
        this.app.NewDocument();
        var combo = this.app.Get<DevComponents.DotNetBar.ComboBoxItem>("fontComboBoxItem");
        // The list fills on the form's thread once FontReadTask is done.
        string family = this.app.Run(() =>
        {
            // DoEvents lets queued work on the form's thread run while this wait holds that
            // thread. The wait gives up after 30 seconds.
            System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return combo.Items.Count > 0; }, 30000);
            return combo.Items[combo.Items.Count - 1].ToString();
        });
        // The last family is chosen so the selection differs from the starting family.
        this.app.Run(() => combo.SelectedIndex = combo.Items.Count - 1);
        Assert.Equal(family, this.app.Run(() => Doc.TextEntity.TextSetting.FontFamily));
        Assert.Contains(GLParam.BuildTextPath, this.app.Hints);
        this.app.Undo();
        Assert.Equal(Logo3DTextSetting.INIT_FONTFAMILY, this.app.Run(() => Doc.TextEntity.TextSetting.FontFamily));
    }

    [Fact]
    public void AlignmentButtonsAreExclusive()
    {
        this.app.NewDocument();
        this.app.Click("alignRightButtonItem");
        Assert.Equal(Logo3DTextEntity.HorizontalAlignmentType.Right, this.app.Run(() => Doc.TextEntity.HorizontalAlignment));
        // Without the pause the two alignment edits could merge into one step, and Undo would jump
        // past Right.
        AppFixture.WaitPastMergeInterval();
        this.app.Click("alignJustifyButtonItem");
        Assert.Equal(Logo3DTextEntity.HorizontalAlignmentType.Average, this.app.Run(() => Doc.TextEntity.HorizontalAlignment));
        Assert.False(this.app.Run(() => this.app.Get<DevComponents.DotNetBar.ButtonItem>("alignRightButtonItem").Checked));
        this.app.Undo();
        Assert.Equal(Logo3DTextEntity.HorizontalAlignmentType.Right, this.app.Run(() => Doc.TextEntity.HorizontalAlignment));
        Assert.True(this.app.Run(() => this.app.Get<DevComponents.DotNetBar.ButtonItem>("alignRightButtonItem").Checked));
    }

    [Fact]
    public void BevelTypeClickIsOneUndoStep()
    {
        this.app.NewDocument();
        this.app.Run(() => this.app.Get<CheckBox>("bevelTypeConvexBezierRadioButton").Checked = true);
        Assert.Equal(Logo3DGeometry.eBevelType.ConvexBezier, this.app.Run(() => Geo.BevelType));
        // One ChangeGeometry hint, although two radio buttons change state.
        Assert.Single(this.app.Hints, hint => Equals(hint, GLParam.ChangeGeometry));
        this.app.Undo();
        Assert.Equal(Logo3DGeometry.eBevelType.Liner, this.app.Run(() => Geo.BevelType));
        // One Undo empties the history, so the click was a single step.
        Assert.False(this.app.Run(() => Doc.CommandProcessor.CanUndo()));
        Assert.True(this.app.Run(() => this.app.Get<CheckBox>("bevelTypeLinearRadioButton").Checked));
    }

    [Fact]
    public void LightPositionsKeepTheirSideOnUndo()
    {
        this.app.NewDocument();
        for (int n = 0; n < 4; n++)
        {
            var area = this.app.Get<COCircleAreaControl>("light" + n + "CircleArea");
            // The lambdas are only called within the same pass of the loop, so each reads Light0
            // to Light3 for the current n.
            Func<Logo3DLight> light = () => (Logo3DLight)typeof(Logo3DMaterial).GetProperty("Light" + n).GetValue(Mat);
            PointF before = this.app.Run(() => light().Position);
            Point centre = this.app.Run(() => new Point(area.Width / 2, area.Height / 2));
            // A right press at the centre flips the knob to the back side.
            this.app.Run(() => AppFixture.Call(area, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, centre.X, centre.Y, 0)));
            // The pause keeps the flip and the drag as two undo steps.
            AppFixture.WaitPastMergeInterval();
            this.app.Drag("light" + n + "CircleArea", centre, centre + new Size(5, 0));
            Assert.NotEqual(before, this.app.Run(() => light().Position));

            // The first Undo restores the position but keeps the back side; the second undoes the
            // flip; two Redos bring both back.
            this.app.Undo();
            Assert.Equal(before, this.app.Run(() => light().Position));
            Assert.True(this.app.Run(() => light().IsBackPosition && area.IsBack));
            this.app.Undo();
            Assert.False(this.app.Run(() => light().IsBackPosition || area.IsBack));
            this.app.Redo();
            this.app.Redo();
            Assert.True(this.app.Run(() => light().IsBackPosition && area.IsBack));
            // The pause makes the next light's flip start its own step.
            AppFixture.WaitPastMergeInterval();
        }
    }

    [Fact]
    public void TextureDropRotateTranslateAndClear()
    {
        this.app.NewDocument();
        string image = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(MainForm).Assembly.Location), TextureTemplateForm.TEXTURE_FOLDER, "checker.png");
        // OnDragDrop is called by name with a file-drop DataObject, as when a file is dropped on
        // the panel.
        this.app.Run(() => AppFixture.Call(this.app.Get<Control>("texturePanel"), "OnDragDrop",
            new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { image }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All)));
        Assert.NotNull(this.app.Run(() => Mat.TextureImage));
        // The texture and its projection arrive as one combined hint value.
        Assert.Contains(GLParam.Texture | GLParam.TextureProjection, this.app.Hints);

        var rotate = this.app.Get<COCircleAreaControl>("textureRotateCircleArea");
        Point centre = this.app.Run(() => new Point(rotate.Width / 2, rotate.Height / 2));
        AppFixture.WaitPastMergeInterval();
        // A drag 10 px straight down from the centre reads as about 90 degrees; the range allows
        // for rounding.
        this.app.Drag("textureRotateCircleArea", centre, centre + new Size(0, 10));
        Assert.InRange(this.app.Run(() => Mat.TextureRotationDegree), 80f, 100f);
        AppFixture.WaitPastMergeInterval();
        this.app.Drag("textureTranslationSquareArea", new Point(5, 5), new Point(10, 10));
        Assert.NotEqual(Logo3DMaterial.INIT_TEXTURE_TRANSLATION, this.app.Run(() => Mat.TextureTranslation));
        Assert.Contains(GLParam.TextureProjection, this.app.Hints);

        AppFixture.WaitPastMergeInterval();
        this.app.Press("textureClearButton");
        Assert.Null(this.app.Run(() => Mat.TextureImage));
        this.app.Undo();
        Assert.NotNull(this.app.Run(() => Mat.TextureImage));
        this.app.Undo();
        // After the clear is undone, these two undo the translation and then the rotation, leaving
        // the dropped texture.
        this.app.Undo();
        Assert.Equal(Logo3DMaterial.INIT_TEXTURE_ROTATION_DEGREE, this.app.Run(() => Mat.TextureRotationDegree));
        // The knob follows the document back to 0 degrees.
        Assert.Equal(0f, this.app.Run(() => rotate.Degree), 1);
    }
}

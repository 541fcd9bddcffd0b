/*
 * Drives the running main form through the shared AppFixture. Each test starts a new document,
 * triggers a command by clicking or pressing a named control, and answers every dialog that opens
 * with a fixed result. It then checks the dialog captions that Answering returns, the document
 * state, and the files on disk. Form objects are read and changed inside app.Run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using OpenTK;
using TorraRa;
using Xunit;

/// <summary>Presets, the trial notices, About, Help and the saved window placement.</summary>
[Collection("App")]
public class DialogTests
{
    private readonly AppFixture app;

    public DialogTests(AppFixture app) { this.app = app; }

    /// <summary>
    /// Lists every file under the program folder, the temp folder and the working directory,
    /// skipping folders that do not exist so GetFiles does not throw. Comparing two lists shows
    /// whether a file was added or removed.
    /// </summary>
    private static string[] FilesNearTheProgram() =>
        new[] { Path.GetDirectoryName(typeof(MainForm).Assembly.Location), MainForm.TEMP_FOLDER_PATH, Environment.CurrentDirectory }
            .Where(Directory.Exists).SelectMany(d => Directory.GetFiles(d, "*", SearchOption.AllDirectories)).ToArray();

    [Theory]
    [InlineData("loadDocButtonItem")]
    [InlineData("saveDocButtonItem")]
    [InlineData("saveDocAsMenuButtonItem")]
    [InlineData("saveImageButtonItem")]
    [InlineData("saveMaterialButton")]
    public void TrialCommandsOnlyShowTheNotice(string command)
    {
        this.app.NewDocument();
        string[] before = FilesNearTheProgram();
        Logo3DDocument document = this.app.Run(() => MainForm.Document);
        var captions = this.app.Answering(DialogResult.OK, () =>
        {
            // Names ending in Item are menu items that are clicked; the others are buttons that
            // are pressed.
            if (command.EndsWith("Item")) this.app.Click(command); else this.app.Press(command);
        });
        // Exactly one dialog, the notice, and no file dialog after it.
        Assert.Equal(new[] { MainForm.AppTitle }, captions);
        // The same document object with an empty path, so nothing was loaded or saved.
        Assert.Same(document, this.app.Run(() => MainForm.Document));
        Assert.Equal("", this.app.Run(() => MainForm.Document.DocumentFilePath));
        Assert.Equal(before, FilesNearTheProgram());
    }

    /// <summary>Opens the preset dialog, clicks the first thumbnail and OK; returns the dialogs' captions.</summary>
    private List<string> ApplyFirstPreset() =>
        this.app.Answering(DialogResult.OK, () => this.app.Press("presetMaterialButton"), dialog =>
        {
            // The callback runs for each dialog. Only the preset dialog holds an
            // ImageSelectCanvas, so the confirmation is just answered.
            var canvas = dialog.Controls.OfType<ImageSelectCanvas>().SingleOrDefault();
            if (canvas == null) return;
            Assert.Equal(4, canvas.DrawElements.Count);
            // A press and release 20 px inside both margins lands on the first thumbnail.
            foreach (var method in new[] { "OnMouseDown", "OnMouseUp" })
                AppFixture.Call(canvas, method, new MouseEventArgs(MouseButtons.Left, 1, canvas.LeftMargin + 20, canvas.TopMargin + 20, 0));
        });

    [Fact]
    public void PresetMaterialIsAppliedAndUndone()
    {
        this.app.NewDocument();
        Color ambientBefore = this.app.Run(() => MainForm.Document.TextEntity.TextSetting.Material.Ambient);
        // The confirmation comes first, then the preset dialog.
        Assert.Equal(new[] { "確認", "材質プリセット" }, this.ApplyFirstPreset());
        Logo3DMaterial applied = this.app.Run(() => MainForm.Document.TextEntity.TextSetting.Material);
        Assert.NotEqual(ambientBefore, applied.Ambient);
        // The ambient colour picker shows the value the document now holds.
        Assert.Equal(applied.Ambient, this.app.Run(() => this.app.Get<DevComponents.DotNetBar.ColorPickerButton>("ambientColorPickerButton").SelectedColor));
        this.app.Undo();
        Assert.Equal(ambientBefore, this.app.Run(() => MainForm.Document.TextEntity.TextSetting.Material.Ambient));
        Assert.Equal(ambientBefore, this.app.Run(() => this.app.Get<DevComponents.DotNetBar.ColorPickerButton>("ambientColorPickerButton").SelectedColor));
    }

    [Fact]
    public void PresetAndDocumentReadBackUnderACommaDecimalCulture()
    {
        this.app.NewDocument();
        // One call holds the culture: the form's Invoke does not carry it from one call to the next.
        this.app.Run(() =>
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so any number that is formatted or parsed with
            // the current culture would change here.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The first preset (Emerald) holds the initial light positions and texture place.
                this.ApplyFirstPreset();
                Assert.Equal(Logo3DMaterial.INIT_LIGHT0_POSITION, AppFixture.Mat.Light0.Position);
                Assert.Equal(Logo3DMaterial.INIT_TEXTURE_TRANSLATION, AppFixture.Mat.TextureTranslation);
                // If "0.41" were parsed under de-DE, the result would not be 0.41.
                Assert.Equal(0.41f, AppFixture.Mat.Shininess);

                // A whole document through its own save and load comes back as it was written.
                Func<Logo3DDocument, string> xml = doc => { var e = new XElement("d"); doc.XMLSerialize(e, true); return e.ToString(); };
                var saved = new Logo3DDocument { CameraPosition = new Vector3(0.5f, -0.25f, 3.5f), VerticalFovyDegree = 37.5f };
                saved.TextEntity.CharacterSpacingOffset = 0.5f;
                saved.TextEntity.TextSetting.Geometry.SmoothingDegree = 22.5f;
                saved.TextEntity.TextSetting.Material.TextureScaling = 2.5f;
                var loaded = new Logo3DDocument();
                using (var stream = new MemoryStream())
                {
                    Assert.True(saved.SaveTo(stream, false));
                    // The stream must be rewound so LoadFrom reads from the start.
                    stream.Position = 0;
                    loaded.LoadFrom(stream);
                }
                // Comparing the serialized XML of both documents checks every saved field at once,
                // the fractional values set above included.
                Assert.Equal(xml(saved), xml(loaded));
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        });
    }

    [Fact]
    public void TexturePresetShowsTheNoticeThenTheFileDialog()
    {
        this.app.NewDocument();
        // Cancel answers both the notice and the file dialog that follows, so no texture is
        // loaded.
        var captions = this.app.Answering(DialogResult.Cancel, () => this.app.Press("texturePresetButton"));
        Assert.Equal(2, captions.Count);
        Assert.Equal(MainForm.AppTitle, captions[0]);
        Assert.Null(this.app.Run(() => AppFixture.Mat.TextureImage));
    }

    [Fact]
    public void AboutAndHelpOpenTheirDialogs()
    {
        // The About dialog is the only one shown.
        Assert.Equal(new[] { "バージョン情報" }, this.app.Answering(DialogResult.OK, () => this.app.Click("aboutButtonItem")));
        // The manual is not shipped with the trial: the notice shows and the missing file is ignored.
        Assert.Equal(new[] { MainForm.AppTitle }, this.app.Answering(DialogResult.OK, () => this.app.Click("showHelpButtonItem")));
    }

    [Fact]
    public void WindowPlacementSurvivesARestart()
    {
        this.app.Run(() =>
        {
            Form form = MainForm.Form;
            // The window is set to Normal so that the Bounds below apply to the restored window.
            form.WindowState = FormWindowState.Normal;
            form.Bounds = new Rectangle(40, 30, 1100, 720);
            AppFixture.Call(form, "saveRegistry");
            // The form is moved elsewhere before loading, so only the stored values can bring back
            // (40,30,1100,720).
            form.Bounds = new Rectangle(0, 0, 1024, 680);
            AppFixture.Call(form, "loadRegistry");
            Assert.Equal(new Rectangle(40, 30, 1100, 720), form.Bounds);
        });
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TorraRa;
using Xunit;

/// <summary>Presets, the trial notices, About, Help and the saved window placement.</summary>
[Collection("App")]
public class DialogTests
{
    private readonly AppFixture app;

    public DialogTests(AppFixture app) { this.app = app; }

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
            if (command.EndsWith("Item")) this.app.Click(command); else this.app.Press(command);
        });
        Assert.Equal(new[] { MainForm.AppTitle }, captions);
        Assert.Same(document, this.app.Run(() => MainForm.Document));
        Assert.Equal("", this.app.Run(() => MainForm.Document.DocumentFilePath));
        Assert.Equal(before, FilesNearTheProgram());
    }

    [Fact]
    public void PresetMaterialIsAppliedAndUndone()
    {
        this.app.NewDocument();
        Color ambientBefore = this.app.Run(() => MainForm.Document.TextEntity.TextSetting.Material.Ambient);
        var captions = this.app.Answering(DialogResult.OK, () => this.app.Press("presetMaterialButton"), dialog =>
        {
            // The user clicks the first thumbnail before OK.
            var canvas = dialog.Controls.OfType<ImageSelectCanvas>().SingleOrDefault();
            if (canvas == null) return;
            Assert.Equal(4, canvas.DrawElements.Count);
            foreach (var method in new[] { "OnMouseDown", "OnMouseUp" })
                AppFixture.Call(canvas, method, new MouseEventArgs(MouseButtons.Left, 1, canvas.LeftMargin + 20, canvas.TopMargin + 20, 0));
        });
        Assert.Equal(new[] { "確認", "材質プリセット" }, captions);
        Logo3DMaterial applied = this.app.Run(() => MainForm.Document.TextEntity.TextSetting.Material);
        Assert.NotEqual(ambientBefore, applied.Ambient);
        Assert.Equal(applied.Ambient, this.app.Run(() => this.app.Get<DevComponents.DotNetBar.ColorPickerButton>("ambientColorPickerButton").SelectedColor));
        this.app.Undo();
        Assert.Equal(ambientBefore, this.app.Run(() => MainForm.Document.TextEntity.TextSetting.Material.Ambient));
        Assert.Equal(ambientBefore, this.app.Run(() => this.app.Get<DevComponents.DotNetBar.ColorPickerButton>("ambientColorPickerButton").SelectedColor));
    }

    [Fact]
    public void TexturePresetShowsTheNoticeThenTheFileDialog()
    {
        this.app.NewDocument();
        var captions = this.app.Answering(DialogResult.Cancel, () => this.app.Press("texturePresetButton"));
        Assert.Equal(2, captions.Count);
        Assert.Equal(MainForm.AppTitle, captions[0]);
        Assert.Null(this.app.Run(() => AppFixture.Mat.TextureImage));
    }

    [Fact]
    public void AboutAndHelpOpenTheirDialogs()
    {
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
            form.WindowState = FormWindowState.Normal;
            form.Bounds = new Rectangle(40, 30, 1100, 720);
            AppFixture.Call(form, "saveRegistry");
            form.Bounds = new Rectangle(0, 0, 1024, 680);
            AppFixture.Call(form, "loadRegistry");
            Assert.Equal(new Rectangle(40, 30, 1100, 720), form.Bounds);
        });
    }
}

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TorraRa;
using Xunit;

[Collection("App")]
public class TrialOverlayTests
{
    private readonly AppFixture app;

    public TrialOverlayTests(AppFixture app) { this.app = app; }

    /// <summary>Lets the program handle what comes to it, for the given time or until done.</summary>
    private static void Pump(int milliseconds, Func<bool> done = null)
    {
        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds && !(done?.Invoke() ?? false))
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    [Fact]
    public void FirstEntryIntoTheViewShowsTheTrialMessageOnceAndOpensTheRegistrationPageOnAFirstRun()
    {
        // xdg-open hands the page to $BROWSER: here a script that writes down what it is given.
        string browser = Path.Combine(Path.GetTempPath(), "torrara-browser.sh"), opened = browser + ".log";
        File.WriteAllText(browser, "echo \"$1\" >> \"$0.log\"\n");
        File.Delete(opened);
        Environment.SetEnvironmentVariable("BROWSER", "sh " + browser);
        // The program's own key: company and product of its assembly.
        Assembly program = typeof(MainForm).Assembly;
        string settingKey = "Software\\" + program.GetCustomAttribute<AssemblyCompanyAttribute>().Company + "\\"
            + program.GetCustomAttribute<AssemblyProductAttribute>().Product + "\\Setting";
        var gl = this.app.Get<Logo3DGLControl>("glControl");
        var overlay = this.app.Get<Form>("freeForm");
        try
        {
            var captions = this.app.Answering(DialogResult.OK, () =>
            {
                // A first run: no IsFirst in the registry. The overlay is not up before the entry.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(settingKey))
                    key.DeleteValue("IsFirst", false);
                AppFixture.Call(MainForm.Form, "loadRegistry");
                Assert.False(overlay.Visible);
                Point inView = gl.PointToScreen(new Point(gl.Width / 2, gl.Height / 2));

                // The pointer goes into the view, out and back in.
                Cursor.Position = inView;
                Pump(10000, () => overlay.Visible);
                Cursor.Position = Point.Empty;
                Pump(500);
                Cursor.Position = inView;
                Pump(500);
                Cursor.Position = Point.Empty;
            });

            Assert.Equal(new[] { MainForm.AppTitle }, captions);
            Assert.Equal(this.app.Run(() => new Rectangle(gl.PointToScreen(Point.Empty), gl.Size)), this.app.Run(() => overlay.Bounds));
            Assert.True(SpinWait.SpinUntil(() => File.Exists(opened), 10000), "the registration page was not opened");
            Assert.Equal("https://vendor.example/user.html\n", File.ReadAllText(opened));

            this.app.Run(() => AppFixture.Call(MainForm.Form, "saveRegistry"));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(settingKey))
                Assert.Equal(0, key.GetValue("IsFirst"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("BROWSER", null);
        }
    }

    [Fact]
    public void FitViewLeavesTheWatermarkPaintedOverTheWholeView()
    {
        this.app.NewDocument();
        var gl = this.app.Get<Logo3DGLControl>("glControl");
        var overlay = this.app.Get<Form>("freeForm");
        Rectangle painted = Rectangle.Empty;
        PaintEventHandler record = (o, e) => painted = painted.IsEmpty ? e.ClipRectangle : Rectangle.Union(painted, e.ClipRectangle);
        this.app.Answering(DialogResult.OK, () =>
        {
            // The overlay is up over the view, as after the first entry into it, until the end.
            overlay.Show();
            overlay.Bounds = new Rectangle(gl.PointToScreen(Point.Empty), gl.Size);
            Pump(500);
            this.app.Press("fitViewButton");
            // Fit view has copied the frame onto the overlay: the watermark must be painted again.
            overlay.Paint += record;
            Pump(500);
            overlay.Paint -= record;
            overlay.Hide();
        });
        Assert.Equal(this.app.Run(() => overlay.ClientRectangle), painted);
    }
}

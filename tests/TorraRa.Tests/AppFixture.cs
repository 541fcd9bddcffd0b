using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TorraRa;
using Xunit;

/// <summary>
/// Runs one MainForm, as Program.Main does, on its own STA thread with a message loop; tests work
/// on it through Run, on that thread.
/// </summary>
public sealed class AppFixture : IDisposable
{
    private readonly Thread thread;
    private MainForm form;

    /// <summary>Hints the document sent to its views since the last New.</summary>
    public readonly List<object> Hints = new List<object>();

    public AppFixture()
    {
        var shown = new ManualResetEventSlim();
        this.thread = new Thread(() =>
        {
            // The pointer waits in the screen's corner, away from the 3D view: the first entry
            // into the view shows the trial message, and only the test of it moves the pointer there.
            Cursor.Position = Point.Empty;
            this.form = new MainForm();
            this.form.Shown += (o, e) => shown.Set();
            Application.Run(this.form);
        });
        this.thread.SetApartmentState(ApartmentState.STA);
        this.thread.Start();
        Assert.True(shown.Wait(60000), "MainForm was not shown");
        this.Run(() => MainForm.Document.AddUpdateObserver((sender, param, hint) => this.Hints.Add(hint)));
    }

    public static Logo3DDocument Doc => MainForm.Document;
    public static Logo3DMaterial Mat => Doc.TextEntity.TextSetting.Material;
    public static Logo3DGeometry Geo => Doc.TextEntity.TextSetting.Geometry;
    public static Logo3DEffect Eff => Doc.TextEntity.TextSetting.Effect;

    public void Run(Action action) => this.form.Invoke(action);

    public T Run<T>(Func<T> func) => (T)this.form.Invoke(func);

    /// <summary>A private member of MainForm, such as a control the designer created.</summary>
    public T Get<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);

    public static object Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);

    /// <summary>Clicks the toolbar, menu or panel item the form holds in this field, as the user would.</summary>
    public void Click(string buttonItem) => this.Run(() =>
        ((ToolStripItem)typeof(DevComponents.DotNetBar.BaseItem).GetField("Strip", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(this.Get<DevComponents.DotNetBar.BaseItem>(buttonItem))).PerformClick());

    /// <summary>Clicks a button of the form, on whichever tab it is.</summary>
    public void Press(string button) => this.Run(() => Call(this.Get<Control>(button), "OnClick", EventArgs.Empty));

    /// <summary>Presses, drags and releases the left mouse button on a control, as the user would.</summary>
    public void Drag(string control, Point from, Point to) => this.Run(() =>
    {
        object target = this.Get<Control>(control);
        foreach (var (method, at) in new[] { ("OnMouseDown", from), ("OnMouseMove", to), ("OnMouseUp", to) })
            Call(target, method, new MouseEventArgs(MouseButtons.Left, method == "OnMouseMove" ? 0 : 1, at.X, at.Y, 0));
    });

    /// <summary>Waits long enough that the next edit is not merged into the last one.</summary>
    public static void WaitPastMergeInterval() => Thread.Sleep(DalvaNo.System.COCommandProcessor.MERGE_INTERVAL_MS + 100);

    public void Undo() => this.Click("undoButtonItem");

    public void Redo() => this.Click("redoButtonItem");

    /// <summary>
    /// Runs the action and answers every modal dialog it opens with the result; returns the
    /// captions of those dialogs.
    /// </summary>
    public List<string> Answering(DialogResult result, Action action, Action<Form> prepare = null)
    {
        var captions = new List<string>();
        this.Run(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            var opened = new Dictionary<Form, DateTime>();
            timer.Tick += (o, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (!opened.ContainsKey(dialog))
                    {
                        opened[dialog] = DateTime.Now;
                        captions.Add(dialog.Text);
                    }
                    // Mono's file dialog hangs if it closes while it still makes its thumbnails, so
                    // it stands a second first, as it would before a user's answer.
                    if (dialog.GetType().DeclaringType == typeof(CommonDialog) && DateTime.Now - opened[dialog] < TimeSpan.FromSeconds(1))
                        continue;
                    prepare?.Invoke(dialog);
                    dialog.DialogResult = result;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        });
        return captions;
    }

    /// <summary>Starts every test from a new document, as the New command makes it.</summary>
    public void NewDocument()
    {
        this.Click("newDocButtonItem");
        this.Hints.Clear();
    }

    public void Dispose()
    {
        // Closed through the Exit menu, as the user would; the run fails if the form stays open.
        this.Click("exitMenuButtonItem");
        Assert.True(this.thread.Join(30000), "Exit did not close the program");
    }
}

[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<AppFixture> { }

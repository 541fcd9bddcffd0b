/*
 * Exercises COCommandProcessor's undo history on a plain int field whose commands set a new value
 * and restore the old one. The tests cover the UpdateCommandProcess hook, merging of mergeable
 * commands, what ends a merge, nested multi-command groups, and what a CODocument copy keeps.
 * xUnit builds a new instance for each test, so every test starts with a fresh processor and a
 * value of 0.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DalvaNo.System;
using Xunit;

public class CommandProcessorTests
{
    [Flags]
    private enum AnyFlags { A = 1, B = 2 }

    private readonly COCommandProcessor cp = new COCommandProcessor();
    private int value;

    // Like Logo3DDocument.ModifyParameter: the old value is captured before Submit.
    private void Set(int v, bool canMarge = false, string name = "Edit")
    {
        // If it were read inside UndoProcess, undo would restore whatever value is current then,
        // not the one this command replaced.
        int old = this.value;
        // The tests treat canMarge true as letting this command merge into the previous one of the
        // same name.
        this.cp.Submit(new COCommand(canMarge, name) { DoProcess = () => this.value = v, UndoProcess = () => this.value = old });
    }

    [Fact]
    public void UndoRedoRestoreValuesAndCallTheHook()
    {
        int hookCalls = 0;
        this.cp.UpdateCommandProcess = () => hookCalls++;
        this.Set(1);
        this.Set(2);
        Assert.Equal(2, this.value);
        this.cp.Undo();
        Assert.Equal(1, this.value);
        this.cp.Undo();
        // The third Undo has nothing left to undo, and the value stays 0.
        this.cp.Undo();
        Assert.Equal(0, this.value);
        Assert.False(this.cp.CanUndo());
        this.cp.Redo();
        Assert.Equal(1, this.value);
        Assert.True(this.cp.CanRedo());
        this.Set(5);
        // A new submit drops everything that could be redone.
        Assert.False(this.cp.CanRedo());
        // 3 submits + 2 effective undos + 1 redo = 6, so the Undo that had nothing to undo did not
        // call the hook.
        Assert.Equal(6, hookCalls);
    }

    [Fact]
    public void QuickMergeableEditsAreOneStep()
    {
        this.Set(1, true);
        this.Set(2, true);
        this.Set(3, true);
        // Three quick edits of the same name are one entry, so one Undo returns to 0 and Redo goes
        // straight to 3.
        this.cp.Undo();
        Assert.Equal(0, this.value);
        Assert.False(this.cp.CanUndo());
        this.cp.Redo();
        Assert.Equal(3, this.value);
    }

    [Fact]
    public void EditsSlowerThanTheMergeWindowStillMergeWhenSubmittedInARow()
    {
        for (int v = 1; v <= 2; v++)
        {
            int old = this.value, next = v;
            this.cp.Submit(new COCommand(true, "Edit")
            {
                DoProcess = () => { Thread.Sleep(COCommandProcessor.MERGE_INTERVAL_MS + 100); this.value = next; },
                UndoProcess = () => this.value = old,
            });
        }
        this.cp.Undo();
        Assert.Equal(0, this.value);
        Assert.False(this.cp.CanUndo());
    }

    [Fact]
    public void NoMergeAcrossUndoGroupSavePauseOrName()
    {
        this.Set(1, true);
        this.cp.Undo();
        this.Set(3, true);
        this.Set(4, true);
        this.cp.BeginMultiCommands();
        this.Set(5, true);
        this.cp.EndMultiCommands();
        this.Set(6, true);
        this.cp.MarkDirty();
        this.Set(7, true);
        Thread.Sleep(COCommandProcessor.MERGE_INTERVAL_MS + 200);
        this.Set(8, true);
        this.Set(9, true, "Other");
        // Six entries: 0→4 (3 and 4 merged), the group 4→5, then 5→6, 6→7, 7→8 and 8→9. They are
        // split off by the group's end, MarkDirty, the pause and the new name, so undoing them in
        // turn gives 8, 7, 6, 5, 4, 0.
        foreach (int expected in new[] { 8, 7, 6, 5, 4, 0 })
        {
            this.cp.Undo();
            Assert.Equal(expected, this.value);
        }
        Assert.False(this.cp.CanUndo());
    }

    [Fact]
    public void MultiCommandsAreOneStepUndoneNewestFirst()
    {
        var log = new List<string>();
        Action<string> submit = n => this.cp.Submit(new COCommand(true, "Edit") { DoProcess = () => log.Add("do " + n), UndoProcess = () => log.Add("undo " + n) });
        this.cp.BeginMultiCommands();
        submit("a");
        this.cp.BeginMultiCommands();
        submit("b");
        this.cp.EndMultiCommands();
        // Closing the inner group leaves the outer one open, so nothing is undoable yet.
        Assert.False(this.cp.CanUndo());
        submit("c");
        this.cp.EndMultiCommands();
        // An empty group adds no step: after one Undo nothing is left.
        this.cp.BeginMultiCommands();
        this.cp.EndMultiCommands();
        Assert.Equal(new[] { "do a", "do b", "do c" }, log);
        log.Clear();
        this.cp.Undo();
        Assert.False(this.cp.CanUndo());
        this.cp.Redo();
        // The group is undone newest first and redone in the order it was submitted.
        Assert.Equal(new[] { "undo c", "undo b", "undo a", "do a", "do b", "do c" }, log);
    }

    [Fact]
    public void DocumentCopyHasNewHistoryButKeepsObserversHookAndRenderer()
    {
        var doc = new CODocument { Renderer = new object(), DocumentFilePath = "a.glo3d" };
        var seen = new List<Tuple<int, object>>();
        doc.AddUpdateObserver((s, p, h) => seen.Add(Tuple.Create(p, h)));
        Action hook = () => { };
        doc.CommandProcessor.UpdateCommandProcess = hook;
        doc.CommandProcessor.Submit(new COCommand());

        // The copy gets its own empty history and an empty file path, while the hook and the
        // renderer are the same objects as the original's.
        var copy = new CODocument(doc);
        Assert.NotSame(doc.CommandProcessor, copy.CommandProcessor);
        Assert.False(copy.CommandProcessor.CanUndo());
        Assert.Same(hook, copy.CommandProcessor.UpdateCommandProcess);
        Assert.Same(doc.Renderer, copy.Renderer);
        Assert.Equal("", copy.DocumentFilePath);

        // A full rebuild reaches the copied observer with bit 0 set and a hint that unboxes as
        // any flags enum with every flag.
        copy.UpdateFrameForGraphic(true);
        Tuple<int, object> note = Assert.Single(seen);
        Assert.Equal(1, note.Item1 & 1);
        // Masking with B tests only that flag, whatever other bits the hint holds.
        Assert.Equal(AnyFlags.B, (AnyFlags)note.Item2 & AnyFlags.B);
    }
}

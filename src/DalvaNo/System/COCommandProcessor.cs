using System;
using System.Collections.Generic;

namespace DalvaNo.System
{
    /// <summary>
    /// Runs commands and keeps the undo and redo history. Each history step is a list of
    /// commands, undone newest first and redone oldest first.
    /// </summary>
    public class COCommandProcessor
    {
        /// <summary>
        /// A mergeable command joins the previous step when it has the same name and is submitted
        /// within this many milliseconds of the last one's end (one slider drag), with nothing else
        /// in between.
        /// </summary>
        public const int MERGE_INTERVAL_MS = 300;

        private readonly Stack<List<COCommand>> undoStack = new Stack<List<COCommand>>();
        private readonly Stack<List<COCommand>> redoStack = new Stack<List<COCommand>>();
        private List<COCommand> multiCommands;
        private int multiDepth;
        private COCommand mergeTarget;
        private DateTime mergeTime;
        private bool isRunning;

        /// <summary>UI refresh hook, run by UpdateCommand.</summary>
        public Action UpdateCommandProcess { get; set; }

        /// <summary>
        /// Runs the command now and records it. Ignored while an undo or redo runs, since
        /// setters then write values back into controls that may submit again.
        /// </summary>
        public void Submit(COCommand command)
        {
            if (this.isRunning)
            {
                return;
            }
            // The merge window runs from the end of the last submission to the start of this
            // one, so a command that runs longer than the window still joins a drag.
            DateTime now = DateTime.UtcNow;
            command.DoProcess?.Invoke();
            this.redoStack.Clear();

            if (this.multiDepth > 0)
            {
                this.multiCommands.Add(command);
            }
            else if (command.CanMarge && this.mergeTarget != null && this.mergeTarget.Name == command.Name
                && (now - this.mergeTime).TotalMilliseconds <= MERGE_INTERVAL_MS)
            {
                this.undoStack.Peek().Add(command);
            }
            else
            {
                this.undoStack.Push(new List<COCommand> { command });
            }
            this.mergeTarget = command.CanMarge && this.multiDepth == 0 ? command : null;
            this.mergeTime = DateTime.UtcNow;
            this.UpdateCommand();
        }

        public bool CanUndo() => this.undoStack.Count > 0;
        public bool CanRedo() => this.redoStack.Count > 0;

        public void Undo()
        {
            this.move(this.undoStack, this.redoStack, true);
        }

        public void Redo()
        {
            this.move(this.redoStack, this.undoStack, false);
        }

        /// <summary>Starts a group: everything submitted until the matching End is one step.</summary>
        public void BeginMultiCommands()
        {
            if (this.multiDepth++ == 0)
            {
                this.multiCommands = new List<COCommand>();
            }
            this.mergeTarget = null;
        }

        public void EndMultiCommands()
        {
            if (this.multiDepth == 0)
            {
                return;
            }
            if (--this.multiDepth == 0)
            {
                if (this.multiCommands.Count > 0)
                {
                    this.undoStack.Push(this.multiCommands);
                }
                this.multiCommands = null;
            }
            this.mergeTarget = null;
            this.UpdateCommand();
        }

        /// <summary>Marks the saved position: the next edit starts a new undo step.</summary>
        public void MarkDirty()
        {
            this.mergeTarget = null;
        }

        public void UpdateCommand()
        {
            this.UpdateCommandProcess?.Invoke();
        }

        /// <summary>
        /// Runs the top step of from and moves it onto to. If a process throws, both stacks stay
        /// as they were.
        /// </summary>
        private void move(Stack<List<COCommand>> from, Stack<List<COCommand>> to, bool isUndo)
        {
            if (from.Count == 0)
            {
                return;
            }
            List<COCommand> step = from.Peek();
            this.isRunning = true;
            try
            {
                if (isUndo)
                {
                    for (int i = step.Count - 1; i >= 0; i--)
                    {
                        step[i].UndoProcess?.Invoke();
                    }
                }
                else
                {
                    step.ForEach(c => c.DoProcess?.Invoke());
                }
            }
            finally
            {
                this.isRunning = false;
            }
            to.Push(from.Pop());
            this.mergeTarget = null;
            this.UpdateCommand();
        }
    }
}

using System;

namespace DalvaNo.System
{
    /// <summary>
    /// An undoable edit. Consecutive mergeable commands of one name may form one undo step.
    /// </summary>
    public class COCommand
    {
        public COCommand(bool canMarge = false, string name = null)
        {
            this.CanMarge = canMarge;
            this.Name = name;
        }

        public bool CanMarge { get; }
        public string Name { get; }
        public Action DoProcess { get; set; }
        public Action UndoProcess { get; set; }
    }
}

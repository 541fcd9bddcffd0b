using System.Collections.Generic;

namespace DalvaNo.System
{
    /// <summary>Receives document change notifications; param bit 0 means a parameter changed.</summary>
    public delegate void COUpdateObserver(object sender, int param, object hint);

    /// <summary>
    /// Document base: file path and name, command processor, and the views that observe it.
    /// </summary>
    public class CODocument
    {
        protected string documentFilePath = string.Empty;
        private readonly List<COUpdateObserver> observers;

        public CODocument()
        {
            this.observers = new List<COUpdateObserver>();
            this.CommandProcessor = new COCommandProcessor();
        }

        /// <summary>
        /// Makes a new document for the same views: keeps the observers, the renderer and the
        /// UI hook of the command processor, but starts an empty history and no file path.
        /// </summary>
        public CODocument(CODocument src)
        {
            this.observers = new List<COUpdateObserver>(src.observers);
            this.Renderer = src.Renderer;
            this.CommandProcessor = new COCommandProcessor
            {
                UpdateCommandProcess = src.CommandProcessor.UpdateCommandProcess
            };
        }

        public virtual string DocumentFilePath
        {
            get { return this.documentFilePath; }
            set { this.documentFilePath = value ?? string.Empty; }
        }

        public string DocumentName { get; set; } = string.Empty;

        public COCommandProcessor CommandProcessor { get; }

        public object Renderer { get; set; }

        public void AddUpdateObserver(COUpdateObserver observer)
        {
            this.observers.Add(observer);
        }

        /// <summary>Calls every observer in registration order.</summary>
        public void UpdateAllViews(object sender, int param, object hint)
        {
            foreach (COUpdateObserver observer in this.observers.ToArray())
            {
                observer(sender, param, hint);
            }
        }

        /// <summary>
        /// Makes every view rebuild fully: param has all low bits set and the hint is a boxed -1,
        /// which unboxes as a flags enum with every flag. The flag is not used.
        /// </summary>
        public void UpdateFrameForGraphic(bool redraw)
        {
            this.UpdateAllViews(null, 0xFFFF, -1);
        }
    }
}

// Stand-in for DevComponents DotNetBar (commercial library, not served by any registry): items, commands and bars on ToolStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An item of a bar, menu or tab strip, realised as a ToolStripItem where it has one.</summary>
    public class BaseItem
    {
        internal readonly ToolStripItem Strip;
        string text;

        public BaseItem() { }

        internal BaseItem(ToolStripItem strip) { Strip = strip; }

        public string Name { get; set; }

        public virtual string Text
        {
            get => Strip != null ? Strip.Text : text;
            set
            {
                text = value;
                if (Strip != null)
                    Strip.Text = value;
            }
        }

        internal virtual void AddTo(ToolStripItemCollection items)
        {
            if (Strip != null)
                items.Add(Strip);
        }
    }

    /// <summary>Runs its Executed handlers when a bound ButtonItem is clicked or its shortcut pressed.</summary>
    public class Command : Component
    {
        internal readonly List<ButtonItem> Items = new List<ButtonItem>();
        bool enabled = true;

        public Command(IContainer container) { container?.Add(this); }

        public string Name { get; set; }

        public event EventHandler Executed;

        public bool Enabled
        {
            get => enabled;
            set
            {
                enabled = value;
                foreach (var i in Items)
                    i.Strip.Enabled = value;
            }
        }

        internal void Execute()
        {
            if (enabled)
                Executed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonItem : BaseItem
    {
        readonly ToolStripMenuItem mi;
        readonly ToolStripSeparator sep = new ToolStripSeparator { Available = false };
        Image image;
        Command command;

        public ButtonItem() : base(new ToolStripMenuItem())
        {
            mi = (ToolStripMenuItem)Strip;
            SubItems = new ItemList<BaseItem>(i => i.AddTo(mi.DropDownItems));
            Shortcuts = new ItemList<eShortcut>(k => mi.ShortcutKeys = (Keys)k);
            mi.Click += (s, e) => command?.Execute();
            mi.MouseEnter += (s, e) => ShowImage(HoverImage);
            mi.MouseLeave += (s, e) => ShowImage(null);
            mi.MouseDown += (s, e) => ShowImage(PressedImage);
            mi.MouseUp += (s, e) => ShowImage(HoverImage);
        }

        public ItemList<BaseItem> SubItems { get; }
        public ItemList<eShortcut> Shortcuts { get; }
        public eButtonColor ColorTable { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }

        public bool AutoCheckOnClick { get => mi.CheckOnClick; set => mi.CheckOnClick = value; }
        public bool BeginGroup { get => sep.Available; set => sep.Available = value; }
        public bool Checked { get => mi.Checked; set => mi.Checked = value; }
        public Color ForeColor { get => mi.ForeColor; set => mi.ForeColor = value; }
        public string Tooltip { get => mi.ToolTipText; set => mi.ToolTipText = value; }

        public event EventHandler Click { add => mi.Click += value; remove => mi.Click -= value; }
        public event EventHandler CheckedChanged { add => mi.CheckedChanged += value; remove => mi.CheckedChanged -= value; }

        public Image Image
        {
            get => image;
            set => mi.Image = image = value;
        }

        public Size FixedSize
        {
            get => mi.Size;
            set
            {
                mi.AutoSize = false;
                mi.ImageScaling = ToolStripItemImageScaling.None;
                mi.Size = value;
            }
        }

        public eImagePosition ImagePosition
        {
            get => mi.TextImageRelation == TextImageRelation.ImageAboveText ? eImagePosition.Top : eImagePosition.Left;
            set => mi.TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
        }

        public Command Command
        {
            get => command;
            set
            {
                command?.Items.Remove(this);
                command = value;
                if (value != null)
                {
                    value.Items.Add(this);
                    mi.Enabled = value.Enabled;
                }
            }
        }

        void ShowImage(Image alt) => mi.Image = alt ?? image;

        internal override void AddTo(ToolStripItemCollection items)
        {
            items.Add(sep);
            items.Add(mi);
        }
    }

    public class LabelItem : BaseItem
    {
        public LabelItem() : base(new ToolStripLabel { ImageScaling = ToolStripItemImageScaling.None }) { }

        public Image Image { get => Strip.Image; set => Strip.Image = value; }

        public eItemAlignment ItemAlignment
        {
            get => Strip.Alignment == ToolStripItemAlignment.Right ? eItemAlignment.Far : eItemAlignment.Near;
            set => Strip.Alignment = value == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }
    }

    /// <summary>Drop-down list item; Text is the selected item's text, and setting it selects the match.</summary>
    public class ComboBoxItem : BaseItem
    {
        readonly ToolStripComboBox cb;

        public ComboBoxItem() : base(new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList })
        {
            cb = (ToolStripComboBox)Strip;
        }

        public int ItemHeight { get; set; }
        public ComboBox.ObjectCollection Items => cb.Items;
        public int ComboWidth { get => cb.Width; set => cb.Width = value; }
        public int DropDownHeight { get => cb.DropDownHeight; set => cb.DropDownHeight = value; }
        public int SelectedIndex { get => cb.SelectedIndex; set => cb.SelectedIndex = value; }

        public event EventHandler SelectedIndexChanged
        {
            add => cb.SelectedIndexChanged += value;
            remove => cb.SelectedIndexChanged -= value;
        }

        public override string Text
        {
            get => cb.SelectedItem?.ToString() ?? "";
            set
            {
                for (int i = 0; i < cb.Items.Count; i++)
                    if (cb.Items[i]?.ToString() == value)
                    {
                        cb.SelectedIndex = i;
                        return;
                    }
            }
        }
    }

    /// <summary>Menu bar or tool bar holding BaseItems; runs the menu items' shortcut keys in its form.</summary>
    public class Bar : MenuStrip, ISupportInitialize
    {
        static Bar() => Application.AddMessageFilter(new ShortcutFilter());

        public Bar()
        {
            Dock = DockStyle.None;
            AutoSize = false;
            ShowItemToolTips = true;
            FlatRenderer.Apply(this);
            Items = new ItemList<BaseItem>(i => i.AddTo(base.Items));
        }

        public new ItemList<BaseItem> Items { get; }
        public bool MenuBar { get; set; }
        public bool AlwaysDisplayKeyAccelerators { get; set; }
        public bool AntiAlias { get; set; }
        public bool IsMaximized { get; set; }
        public int ItemSpacing { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingTop { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // Mono's ToolStripManager does not run menu shortcuts, so key presses are matched here.
    class ShortcutFilter : IMessageFilter
    {
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != 0x100 && m.Msg != 0x104) // WM_KEYDOWN, WM_SYSKEYDOWN
                return false;
            var top = Control.FromHandle(m.HWnd)?.TopLevelControl;
            return top != null && Run(top.Controls, ((Keys)(int)m.WParam & Keys.KeyCode) | Control.ModifierKeys);
        }

        static bool Run(Control.ControlCollection controls, Keys keys)
        {
            foreach (Control c in controls)
                if (c is Bar b ? Run(((ToolStrip)b).Items, keys) : Run(c.Controls, keys))
                    return true;
            return false;
        }

        static bool Run(ToolStripItemCollection items, Keys keys)
        {
            foreach (var i in items)
                if (i is ToolStripMenuItem mi)
                {
                    if (mi.ShortcutKeys == keys && mi.Enabled)
                    {
                        mi.PerformClick();
                        return true;
                    }
                    if (Run(mi.DropDownItems, keys))
                        return true;
                }
            return false;
        }
    }

    /// <summary>Panel laying out its BaseItems in a row.</summary>
    public class ItemPanel : ToolStrip
    {
        public ItemPanel()
        {
            Dock = DockStyle.None;
            AutoSize = false;
            GripStyle = ToolStripGripStyle.Hidden;
            FlatRenderer.Apply(this);
            Items = new ItemList<BaseItem>(i => i.AddTo(base.Items));
        }

        public new ItemList<BaseItem> Items { get; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public int ItemSpacing { get; set; }
        public string LicenseKey { get; set; }
        public bool ReserveLeftSpace { get; set; }
    }

    // Flat background in the strip's colour, or its parent's unless one is set; checked buttons highlighted.
    class FlatRenderer : ToolStripProfessionalRenderer
    {
        internal static void Apply(ToolStrip s)
        {
            s.Renderer = new FlatRenderer();
            s.BackColor = Color.Transparent;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            var s = e.ToolStrip;
            if (s is ToolStripDropDown)
            {
                base.OnRenderToolStripBackground(e);
                return;
            }
            using (var b = new SolidBrush(s.BackColor.A < 255 && s.Parent != null ? s.Parent.BackColor : s.BackColor))
                e.Graphics.FillRectangle(b, e.AffectedBounds);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
                base.OnRenderToolStripBorder(e);
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (!e.Item.IsOnDropDown && (e.Item.Selected || e.Item.Pressed))
                e.TextColor = SystemColors.ControlText;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderMenuItemBackground(e);
            if (e.Item is ToolStripMenuItem m && m.Checked && !m.IsOnDropDown)
            {
                var r = new Rectangle(0, 0, m.Width - 1, m.Height - 1);
                using (var b = new SolidBrush(Color.FromArgb(80, SystemColors.Highlight)))
                    e.Graphics.FillRectangle(b, r);
                e.Graphics.DrawRectangle(SystemPens.Highlight, r);
            }
        }
    }
}

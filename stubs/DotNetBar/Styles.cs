// Stand-in for DevComponents DotNetBar (commercial library, not served by any registry): enums, styles, colour tables.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eBorderType { None, SingleLine }
    public enum eButtonColor { Flat, Magenta, Office2007WithBackground, OfficeAlwaysWhite, OrangeWithBackground, BlueWithBackground, White }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eColorSchemePart { None, PanelBackground, PanelBorder, PanelText }
    public enum eCornerType { Square }
    public enum eDotNetBarStyle { StyleManagerControlled, VS2005, Office2007, Office2010, Metro }
    public enum eImagePosition { Left, Top }
    public enum eItemAlignment { Near, Far }
    public enum eStyle { Office2013 }
    public enum eSuperTabStyle { OneNote2007 }
    public enum eTabItemColor { Default, Orange, Yellow }
    public enum eTaskDialogButton { Ok, OkCancel }
    public enum eTaskDialogIcon { None, Question }
    public enum eTaskDialogResult { None, Ok, Cancel }

    // Values are the WinForms key combinations they stand for.
    public enum eShortcut
    {
        None = 0,
        F2 = Keys.F2,
        CtrlN = Keys.Control | Keys.N,
        CtrlO = Keys.Control | Keys.O,
        CtrlS = Keys.Control | Keys.S,
        CtrlY = Keys.Control | Keys.Y,
        CtrlZ = Keys.Control | Keys.Z,
        CtrlF1 = Keys.Control | Keys.F1,
        AltF4 = Keys.Alt | Keys.F4,
    }

    /// <summary>Collection that reports each added element to its owner.</summary>
    public class ItemList<T> : Collection<T>
    {
        readonly System.Action<T> added;

        public ItemList(System.Action<T> added = null) { this.added = added; }

        public void AddRange(T[] items)
        {
            foreach (var i in items)
                Add(i);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added?.Invoke(item);
        }
    }

    public class ElementStyle
    {
        public Color BorderColor { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
    }

    /// <summary>A colour given directly or by a colour scheme part.</summary>
    public class ColorEx
    {
        Color color;

        public eColorSchemePart ColorSchemePart { get; set; }

        public Color Color
        {
            get => !color.IsEmpty ? color : ColorSchemePart == eColorSchemePart.PanelBorder ? Color.FromArgb(171, 171, 171) : Color.Empty;
            set => color = value;
        }
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public ColorEx BorderColor { get; } = new ColorEx();
        public int BorderWidth { get; set; } = 1;
        public ColorEx ForeColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; set; }
        public Color BaseColor { get; set; }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public class BaseRenderer { }

    public class Office2007Renderer : BaseRenderer
    {
        public Office2007ColorTable ColorTable { get; } = new Office2007ColorTable();
    }

    public class Office2007ColorTable
    {
        public QatColorTable QuickAccessToolbar { get; } = new QatColorTable();
        public GalleryColorTable Gallery { get; } = new GalleryColorTable();
    }

    public class QatColorTable { public Color QatCustomizeMenuLabelText { get; set; } }
    public class GalleryColorTable { public Color GroupLabelText { get; set; } }

    public static class GlobalManager
    {
        public static BaseRenderer Renderer { get; } = new Office2007Renderer();
    }

    public class SuperTabLinearGradientColorTable { public Color[] Colors { get; set; } }
    public class SuperTabColorTable { public SuperTabLinearGradientColorTable Background { get; set; } }
    public class SuperTabPanelColorTable { public SuperTabPanelItemColorTable Default { get; set; } }

    public class SuperTabPanelItemColorTable
    {
        public Color InnerBorder { get; set; }
        public Color OuterBorder { get; set; }
    }

    public class SuperTabItemColorTable { public SuperTabColorStates Default { get; set; } }

    public class SuperTabColorStates
    {
        public SuperTabItemStateColorTable Normal { get; set; }
        public SuperTabItemStateColorTable Selected { get; set; }
        public SuperTabItemStateColorTable MouseOver { get; set; }
        public SuperTabItemStateColorTable SelectedMouseOver { get; set; }
        public SuperTabItemStateColorTable Disabled { get; set; }
    }

    public class SuperTabItemStateColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; }
        public Color Text { get; set; }
    }
}

// Stand-in for DevComponents DotNetBar (commercial library, not served by any registry): DevComponents.Editors.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
    }

    /// <summary>Combo box entry; a plain object, so it may be built on any thread.</summary>
    public class ComboItem
    {
        public string Text { get; set; }
        public string FontName { get; set; }
        public float FontSize { get; set; }
        public object Tag { get; set; }

        public override string ToString() => Text;
    }

    /// <summary>Up-down box with an int Value clamped to MinValue..MaxValue.</summary>
    public class IntegerInput : NumericUpDown
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool ShowUpDown { get; set; } = true;
        public int MaxValue { get => (int)Maximum; set => Maximum = value; }
        public int MinValue { get => (int)Minimum; set => Minimum = value; }

        public new int Value
        {
            get => (int)base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }

    /// <summary>Up-down box with a double Value clamped to MinValue..MaxValue.</summary>
    public class DoubleInput : NumericUpDown
    {
        public DoubleInput() { DecimalPlaces = 2; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool ShowUpDown { get; set; } = true;
        public double MaxValue { get => (double)Maximum; set => Maximum = (decimal)value; }
        public double MinValue { get => (double)Minimum; set => Minimum = (decimal)value; }
        public new double Increment { get => (double)base.Increment; set => base.Increment = (decimal)value; }

        public new double Value
        {
            get => (double)base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value));
        }
    }
}

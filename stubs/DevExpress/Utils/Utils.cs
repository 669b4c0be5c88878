// Stand-in for DevExpress WinForms (commercial, not served): DevExpress.Utils (appearance, formats),
// DevExpress.LookAndFeel and DevExpress.Data members the project calls, built on System.Drawing.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>A display format: FormatType plus a .NET format string ("n2", "p2" or "{0:n2}").</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>The value as shown: formatted when a format is set and the value can take it.</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            if (FormatString.Contains("{0")) return string.Format(FormatString, value);
            return value is IFormattable f ? f.ToString(FormatString, null) : Convert.ToString(value);
        }
    }

    public class AppearanceOptions
    {
        internal event Action Changed;
        bool useFont, useForeColor, useBackColor;
        public bool UseFont { get => useFont; set { useFont = value; Changed?.Invoke(); } }
        public bool UseForeColor { get => useForeColor; set { useForeColor = value; Changed?.Invoke(); } }
        public bool UseBackColor { get => useBackColor; set { useBackColor = value; Changed?.Invoke(); } }
    }

    /// <summary>Font and colours of a control; applied to it when the matching Options.UseXxx is on.</summary>
    public class AppearanceObject
    {
        internal event Action Changed;
        Font font;
        Color foreColor = Color.Empty, backColor = Color.Empty;

        public AppearanceObject() : this(new AppearanceOptions()) { }
        protected AppearanceObject(AppearanceOptions options)
        {
            OptionsCore = options;
            options.Changed += () => Changed?.Invoke();
        }
        internal AppearanceOptions OptionsCore { get; }
        public AppearanceOptions Options => OptionsCore;
        public Font Font { get => font; set { font = value; Changed?.Invoke(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Changed?.Invoke(); } }
        public Color BackColor { get => backColor; set { backColor = value; Changed?.Invoke(); } }

        internal void ApplyTo(System.Windows.Forms.Control control)
        {
            if (Options.UseFont && font != null) control.Font = font;
            if (Options.UseForeColor && !foreColor.IsEmpty) control.ForeColor = foreColor;
            if (Options.UseBackColor && !backColor.IsEmpty) control.BackColor = backColor;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin choice; the stand-in draws every control with the plain WinForms look.</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; } = "";
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

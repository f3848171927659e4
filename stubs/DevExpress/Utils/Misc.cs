// Stands in for the DevExpress library (DevExpress.Utils): shortcuts, formats, event arguments and argument checks.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }

    /// <summary>How a value is turned into display text.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            return value.ToString();
        }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class HyperlinkClickEventArgs : EventArgs { }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) =>
            e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
    }

    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
        }
    }
}

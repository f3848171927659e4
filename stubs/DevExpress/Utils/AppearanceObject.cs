// Stands in for the DevExpress library (DevExpress.Utils): the font and colours an element is drawn
// with. Setting a value turns its Use* option on, as the designer does; owners listen to Changed.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public class AppearanceObject : IDisposable
    {
        private Font font;
        private Color foreColor, backColor, backColor2, borderColor;
        private Image image;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public LinearGradientMode GradientMode { get; set; }
        public int FontSizeDelta { get; set; }
        public FontStyle FontStyleDelta { get; set; }

        public Font Font { get => font; set { font = value; Options.UseFont = value != null; } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; } }
        public Image Image { get => image; set { image = value; Options.UseImage = value != null; } }

        /// <summary>Applies the used values to a control.</summary>
        public void ApplyTo(System.Windows.Forms.Control control)
        {
            if (Options.UseFont && font != null) control.Font = font;
            if (Options.UseForeColor && !foreColor.IsEmpty) control.ForeColor = foreColor;
            if (Options.UseBackColor && !backColor.IsEmpty)
            {
                try { control.BackColor = backColor; }
                catch (ArgumentException) { control.BackColor = Color.FromArgb(255, backColor); }
            }
        }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public void Dispose() { }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useFont, useForeColor, useBackColor, useBorderColor, useTextOptions, useImage;

        internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }

        public bool UseFont { get => useFont; set { useFont = value; owner.OnChanged(); } }
        public bool UseForeColor { get => useForeColor; set { useForeColor = value; owner.OnChanged(); } }
        public bool UseBackColor { get => useBackColor; set { useBackColor = value; owner.OnChanged(); } }
        public bool UseBorderColor { get => useBorderColor; set { useBorderColor = value; owner.OnChanged(); } }
        public bool UseTextOptions { get => useTextOptions; set { useTextOptions = value; owner.OnChanged(); } }
        public bool UseImage { get => useImage; set { useImage = value; owner.OnChanged(); } }
    }

    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;

        internal TextOptions(AppearanceObject owner) { this.owner = owner; }

        public HorzAlignment HAlignment { get => hAlignment; set { hAlignment = value; owner.OnChanged(); } }
        public VertAlignment VAlignment { get => vAlignment; set { vAlignment = value; owner.OnChanged(); } }
        public Trimming Trimming { get; set; }
        public HKeyPrefix HotkeyPrefix { get; set; }

        /// <summary>The alignment as a WinForms ContentAlignment.</summary>
        internal System.Drawing.ContentAlignment ToContentAlignment(System.Drawing.ContentAlignment fallback)
        {
            int col = hAlignment == HorzAlignment.Near ? 0 : hAlignment == HorzAlignment.Center ? 1 : hAlignment == HorzAlignment.Far ? 2 : -1;
            int row = vAlignment == VertAlignment.Top ? 0 : vAlignment == VertAlignment.Center ? 1 : vAlignment == VertAlignment.Bottom ? 2 : -1;
            int fb = (int)System.Math.Log((int)fallback, 2);
            if (col < 0) col = fb % 4;
            if (row < 0) row = fb / 4;
            return (System.Drawing.ContentAlignment)(1 << (row * 4 + col));
        }
    }
}

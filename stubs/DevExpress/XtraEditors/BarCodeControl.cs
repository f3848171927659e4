// Stands in for the DevExpress library (DevExpress.XtraEditors): a control that draws its Text as
// a QR code, through ZXing.Net. Symbology holds the designer's generator settings.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class BarCodeControl : Control
    {
        public BarCodeControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public object Symbology { get; set; }
        public bool AutoModule { get; set; }
        public bool ShowText { get; set; } = true;
        public HorzAlignment HorizontalAlignment { get; set; }
        public VertAlignment VerticalAlignment { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text)) return;
            int side = Math.Max(21, Math.Min(Width, Height) - (ShowText ? Font.Height : 0));
            var writer = new ZXing.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new ZXing.QrCode.QrCodeEncodingOptions { Width = side, Height = side, Margin = 1, CharacterSet = "UTF-8" },
            };
            // Drawn from a 32-bit ARGB copy: an opaque 24-bit image that covers the whole double buffer is
            // sent to the X server through shared memory by Mono's cairo, and under Xvfb it never arrives.
            using (var code = writer.Write(Text))
            using (var bitmap = new Bitmap(code))
                e.Graphics.DrawImage(bitmap, (Width - bitmap.Width) / 2, (Height - bitmap.Height - (ShowText ? Font.Height : 0)) / 2, bitmap.Width, bitmap.Height);
            if (ShowText) TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, Height - Font.Height, Width, Font.Height), ForeColor, TextFormatFlags.HorizontalCenter);
        }
    }
}

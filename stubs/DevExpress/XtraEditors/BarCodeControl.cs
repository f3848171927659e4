// Stands in for the DevExpress editors library (XtraEditors.BarCodeControl), which no registry
// serves: a control that draws its Text as the bar code of its Symbology (ZXing.Net makes it).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraEditors
{
    public partial class BarCodeControl : Control
    {
        private BarCodeGeneratorBase symbology = new QRCodeGenerator();

        public BarCodeControl()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public bool AutoModule { get; set; }
        public bool ShowText { get; set; } = true;

        public BarCodeGeneratorBase Symbology
        {
            get => symbology;
            set { symbology = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int textH = ShowText ? Font.Height : 0;
            int size = Math.Min(ClientSize.Width, ClientSize.Height - textH);
            using (var code = symbology?.Render(Text, size))
            {
                if (code == null) return;
                var (x, y) = Place(code.Size, textH);
                e.Graphics.DrawImage(code, x, y, code.Width, code.Height);
                if (ShowText)
                    TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, y + code.Height, ClientSize.Width, textH), ForeColor,
                        TextFormatFlags.HorizontalCenter);
            }
        }
    }
}

// Stands in for the DevExpress library (DevExpress.XtraEditors): a label drawn with its
// appearance (font, colours, alignment), sizing itself as AutoSizeMode says, and a label whose
// <href> text raises HyperlinkClick.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : BaseStyleControl
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
            TabStop = false;
            ImageOptions.Changed += (s, e) => { AdjustSize(); Invalidate(); };
        }

        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; AdjustSize(); } }
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();
        public ImageAlignToText ImageAlignToText { get; set; }
        public LinkBehavior LinkBehavior { get; set; }

        /// <summary>The text as drawn: without HTML tags.</summary>
        protected string ShownText => HtmlText.Strip(Text);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            AdjustSize();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AdjustSize();
        }

        protected override void OnAppearanceChanged()
        {
            base.OnAppearanceChanged();
            AdjustSize();
        }

        private bool Wraps => autoSizeMode == LabelAutoSizeMode.Vertical;

        private void AdjustSize()
        {
            if (autoSizeMode == LabelAutoSizeMode.None || Dock == DockStyle.Fill) return;
            var flags = TextFormatFlags.NoPrefix | (Wraps ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            var image = ImageOptions.GetImage();
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                var size = TextRenderer.MeasureText(ShownText, Font, new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue), flags);
                Height = size.Height + Padding.Vertical;
            }
            else if (Dock != DockStyle.Top && Dock != DockStyle.Bottom)
            {
                var size = TextRenderer.MeasureText(ShownText, Font, Size.Empty, flags);
                if (image != null) { size.Width += image.Width + 4; size.Height = Math.Max(size.Height, image.Height); }
                Size = new Size(size.Width + Padding.Horizontal, size.Height + Padding.Vertical);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var rect = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            var image = ImageOptions.GetImage();
            if (image != null)
            {
                bool right = ImageAlignToText == ImageAlignToText.RightTop || ImageAlignToText == ImageAlignToText.RightCenter || ImageAlignToText == ImageAlignToText.RightBottom;
                var ir = new Rectangle(right ? rect.Right - image.Width : rect.Left, rect.Top + (rect.Height - image.Height) / 2, image.Width, image.Height);
                if (string.IsNullOrEmpty(ShownText)) ir.X = rect.Left + (rect.Width - image.Width) / 2;
                e.Graphics.DrawImage(image, ir);
                if (right) rect.Width -= image.Width + 4; else { rect.X += image.Width + 4; rect.Width -= image.Width + 4; }
            }
            var align = Appearance.TextOptions.ToContentAlignment(ContentAlignment.TopLeft);
            var flags = TextFormatFlags.NoPrefix | (Wraps ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            if (Appearance.TextOptions.Trimming != Trimming.None && !Wraps) flags |= TextFormatFlags.EndEllipsis;
            flags |= Horizontal(align) | Vertical(align);
            var color = Enabled ? ForeColor : SystemColors.GrayText;
            if (LinkBehavior == LinkBehavior.AlwaysUnderline && this is HyperlinkLabelControl)
                using (var f = new Font(Font, Font.Style | FontStyle.Underline)) TextRenderer.DrawText(e.Graphics, ShownText, f, rect, color, flags);
            else TextRenderer.DrawText(e.Graphics, ShownText, Font, rect, color, flags);
        }

        private static TextFormatFlags Horizontal(ContentAlignment a) =>
            (a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0 ? TextFormatFlags.HorizontalCenter
            : (a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left;

        private static TextFormatFlags Vertical(ContentAlignment a) =>
            (a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0 ? TextFormatFlags.VerticalCenter
            : (a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0 ? TextFormatFlags.Bottom : TextFormatFlags.Top;
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            Cursor = Cursors.Hand;
            ForeColor = Color.RoyalBlue;
            LinkBehavior = LinkBehavior.AlwaysUnderline;
        }

        public event HyperlinkClickEventHandler HyperlinkClick;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left) HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs());
        }
    }
}

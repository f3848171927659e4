// Stands in for the DevExpress library (DevExpress.XtraEditors): a row of steps, each a dot with
// its caption below.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class StepProgressBarItemContentBlock
    {
        public string Caption { get; set; }
    }

    public class StepProgressBarItem
    {
        public StepProgressBarItemContentBlock ContentBlock2 { get; } = new StepProgressBarItemContentBlock();
    }

    public class StepProgressBar : Control
    {
        public StepProgressBar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Items.CollectionChanged += (s, e) => Invalidate();
        }

        public NotifyingCollection<StepProgressBarItem> Items { get; } = new NotifyingCollection<StepProgressBarItem>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int n = Items.Count;
            if (n == 0) return;
            int step = Width / n, y = Font.Height + 10, r = 7;
            for (int i = 0; i < n; i++)
            {
                int x = step * i + step / 2;
                if (i > 0)
                    using (var pen = new Pen(SystemColors.Highlight, 2)) e.Graphics.DrawLine(pen, x - step + r, y, x - r, y);
                e.Graphics.FillEllipse(SystemBrushes.Highlight, x - r, y - r, 2 * r, 2 * r);
                var item = Items[i];
                TextRenderer.DrawText(e.Graphics, item.ContentBlock2.Caption ?? "", Font, new Rectangle(x - step / 2, y + r + 4, step, Font.Height + 2), ForeColor, TextFormatFlags.HorizontalCenter);
            }
        }
    }

    public class SvgImageBox : Control
    {
        private Utils.Svg.SvgImage svgImage;

        public SvgImageBox() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true); }

        public Utils.Svg.SvgImage SvgImage { get => svgImage; set { svgImage = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (svgImage != null && Width > 0 && Height > 0) e.Graphics.DrawImage(svgImage.Render(ClientSize), ClientRectangle);
        }
    }
}

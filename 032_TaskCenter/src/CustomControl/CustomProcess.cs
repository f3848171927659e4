using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TaskCenter.Util;

namespace TaskCenter.CustomControl
{
    /// <summary>
    /// A rounded progress bar: Value of MaxValue filled from the left, shading from ValueColor to
    /// GradualColor.
    /// </summary>
    public class CustomProcess : Control
    {
        public int MaxValue { get; set; } = 100;

        public int Value { get; set; }

        public ValueTextType ValueTextType { get; set; } = ValueTextType.Percent;

        public Color ValueColor { get; set; } = Color.LightSkyBlue;

        public Color GradualColor { get; set; } = Color.LightSkyBlue;

        public CustomProcess()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Size = new Size(150, 10);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            int radius = Math.Max(1, rect.Height / 2);
            using (GraphicsPath back = rect.CreateRoundedRectanglePath(radius))
            {
                e.Graphics.FillPath(Brushes.Gainsboro, back);
            }
            double share = MaxValue <= 0 ? 0 : Math.Min(1.0, Math.Max(0, Value) / (double)MaxValue);
            int width = (int)(rect.Width * share);
            if (width > 0)
            {
                Rectangle filled = new Rectangle(0, 0, width, rect.Height);
                using (GraphicsPath path = filled.CreateRoundedRectanglePath(Math.Min(radius, width / 2)))
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, ValueColor, GradualColor, LinearGradientMode.Horizontal))
                {
                    e.Graphics.FillPath(brush, path);
                }
            }
            if (ValueTextType == ValueTextType.Percent)
            {
                TextRenderer.DrawText(e.Graphics, (share * 100).ToString("0") + "%", Font, rect, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TaskCenter.CustomControl
{
    /// <summary>
    /// The floating ball: a circle filled from the bottom to progress (percent) with a wave whose
    /// phase moves with spray, the percent in the middle and the speed (bytes a second) below.
    /// </summary>
    public class MainBallControl : Control
    {
        public float progress;

        public float speed;

        public int spray;

        public MainBallControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int size = Math.Min(Width, Height) - 2;
            Rectangle ball = new Rectangle(1, 1, size, size);
            float level = ball.Bottom - ball.Height * Math.Max(0f, Math.Min(100f, progress)) / 100f;

            using (GraphicsPath circle = new GraphicsPath())
            {
                circle.AddEllipse(ball);
                g.FillPath(Brushes.AliceBlue, circle);
                g.SetClip(circle);
                PointF[] wave = new PointF[ball.Width + 3];
                for (int x = 0; x <= ball.Width; x++)
                {
                    wave[x] = new PointF(ball.Left + x, level + 3f * (float)Math.Sin((x + spray * 8) * Math.PI / 24));
                }
                wave[ball.Width + 1] = new PointF(ball.Right, ball.Bottom);
                wave[ball.Width + 2] = new PointF(ball.Left, ball.Bottom);
                g.FillPolygon(Brushes.LightSkyBlue, wave);
                g.ResetClip();
                using (Pen pen = new Pen(Color.SteelBlue, 2f))
                {
                    g.DrawEllipse(pen, ball);
                }
            }

            string kb = speed < 1024 * 1024 ? string.Format("{0:N1}KB/S", speed / 1024) : string.Format("{0:N1}MB/S", speed / 1024 / 1024);
            using (Font big = new Font(Font.FontFamily, 14f, FontStyle.Bold))
            {
                TextRenderer.DrawText(g, progress.ToString("0") + "%", big, ball, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            Rectangle below = new Rectangle(ball.Left, ball.Top + ball.Height * 2 / 3, ball.Width, ball.Height / 4);
            TextRenderer.DrawText(g, kb, Font, below, Color.DimGray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}

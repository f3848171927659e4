// Stands in for the DevExpress library (DevExpress.XtraEditors): a step of a step progress bar, and
// a box that draws an SVG image.
using System.Windows.Forms;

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

// Stands in for the DevExpress library (DevExpress.XtraEditors): a docked panel with a border line
// on its inner side.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SidePanel : Panel
    {
        public int BorderThickness { get; set; } = 1;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderThickness <= 0) return;
            using (var pen = new Pen(SystemColors.ControlDark, BorderThickness))
            {
                if (Dock == DockStyle.Top) e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
                else if (Dock == DockStyle.Bottom) e.Graphics.DrawLine(pen, 0, 0, Width, 0);
            }
        }
    }
}

/*
 * Panel that paints itself with double buffering, doing all painting in WM_PAINT to reduce
 * flicker.
 */
using System.Windows.Forms;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    class MyPanel : Panel
    {
        public MyPanel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}

using System.Drawing;

namespace QuanoVio.Utility
{
    /// <summary>
    /// 屏幕信息：主屏的工作区
    /// </summary>
    public class Screen
    {
        private Screen(Rectangle workingArea)
        {
            WorkingArea = workingArea;
        }

        public static Screen PrimaryScreen
        {
            get { return new Screen(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea); }
        }

        public Rectangle WorkingArea { get; }
    }
}

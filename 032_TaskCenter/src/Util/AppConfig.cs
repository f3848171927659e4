using System.Drawing;
using TaskCenter.Service.Helper;

namespace TaskCenter.Util
{
    /// <summary>
    /// The ball's settings (position, opacity, on top), kept in the task center's config.json.
    /// </summary>
    public class AppConfig
    {
        private int _x;
        private int _y;
        private int _opacity;
        private bool _topMost;

        /// <summary>
        /// 读取配置文件。Until saved, the ball sits at the bottom right of the working area, opaque
        /// and on top.
        /// </summary>
        public void loadConfigFile()
        {
            Rectangle area = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            _x = ConfigHelper.GetConfig("MiniBallX", area.Width - 110);
            _y = ConfigHelper.GetConfig("MiniBallY", area.Height - 110);
            _opacity = ConfigHelper.GetConfig("MiniBallOpacity", 100);
            _topMost = ConfigHelper.GetConfig("MiniBallTopMost", true);
        }

        public Point getMiniBallInitLocation()
        {
            return new Point(_x, _y);
        }

        public int getOpacity()
        {
            return _opacity;
        }

        public bool getTopMost()
        {
            return _topMost;
        }

        /// <summary>
        /// 保存位置、透明度(百分比)和是否置顶
        /// </summary>
        public void saveInfos(int x, int y, int opacity, bool topMost)
        {
            _x = x;
            _y = y;
            _opacity = opacity;
            _topMost = topMost;
            ConfigHelper.WriteConfig("MiniBallX", x);
            ConfigHelper.WriteConfig("MiniBallY", y);
            ConfigHelper.WriteConfig("MiniBallOpacity", opacity);
            ConfigHelper.WriteConfig("MiniBallTopMost", topMost);
        }
    }
}

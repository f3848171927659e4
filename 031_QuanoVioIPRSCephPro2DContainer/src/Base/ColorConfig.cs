using System.Drawing;

namespace  QuanoVio.IPRS.CephPro2DContainer.Base
{
    /// <summary>
    /// 颜色处理
    /// </summary>
    public static class ColorConfig
    {
        /// <summary>
        /// 视图背景颜色
        /// </summary>
        public static Color GLBackColor = Color.FromArgb(1,204,211,221);

        /// <summary>
        /// 文本颜色
        /// </summary>
        public static Color TextColor = Color.FromArgb(54, 94, 153);
    }
}

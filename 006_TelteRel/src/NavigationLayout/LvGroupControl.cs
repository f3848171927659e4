/*
 * Preconfigures a DevExpress group box with the light group style and the shared 16-pixel font.
 * The font is set only on the caption, so child controls keep their own fonts.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace TelteRel.NavigationLayout
{
    /// <summary>
    /// GroupControl with default appearance
    /// </summary>
    public class LvGroupControl : GroupControl
    {
        public LvGroupControl()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvGroupControl默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            AppearanceCaption.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            AppearanceCaption.Options.UseFont = true;
            GroupStyle = GroupStyle.Light;
        }
    }
}

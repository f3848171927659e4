/*
 * Preconfigures a DevExpress tab control to fill its parent with no borders or margin. Headers are
 * horizontal, sized to their own text and drawn in the shared 16-pixel font.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace TelteRel.NavigationLayout
{
    public class LvXtraTabControl : XtraTabControl
    {
        public LvXtraTabControl()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvXtraTabControl默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            #region Style
            Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.Options.UseFont = true;
            #endregion
            BorderStyle = BorderStyles.NoBorder;
            BorderStylePage = BorderStyles.NoBorder;
            Dock = DockStyle.Fill;
            // With auto-fill off, each header keeps its own width instead of stretching across the
            // header strip.
            HeaderAutoFill = DefaultBoolean.False;
            HeaderOrientation = TabOrientation.Horizontal;
            Margin = new Padding(0);
            // A middle-click on a tab header is reported when the mouse button is released rather
            // than when it is pressed.
            TabMiddleClickFiringMode = TabMiddleClickFiringMode.MouseUp;
        }
    }
}

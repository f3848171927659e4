/*
 * Preconfigures a DevExpress button with the shared 16-pixel font and no focus rectangle.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace TelteRel.CommonControls
{
    public class LvSimpleButton : SimpleButton
    {
        public LvSimpleButton()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvSimpleButton默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            // Only stops the focus frame from being drawn; unlike the editors, the button is not
            // prevented from taking focus.
            ShowFocusRectangle = DefaultBoolean.False;
            Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.Options.UseFont = true;
        }
    }
}

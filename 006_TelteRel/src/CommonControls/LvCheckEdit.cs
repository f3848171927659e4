/*
 * Gives a DevExpress check box the look shared across these controls: a 16-pixel font from the
 * named family, with focusing turned off on the editor.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace TelteRel.CommonControls
{
    public class LvCheckEdit : CheckEdit
    {
        public LvCheckEdit()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvCheckEdit默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            Properties.AllowFocused = false;
            Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            // Without this flag the appearance keeps the inherited font and ignores the one
            // assigned above.
            Properties.Appearance.Options.UseFont = true;
        }
    }
}

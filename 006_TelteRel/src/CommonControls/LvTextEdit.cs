/*
 * Preconfigures a DevExpress text box with the shared 16-pixel font. The font is assigned through
 * the control's Font rather than through Properties.Appearance as the other editors do.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace TelteRel.CommonControls
{
    public class LvTextEdit : TextEdit
    {
        public LvTextEdit()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvTextEdit默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Properties.Appearance.Options.UseFont = true;
        }
    }
}

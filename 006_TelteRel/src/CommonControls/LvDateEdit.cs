/*
 * Preconfigures a DevExpress date picker with the shared 16-pixel font and focusing turned off;
 * the calendar and date handling stay as in the base editor.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace TelteRel.CommonControls
{
    public class LvDateEdit : DateEdit
    {
        public LvDateEdit()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvDateEdit默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            Properties.AllowFocused = false;
            Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Properties.Appearance.Options.UseFont = true;
        }
    }
}

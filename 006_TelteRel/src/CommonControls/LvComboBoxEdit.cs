/*
 * Preconfigures a DevExpress combo box with the shared 16-pixel font and focusing turned off. The
 * text area cannot be typed into.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace TelteRel.CommonControls
{
    public class LvComboBoxEdit : ComboBoxEdit
    {
        public LvComboBoxEdit()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvComboBoxEdit默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            Properties.AllowFocused = false;
            Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Properties.Appearance.Options.UseFont = true;
            // Typing is blocked, so the user can only pick an entry from the drop-down item list.
            Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        }
    }
}

/*
 * Preconfigures a DevExpress radio group with the shared 16-pixel font and focusing turned off.
 * With no border, only the radio items show.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace TelteRel.CommonControls
{
    public class LvRadioGroup : RadioGroup
    {
        public LvRadioGroup()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvRadioGroup默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            Properties.AllowFocused = false;
            Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Properties.Appearance.Options.UseFont = true;
            // Without a border the group sits flush inside its container.
            Properties.BorderStyle = BorderStyles.NoBorder;
        }
    }
}

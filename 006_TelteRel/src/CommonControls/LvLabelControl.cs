/*
 * Preconfigures a DevExpress label with the shared 16-pixel font; unlike the editors, a label's
 * appearance sits on the control itself rather than on Properties.
 */
using System.Drawing;
using DevExpress.XtraEditors;

namespace TelteRel.CommonControls
{
    public class LvLabelControl : LabelControl
    {
        public LvLabelControl()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvLabelControl默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.Options.UseFont = true;
        }
    }
}

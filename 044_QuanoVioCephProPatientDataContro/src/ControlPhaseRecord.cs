/*
 * Builds a phase-record card holding a check-date editor and a phase combo box, replaces the
 * combo's four designer items with translated text, then shrinks both editor fonts when the
 * primary screen's working area is exactly 1366 or 1440 pixels wide.
 */
namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class ControlPhaseRecord : DevExpress.XtraEditors.XtraUserControl
    {
        public ControlPhaseRecord()
        {
            InitializeComponent();
            this.deCheckTime.ContextMenu = new System.Windows.Forms.ContextMenu();
            // Must run after InitializeComponent, which creates the four combo items it
            // overwrites.
            DesignerI18N();
            // Only exact widths match; any other width keeps the designer's 11pt fonts.
            if (LvPrimaryScreen.WorkingArea.Width == 1366)
            {
                this.deCheckTime.Font = new System.Drawing.Font("微软雅黑", 7.5F);
                this.cbePhase.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F);
                return;
            }
            if (LvPrimaryScreen.WorkingArea.Width == 1440)
            {
                this.deCheckTime.Font = new System.Drawing.Font("微软雅黑", 8.5F);
                this.cbePhase.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F);
            }
        }

        private void DesignerI18N()
        {
            // Items are replaced by index, so this relies on the designer's item order.
            this.cbePhase.Properties.Items[0] = QuanoVio.I18N.I18N._("治疗前");
            this.cbePhase.Properties.Items[1] = QuanoVio.I18N.I18N._("治疗中");
            this.cbePhase.Properties.Items[2] = QuanoVio.I18N.I18N._("治疗后");
            this.cbePhase.Properties.Items[3] = QuanoVio.I18N.I18N._("保持");
        }
    }
}

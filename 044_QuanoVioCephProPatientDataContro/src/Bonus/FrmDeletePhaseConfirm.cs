using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.PatientDataControl.Bonus
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// Asks how a stage that holds images is deleted: Yes deletes the stage and its images, OK the stage
    /// only (its images stay with the patient), Cancel nothing.
    /// </summary>
    public partial class FrmDeletePhaseConfirm : XtraForm
    {
        public FrmDeletePhaseConfirm()
        {
            InitializeComponent();
            DesignerI18N();
        }

        private void DesignerI18N()
        {
            this.Text = I18N._("删除阶段");
            labelMessage.Text = I18N._("该阶段下存有图像，是否同时删除这些图像？");
            btnDeleteAll.Text = I18N._("删除阶段和图像");
            btnDeleteOnly.Text = I18N._("仅删除阶段");
            btnCancel.Text = I18N._("取消");
        }
    }
}

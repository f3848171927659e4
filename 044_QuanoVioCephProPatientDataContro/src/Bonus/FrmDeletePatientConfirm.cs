using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.PatientDataControl.Bonus
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// Asks where patients kept both on this machine and in the cloud are deleted: Yes deletes
    /// both, OK the local data only, Cancel nothing.
    /// </summary>
    public partial class FrmDeletePatientConfirm : XtraForm
    {
        public FrmDeletePatientConfirm()
        {
            InitializeComponent();
            DesignerI18N();
        }

        private void DesignerI18N()
        {
            this.Text = I18N._("删除患者");
            labelMessage.Text = I18N._("所选患者在本地和云端都有数据，请选择删除的位置。");
            btnDeleteAll.Text = I18N._("删除本地和云端");
            btnDeleteOnly.Text = I18N._("仅删除本地");
            btnCancel.Text = I18N._("取消");
        }
    }
}

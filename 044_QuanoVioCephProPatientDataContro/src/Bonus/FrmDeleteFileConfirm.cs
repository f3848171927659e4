using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.PatientDataControl.Bonus
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// Asks where a file kept both on this machine and in the cloud is deleted: Yes deletes both,
    /// OK the local copy only, Cancel nothing.
    /// </summary>
    public partial class FrmDeleteFileConfirm : XtraForm
    {
        public FrmDeleteFileConfirm()
        {
            InitializeComponent();
            DesignerI18N();
        }

        private void DesignerI18N()
        {
            this.Text = I18N._("删除文件");
            labelMessage.Text = I18N._("该文件已同步到云端，请选择删除的位置。");
            btnDeleteAll.Text = I18N._("删除本地和云端");
            btnDeleteOnly.Text = I18N._("仅删除本地");
            btnCancel.Text = I18N._("取消");
        }
    }
}

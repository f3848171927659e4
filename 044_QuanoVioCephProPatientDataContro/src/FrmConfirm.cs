using System;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// The screenshot windows' confirm panel, shown below the crop frame: its DialogResult turns Yes
    /// or No, which the screenshot window's timer reads.
    /// </summary>
    public partial class FrmConfirm : DevExpress.XtraEditors.XtraForm
    {
        public FrmConfirm()
        {
            InitializeComponent();
            btnConfirm.Text = I18N.I18N._("确定");
            btnCancel.Text = I18N.I18N._("取消");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }
    }
}

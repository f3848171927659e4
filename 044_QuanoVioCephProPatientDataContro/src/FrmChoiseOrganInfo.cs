using System;
using System.Linq;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.EntityVO.UserDefine;

namespace QuanoVio.CephPro.PatientDataControl
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// Chooses the organisation that imported patients are filed under, from the signed-in
    /// user's organisations (GlobalVariable.UserOrganDict, less the list filter "-1" for all).
    /// OrganId is "-2" for no organisation.
    /// </summary>
    public partial class FrmChoiseOrganInfo : XtraForm
    {
        /// <summary>
        /// 选择的机构Id
        /// </summary>
        public string OrganId { get; private set; }

        public FrmChoiseOrganInfo()
        {
            InitializeComponent();
            DesignerI18N();
            foreach (var organ in GlobalVariable.UserOrganDict.Where(p => p.Key != "-1"))
            {
                cmbOrgan.Properties.Items.Add(new ListItem(organ.Value, organ.Key));
            }
            cmbOrgan.SelectedIndex = 0;
        }

        private void DesignerI18N()
        {
            this.Text = I18N._("选择机构");
            labelControl1.Text = I18N._("机构:");
            btnOK.Text = I18N._("确定");
            btnCancel.Text = I18N._("取消");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OrganId = (cmbOrgan.SelectedItem as ListItem)?.Value;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}

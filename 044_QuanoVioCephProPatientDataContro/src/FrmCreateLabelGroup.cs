using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;

namespace QuanoVio.CephPro.PatientDataControl
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// Creates a tag group under the name typed in txtGroupName; the tag form then finds the new
    /// group by that name.
    /// </summary>
    public partial class FrmCreateLabelGroup : XtraForm
    {
        public FrmCreateLabelGroup()
        {
            InitializeComponent();
            DesignerI18N();
        }

        private void DesignerI18N()
        {
            this.Text = I18N._("新建标签组");
            labelControl1.Text = I18N._("标签组名称:");
            btnOK.Text = I18N._("确定");
            btnCancel.Text = I18N._("取消");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtGroupName.Text))
            {
                XtraMessageBox.Show(I18N._("标签组名称不能为空！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var result = TagTypeService.CreateDicLabelGroup(new TagTypeVO { Text = txtGroupName.Text.Trim() });
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N._(result.Error.message), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephNex.Service;

namespace QuanoVio.CephPro.PatientDataControl
{
    using I18N = QuanoVio.I18N.I18N;

    /// <summary>
    /// Merges a treatment stage into another stage of the same patient: the stage's files move to
    /// the chosen stage and the stage itself is removed (FileInfoService.MergeTreatStage).
    /// </summary>
    public partial class FrmMergeTreatPhase : XtraForm
    {
        private readonly StageVO stage;

        public FrmMergeTreatPhase(StageVO stage, string patientId)
        {
            InitializeComponent();
            DesignerI18N();
            this.stage = stage;
            var stages = StageService.GetRecords(patientId).ResultInfo;
            foreach (var item in stages.Where(p => p.Id != stage.Id))
            {
                cmbStage.Properties.Items.Add(new ListItem(item.Name + " " + item.VisitTime?.ToString("yyyy-MM-dd"), item.Id));
            }
            if (cmbStage.Properties.Items.Count > 0)
            {
                cmbStage.SelectedIndex = 0;
            }
        }

        private void DesignerI18N()
        {
            this.Text = I18N._("合并阶段");
            labelControl1.Text = I18N._("合并到阶段:");
            btnOK.Text = I18N._("确定");
            btnCancel.Text = I18N._("取消");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!(cmbStage.SelectedItem is ListItem target))
            {
                XtraMessageBox.Show(I18N._("没有可以合并的阶段！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var result = FileInfoService.MergeTreatStage(target.Value, stage.Id);
            if (!result.Success)
            {
                XtraMessageBox.Show(I18N._(result.Error.message), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

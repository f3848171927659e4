using System.Collections.Generic;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    /// <summary>
    /// 病例诊断：问题列表和诊断
    /// </summary>
    public partial class DiagnoseControl : CloudQuestionBaseControl
    {
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        public DiagnoseControl()
        {
            this.InitializeComponent();
            this.DesignerI18N();
        }

        private void DesignerI18N()
        {
            this.groupControl1.Text = I18N.I18N._("病例诊断");
            this.labelIssueList.Text = I18N.I18N._("问题列表：");
            this.labelDiagnose.Text = I18N.I18N._("诊断：");
        }

        public override void SetInfos()
        {
            if (config.CurrentQuestion == null)
            {
                return;
            }
            this.mmeIssueList.Text = config.CurrentQuestion.IssueListNote;
            this.mmeDiagnose.Text = config.CurrentQuestion.DiagnoseNote;
        }

        public override void SaveInfos()
        {
            config.CurrentQuestion.IssueListNote = this.mmeIssueList.Text;
            config.CurrentQuestion.DiagnoseNote = this.mmeDiagnose.Text;
        }
    }
}

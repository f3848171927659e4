using DevExpress.XtraEditors;
using QuanoVio.CephPro.Entity;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    /// <summary>
    /// A stage's questions and diagnosis as the asking doctor wrote them: problem list, diagnosis,
    /// treatment goal and plan, and the question put to the expert. Read only.
    /// </summary>
    public partial class QAControl : XtraUserControl
    {
        public QAControl()
        {
            InitializeComponent();
            DesignerI18N();
        }

        private void DesignerI18N()
        {
            groupControl1.Text = I18N.I18N._("问题与诊断");
            labelIssueList.Text = I18N.I18N._("问题列表：");
            labelDiagnose.Text = I18N.I18N._("诊断：");
            labelTherapeuticGoal.Text = I18N.I18N._("治疗目标：");
            labelTherapeuticPlan.Text = I18N.I18N._("治疗方案：");
            labelQuestion.Text = I18N.I18N._("您的问题：");
        }

        /// <summary>Shows the question's texts; null clears them.</summary>
        public void SetInfo(OnlineQuestion question)
        {
            mmeIssueList.Text = question?.IssueListNote;
            mmeDiagnose.Text = question?.DiagnoseNote;
            mmeTherapeuticGoal.Text = question?.TherapeuticGoalNote;
            mmeTherapeuticPlan.Text = question?.TherapeuticPlan;
            mmeQuestion.Text = question?.QuestionNote;
        }
    }
}

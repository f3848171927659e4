using System.Collections.Generic;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    /// <summary>
    /// 治疗计划：治疗目标和方案
    /// </summary>
    public partial class TreatmentPlansControl : CloudQuestionBaseControl
    {
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        public TreatmentPlansControl()
        {
            this.InitializeComponent();
            this.DesignerI18N();
        }

        private void DesignerI18N()
        {
            this.groupControl1.Text = I18N.I18N._("治疗计划");
            this.labelTherapeuticGoal.Text = I18N.I18N._("治疗目标：");
            this.labelTherapeuticPlan.Text = I18N.I18N._("治疗方案：");
        }

        public override void SetInfos()
        {
            if (config.CurrentQuestion == null)
            {
                return;
            }
            this.mmeTherapeuticGoal.Text = config.CurrentQuestion.TherapeuticGoalNote;
            this.mmeTherapeuticPlan.Text = config.CurrentQuestion.TherapeuticPlan;
        }

        public override void SaveInfos()
        {
            config.CurrentQuestion.TherapeuticGoalNote = this.mmeTherapeuticGoal.Text;
            config.CurrentQuestion.TherapeuticPlan = this.mmeTherapeuticPlan.Text;
        }
    }
}

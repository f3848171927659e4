using System.Collections.Generic;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    /// <summary>
    /// 您的问题：提给专家的问题，提交前必填
    /// </summary>
    public partial class QuestionsControl : CloudQuestionBaseControl
    {
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        public QuestionsControl()
        {
            this.InitializeComponent();
            this.DesignerI18N();
        }

        private void DesignerI18N()
        {
            this.groupControl1.Text = I18N.I18N._("您的问题");
            this.labelQuestion.Text = I18N.I18N._("问题：");
        }

        public override void SetInfos()
        {
            if (config.CurrentQuestion == null)
            {
                return;
            }
            this.mmeQuestion.Text = config.CurrentQuestion.QuestionNote;
        }

        public override void SaveInfos()
        {
            config.CurrentQuestion.QuestionNote = this.mmeQuestion.Text;
        }
    }
}

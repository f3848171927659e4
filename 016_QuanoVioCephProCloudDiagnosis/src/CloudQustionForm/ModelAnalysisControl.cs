using System.Collections.Generic;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    /// <summary>
    /// 模型分析：石膏模型像和分析
    /// </summary>
    public partial class ModelAnalysisControl : CloudQuestionBaseControl
    {
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        public ModelAnalysisControl()
        {
            this.InitializeComponent();
            this.DesignerI18N();
        }

        private void DesignerI18N()
        {
            this.groupControl1.Text = I18N.I18N._("模型分析");
            this.labelOverjaw.Text = I18N.I18N._("覆𬌗：");
            this.labelCover.Text = I18N.I18N._("覆盖：");
            this.labelCrowded.Text = I18N.I18N._("拥挤：");
            this.labelBoltonIndex.Text = I18N.I18N._("Bolton指数：");
            this.labelSpeeCurve.Text = I18N.I18N._("Spee曲线：");
            this.labelSupplementInfo.Text = I18N.I18N._("补充信息：");
        }

        /// <summary>
        /// The stage's plaster model photos, then the question's texts. A type the list lacks leaves
        /// its picture as it was.
        /// </summary>
        public override void SetInfos(List<FileInfoVO> list)
        {
            foreach (var picture in new[] { this.pePlasterMaxilla, this.pePlasterMandible, this.pePlasterOcclusal, this.pePlasterRightOcclusal, this.pePlasterLeftOcclusal })
            {
                var file = list?.Find(i => i.Type == ((ImageTypeEnum)System.Enum.Parse(typeof(ImageTypeEnum), picture.Name.Replace("pe", ""))).GetHashCode());
                if (file != null)
                {
                    picture.Image = ImageUtils.ReadImageFile(file.Thumbnail);
                }
            }
            if (config.CurrentQuestion == null)
            {
                return;
            }
            this.mmeOverjaw.Text = config.CurrentQuestion.CoverJawRemark;
            this.mmeCover.Text = config.CurrentQuestion.CoverRemark;
            this.mmeCrowded.Text = config.CurrentQuestion.CongestionRemark;
            this.mmeBoltonIndex.Text = config.CurrentQuestion.BoltonIndex;
            this.mmeSpeeCurve.Text = config.CurrentQuestion.SpeeCurve;
            this.mmeSupplementInfo.Text = config.CurrentQuestion.ModelAnalysisNote;
        }

        public override void SaveInfos()
        {
            config.CurrentQuestion.CoverJawRemark = this.mmeOverjaw.Text;
            config.CurrentQuestion.CoverRemark = this.mmeCover.Text;
            config.CurrentQuestion.CongestionRemark = this.mmeCrowded.Text;
            config.CurrentQuestion.BoltonIndex = this.mmeBoltonIndex.Text;
            config.CurrentQuestion.SpeeCurve = this.mmeSpeeCurve.Text;
            config.CurrentQuestion.ModelAnalysisNote = this.mmeSupplementInfo.Text;
        }
    }
}

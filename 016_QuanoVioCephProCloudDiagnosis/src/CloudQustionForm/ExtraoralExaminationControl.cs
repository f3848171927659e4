using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    /// <summary>
    /// 口外检查：the stage's six face photos, each with the doctor's remark.
    /// </summary>
    public partial class ExtraoralExaminationControl : CloudQuestionBaseControl
    {
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        public ExtraoralExaminationControl()
        {
            this.InitializeComponent();
            this.DesignerI18N();
            foreach (object obj in this.tablePanel3.Controls)
            {
                if (obj.GetType() == typeof(MemoEdit))
                {
                    (obj as MemoEdit).ContextMenu = new ContextMenu();
                }
            }
        }

        private void DesignerI18N()
        {
            this.groupControl2.Text = I18N.I18N._("口外检查");
            this.labelControl1.Text = I18N.I18N._("正面像");
            this.labelControl2.Text = I18N.I18N._("正面微笑像");
            this.labelControl3.Text = I18N.I18N._("右侧面像");
            this.labelControl4.Text = I18N.I18N._("左侧面像");
            this.labelControl5.Text = I18N.I18N._("右侧45度像");
            this.labelControl6.Text = I18N.I18N._("左侧45度像");
        }

        /// <summary>
        /// The face photos of the list, then the question's remarks; a type the list lacks leaves
        /// its picture as it was.
        /// </summary>
        public override void SetInfos(List<FileInfoVO> list)
        {
            var pictures = new Dictionary<ImageTypeEnum, PictureEdit>
            {
                { ImageTypeEnum.Face, this.peExtraoralExamination1 },
                { ImageTypeEnum.FaceSmile, this.peExtraoralExamination2 },
                { ImageTypeEnum.FaceRight, this.peExtraoralExamination3 },
                { ImageTypeEnum.FaceLeft, this.peExtraoralExamination4 },
                { ImageTypeEnum.FaceRight45, this.peExtraoralExamination5 },
                { ImageTypeEnum.FaceLeft45, this.peExtraoralExamination6 },
            };
            foreach (var picture in pictures)
            {
                var file = list?.Find(i => i.Type == picture.Key.GetHashCode());
                if (file != null)
                {
                    picture.Value.Image = ImageUtils.ReadImageFile(file.Thumbnail);
                }
            }
            if (config.CurrentQuestion == null)
            {
                return;
            }
            this.mmeExtraoralExamination1.Text = config.CurrentQuestion.FaceRemark;
            this.mmeExtraoralExamination2.Text = config.CurrentQuestion.FaceSmileRemark;
            this.mmeExtraoralExamination3.Text = config.CurrentQuestion.RightLateralRemark;
            this.mmeExtraoralExamination4.Text = config.CurrentQuestion.LeftLateralRemark;
            this.mmeExtraoralExamination5.Text = config.CurrentQuestion.FaceRight45Remark;
            this.mmeExtraoralExamination6.Text = config.CurrentQuestion.FaceLeft45Remark;
        }

        public override void SaveInfos()
        {
            config.CurrentQuestion.FaceRemark = this.mmeExtraoralExamination1.Text;
            config.CurrentQuestion.FaceSmileRemark = this.mmeExtraoralExamination2.Text;
            config.CurrentQuestion.RightLateralRemark = this.mmeExtraoralExamination3.Text;
            config.CurrentQuestion.LeftLateralRemark = this.mmeExtraoralExamination4.Text;
            config.CurrentQuestion.FaceRight45Remark = this.mmeExtraoralExamination5.Text;
            config.CurrentQuestion.FaceLeft45Remark = this.mmeExtraoralExamination6.Text;
        }
    }
}

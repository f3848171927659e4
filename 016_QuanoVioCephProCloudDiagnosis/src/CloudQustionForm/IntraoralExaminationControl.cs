/*
 * Shows six intraoral photo thumbnails, each with its own remark box, plus one box for extra
 * intraoral notes, and moves those remarks between the boxes and the current question held in the
 * global config. SetInfos loads the pictures from the supplied file list and then fills the seven
 * boxes from CurrentQuestion. SaveInfos copies the same seven boxes back to the same seven
 * properties. Box number N goes with picture N and with one fixed image type and remark property:
 * 1 upper occlusal, 2 lower occlusal, 3 left, 4 right, 5 frontal, 6 anterior overbite/overjet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Utility;
using QuanoVio.I18N;

namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    /// <summary>
    /// 口内检查
    /// </summary>
    public partial class IntraoralExaminationControl : CloudQuestionBaseControl
    {

        /// <summary>
        /// Static, so every instance of this control reads and writes CurrentQuestion through this
        /// one reference.
        /// </summary>
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        /// <summary>
        /// 口内检查
        /// </summary>
        public IntraoralExaminationControl()
        {
            // This must run first, because the translation step and the loop below both use
            // controls that it creates.
            this.InitializeComponent();
            this.DesignerI18N();
            // This gives each memo box in the table (the six remark boxes and mmeCheckInfo) an
            // empty ContextMenu in place of its default text menu. The exact type test skips the
            // pictures and labels, and it would also skip any subclass of MemoEdit.
            foreach (object obj in this.tablePanel3.Controls)
            {
                if (obj.GetType() == typeof(MemoEdit))
                {
                    (obj as MemoEdit).ContextMenu = new ContextMenu();
                }
            }
        }


        /// <summary>
        /// This overwrites the designer's Chinese captions and prompts with translated text looked
        /// up by the same Chinese keys. It runs once, from the constructor.
        /// </summary>
        private void DesignerI18N()
        {
            this.groupControl2.Text = I18N.I18N._("口内检查");
            this.labelControl6.Text = I18N.I18N._("前牙覆𬌗覆盖像");
            this.labelControl5.Text = I18N.I18N._("正面咬合像");
            this.labelControl4.Text = I18N.I18N._("右侧咬合像");
            this.labelControl3.Text = I18N.I18N._("左侧咬合像");
            this.labelControl2.Text = I18N.I18N._("下颌𬌗面像");
            this.labelControl1.Text = I18N.I18N._("上颌𬌗面像");
            this.mmeCheckInfo.Properties.NullValuePrompt = I18N.I18N._("补充口内检查信息");
            this.mmeIntraoralExamination6.Properties.NullValuePrompt = I18N.I18N._("输入前牙覆𬌗覆盖像检查信息");
            this.mmeIntraoralExamination5.Properties.NullValuePrompt = I18N.I18N._("输入正面咬合像检查信息");
            this.mmeIntraoralExamination4.Properties.NullValuePrompt = I18N.I18N._("输入右侧咬合像检查信息");
            this.mmeIntraoralExamination3.Properties.NullValuePrompt = I18N.I18N._("输入左侧咬合像检查信息");
            this.mmeIntraoralExamination2.Properties.NullValuePrompt = I18N.I18N._("输入下颌𬌗面像检查信息");
            this.mmeIntraoralExamination1.Properties.NullValuePrompt = I18N.I18N._("输入上颌𬌗面像检查信息");
        }

        /// <summary>
        /// 口内检查
        /// </summary>
        /// <param name="list"></param>
        public override void SetInfos(List<FileInfoVO> list)
        {
            // The pictures are loaded before the null check, so thumbnails still appear when there
            // is no current question. In that case the remark boxes keep whatever text they
            // already had.
            this.SetImages(list);

            if (GlobalConfig.GetInstance(false).CurrentQuestion == null)
            {
                return;
            }
 
            this.mmeIntraoralExamination1.Text = config.CurrentQuestion.TopToothRemark;      //上颌𬌗面像
            this.mmeIntraoralExamination2.Text = config.CurrentQuestion.BottomToothRemark;   //下颌𬌗面像
            this.mmeIntraoralExamination3.Text = config.CurrentQuestion.LeftOcclusalRemark;  //左侧咬合像
            this.mmeIntraoralExamination4.Text = config.CurrentQuestion.RightOcclusalRemark; //右侧咬合像
            this.mmeIntraoralExamination5.Text = config.CurrentQuestion.FrontToothRemark;    //正面咬合像
            this.mmeIntraoralExamination6.Text = config.CurrentQuestion.CoverToothRemark;    //前牙覆𬌗覆盖像
            this.mmeCheckInfo.Text = config.CurrentQuestion.IntraoralRemark;                //补充口内检查信息
        }

        /// <summary>
        /// 口内检查
        /// </summary>
        /// <param name="list"></param>
        private void SetImages(List<FileInfoVO> list)
        {
            // If the list is null or empty, nothing changes. If an image type is missing, its
            // picture keeps its earlier image instead of being cleared.
            if (list != null && list.Count() > 0)
            {
                // Find returns the first match, so when two files share a type only the first one
                // is shown. GetHashCode on an enum yields its underlying value, which is compared
                // with the integer Type field.
                FileInfoVO tempInfo = list.Find(i => i.Type == QuanoVio.CephPro.Entity.PatientManage.ImageTypeEnum.ToothUp.GetHashCode());
                if (tempInfo != null)
                {
                    // The thumbnail file is loaded, not the full-size image.
                    this.peIntraoralExamination1.Image = ImageUtils.ReadImageFile(tempInfo.Thumbnail);
                }
                tempInfo = list.Find(i => i.Type == QuanoVio.CephPro.Entity.PatientManage.ImageTypeEnum.ToothBottom.GetHashCode());
                if (tempInfo != null)
                {
                    this.peIntraoralExamination2.Image = ImageUtils.ReadImageFile(tempInfo.Thumbnail);
                }
                tempInfo = list.Find(i => i.Type == QuanoVio.CephPro.Entity.PatientManage.ImageTypeEnum.LeftOcclusion.GetHashCode());
                if (tempInfo != null)
                {
                    this.peIntraoralExamination3.Image = ImageUtils.ReadImageFile(tempInfo.Thumbnail);
                }
                tempInfo = list.Find(i => i.Type == QuanoVio.CephPro.Entity.PatientManage.ImageTypeEnum.RightOcclusal.GetHashCode());
                if (tempInfo != null)
                {
                    this.peIntraoralExamination4.Image = ImageUtils.ReadImageFile(tempInfo.Thumbnail);
                }
                tempInfo = list.Find(i => i.Type == QuanoVio.CephPro.Entity.PatientManage.ImageTypeEnum.FrontOcclusion.GetHashCode());
                if (tempInfo != null)
                {
                    this.peIntraoralExamination5.Image = ImageUtils.ReadImageFile(tempInfo.Thumbnail);
                }
                tempInfo = list.Find(i => i.Type == QuanoVio.CephPro.Entity.PatientManage.ImageTypeEnum.CoverToothImages.GetHashCode());
                if (tempInfo != null)
                {
                    this.peIntraoralExamination6.Image = ImageUtils.ReadImageFile(tempInfo.Thumbnail);
                }
            }
        }

        /// <summary>
        /// 口内检查
        /// </summary>
        public override void SaveInfos()
        {
            // This assumes CurrentQuestion is non-null, because it is dereferenced without a
            // check. Each box holds at most 100 characters, the MaxLength set in the designer.
            config.CurrentQuestion.TopToothRemark = this.mmeIntraoralExamination1.Text; //上颌𬌗面像
            config.CurrentQuestion.BottomToothRemark = this.mmeIntraoralExamination2.Text; //下颌𬌗面像
            config.CurrentQuestion.LeftOcclusalRemark = this.mmeIntraoralExamination3.Text; //左侧咬合像
            config.CurrentQuestion.RightOcclusalRemark = this.mmeIntraoralExamination4.Text; //右侧咬合像
            config.CurrentQuestion.FrontToothRemark = this.mmeIntraoralExamination5.Text; //正面咬合像
            config.CurrentQuestion.CoverToothRemark = this.mmeIntraoralExamination6.Text; //前牙覆𬌗覆盖像
            config.CurrentQuestion.IntraoralRemark = this.mmeCheckInfo.Text; //补充口内检查信息

        }
    }
}

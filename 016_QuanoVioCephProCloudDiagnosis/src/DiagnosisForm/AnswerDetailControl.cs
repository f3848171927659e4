using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Utility.ImageTool;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    /// <summary>
    /// One reply of a stage's question: who sent it when, its text and its pictures. A picture
    /// opens in ImageToolForm (whose marked copy goes to InsertImgEvent); a reply carrying a
    /// tracing opens it on the question's lateral cephalogram; "返回" goes back to the list
    /// (ChangeViewEvent(true, 0)).
    /// </summary>
    public partial class AnswerDetailControl : XtraUserControl
    {
        private readonly OnlineReplyAdapter replyAdapter = new OnlineReplyAdapter();

        private readonly OnlineImageAdapter onlineImageAdapter = new OnlineImageAdapter();

        private OnlineQuestion currentQuestion;

        private OnlineReply currentReply;

        public Action<bool, int> ChangeViewEvent;

        public Action<Bitmap> InsertImgEvent;

        public Action<PatientVO, string, string, string> OpenCephalometricsAction;

        public AnswerDetailControl()
        {
            InitializeComponent();
            DesignerI18N();
        }

        private void DesignerI18N()
        {
            groupControl1.Text = I18N.I18N._("回复详情");
            btnBack.Text = I18N.I18N._("返回");
            btnOpenTracing.Text = I18N.I18N._("查看测量");
        }

        /// <summary>Shows the question's reply at index (as the list orders them); null clears it.</summary>
        public void SetInfo(OnlineQuestion question, int index)
        {
            currentQuestion = question;
            currentReply = question == null ? null : replyAdapter.GetReplyList(question.ID).ElementAtOrDefault(index);
            labelSender.Text = currentReply == null ? string.Empty
                : (currentReply.UserType == UserTypeEnum.Expert ? I18N.I18N._("专家") : I18N.I18N._("医生")) + "  " + currentReply.CreateTime.ToString("yyyy-MM-dd HH:mm");
            mmeReply.Text = currentReply?.ReplyNote;
            btnOpenTracing.Visible = currentReply != null && File.Exists(currentReply.HistoryPath);
            flowImages.Controls.Clear();
            var images = currentReply?.Images ?? new List<OnlineReplyImage>();
            for (int i = 0; i < images.Count; i++)
            {
                var picture = new PictureEdit { Size = new Size(160, 120), Tag = i };
                picture.Properties.ShowMenu = false;
                picture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
                picture.Image = ImageUtils.ReadImageFile(images[i].Thumbnail);
                picture.MouseDoubleClick += (s, e) => ShowImageTool((int)((Control)s).Tag);
                flowImages.Controls.Add(picture);
            }
        }

        /// <summary>Opens the reply's pictures in the image tool at index.</summary>
        public void ShowImageTool(int index)
        {
            var images = currentReply.Images;
            using (var frm = new ImageToolForm())
            {
                frm.InitImageNameList(images.Select(i => ImageTypeExtend.GetImageTypeDescription(i.ImageType)).ToList());
                frm.InitCurrentIndex(index, images[index].ImagePath);
                frm.GetImagepathByIndexEvent = i => images[i].ImagePath;
                frm.SendImageWithToolEvent = InsertImgEvent;
                frm.ShowDialog(this);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            ChangeViewEvent?.Invoke(true, 0);
        }

        /// <summary>The reply's tracing on the question's lateral cephalogram, downloaded first as a double-click on it does.</summary>
        private void btnOpenTracing_Click(object sender, EventArgs e)
        {
            var ceph = onlineImageAdapter.GetImagesByQuestionID(currentQuestion.ID).Find(i => i.ImageType == ImageTypeEnum.LateralHead);
            var imagePath = ceph == null ? null : ImageDisplayControl.Downloaded(currentQuestion, ref ceph);
            if (!File.Exists(imagePath))
            {
                XtraMessageBox.Show(I18N.I18N._("图像未下载！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var patient = ImageDisplayControl.PatientWithImage(currentQuestion, ceph, imagePath, currentReply.HistoryPath, currentReply.AutoSoftline);
            OpenCephalometricsAction?.Invoke(patient, imagePath, currentReply.HistoryPath, currentReply.AutoSoftline);
        }
    }
}

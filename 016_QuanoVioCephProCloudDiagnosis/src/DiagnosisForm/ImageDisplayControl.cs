using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoMapper;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    /// <summary>
    /// A stage's X-rays (lateral and frontal cephalograms, panoramic). A double-click hands the
    /// image to the host: a panoramic to OpenCephPanoramaAction, a cephalogram with its tracing to
    /// OpenCephalometricsAction, as a patient whose one record holds that one image.
    /// </summary>
    public partial class ImageDisplayControl : XtraUserControl
    {
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        private readonly OnlineImageAdapter onlineImageAdapter = new OnlineImageAdapter();

        private OnlineQuestion currentQuestion;

        public Action<PatientVO, string, string, string> OpenCephalometricsAction;

        public Action<PatientVO> OpenCephPanoramaAction;

        public ImageDisplayControl()
        {
            InitializeComponent();
            DesignerI18N();
            foreach (var picture in Pictures().Values)
            {
                picture.MouseDoubleClick += PictureEdit_MouseDoubleClick;
            }
        }

        private void DesignerI18N()
        {
            groupControl1.Text = I18N.I18N._("影像资料");
            peLateralHead.Properties.NullText = I18N.I18N._("侧位X线");
            peFrontHead.Properties.NullText = I18N.I18N._("正位X线");
            pePanoramic.Properties.NullText = I18N.I18N._("全景(曲断片)");
        }

        private Dictionary<ImageTypeEnum, PictureEdit> Pictures() => new Dictionary<ImageTypeEnum, PictureEdit>
        {
            { ImageTypeEnum.LateralHead, peLateralHead },
            { ImageTypeEnum.FrontHead, peFrontHead },
            { ImageTypeEnum.Panoramic, pePanoramic },
        };

        /// <summary>Shows the thumbnails of the question's X-rays; null clears them.</summary>
        public void SetInfo(OnlineQuestion question)
        {
            currentQuestion = question;
            var images = question == null ? new List<OnlineImage>() : onlineImageAdapter.GetImagesByQuestionID(question.ID);
            foreach (var picture in Pictures())
            {
                var image = images.Find(i => i.ImageType == picture.Key);
                picture.Value.Image = image == null ? null : ImageUtils.ReadImageFile(image.Thumbnail);
                picture.Value.Tag = image?.ID;
            }
        }

        private void PictureEdit_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var picture = (PictureEdit)sender;
            if (currentQuestion == null || picture.Tag == null)
            {
                return;
            }
            var image = onlineImageAdapter.GetImageById(picture.Tag.ToString());
            var imagePath = Downloaded(currentQuestion, ref image);
            if (!File.Exists(imagePath))
            {
                XtraMessageBox.Show(I18N.I18N._("图像未下载！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var patient = PatientWithImage(currentQuestion, image, imagePath, image.HistoryPath, image.AutoSoftline);
            if (image.ImageType == ImageTypeEnum.Panoramic)
            {
                OpenCephPanoramaAction?.Invoke(patient);
            }
            else
            {
                OpenCephalometricsAction?.Invoke(patient, imagePath, image.HistoryPath, image.AutoSoftline);
            }
        }

        /// <summary>
        /// The image's own file: downloaded first, and the image read again from the local store, when
        /// only the server has it and the user is signed in to the cloud.
        /// </summary>
        internal static string Downloaded(OnlineQuestion question, ref OnlineImage image)
        {
            var imagePath = image.ImagePath;
            if (!File.Exists(imagePath) && !string.IsNullOrEmpty(config.AccessToken))
            {
                var id = image.ID;
                imagePath = OnlineLazyLoadHelper.DownloadOnlineImage(Path.Combine(config.SystemConfig.CloudImagePath, question.RefPatient.Name + question.RefPatient.Code), question.Images.FirstOrDefault(i => i.ID == id) ?? image);
                image = new OnlineImageAdapter().GetImageById(id);
            }
            return imagePath;
        }

        /// <summary>
        /// The question's patient as the host opens an image: one record, the question's stage,
        /// holding the one image with its tracing.
        /// </summary>
        internal static PatientVO PatientWithImage(OnlineQuestion question, OnlineImage image, string imagePath, string historyPath, string autoSoftline)
        {
            var patient = Mapper.Map<PatientVO>(question.RefPatient);
            var file = new FileInfoVO
            {
                Id = image.ImageID ?? image.ID,
                Path = imagePath,
                Thumbnail = image.Thumbnail,
                Type = image.ImageType.GetHashCode(),
                FileGroup = image.DataType.GetHashCode(),
                PatientId = patient.Id,
                StageId = question.RecordID,
                FileIpsExpansionVO = new FileIpsExpansionVO { HistoryPath = historyPath, AutoSoftline = autoSoftline, XSpacing = image.XSpacing, YSpacing = image.YSpacing },
            };
            patient.Records = new List<StageVO>
            {
                new StageVO { Id = question.RecordID, PatientId = patient.Id, StageType = (int)question.Phase, VisitTime = question.VisitTime, Images = new List<FileInfoVO> { file } }
            };
            return patient;
        }
    }
}

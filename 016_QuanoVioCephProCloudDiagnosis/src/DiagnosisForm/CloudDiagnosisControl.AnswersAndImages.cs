/*
 * Part of the cloud diagnosis control that handles the question and answer tabs. It fills the
 * answer detail panel when a list row gets focus, builds one tab per question with stage controls
 * created on first use, and inserts, scales and clears pictures in the two rich-text reply
 * editors. It also switches between the unanswered and answered lists and reloads them, filtered
 * by the search box. The shared state is held in fields: currentAnswerState picks which list
 * GetPatient reloads, and answers must stay in the same order as the tabs of xtpTreatmentStageA.
 * The blue back color of the answer buttons also marks which list is active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.CloudDiagnosis.Properties;
using ImageType = QuanoVio.CephPro.Entity.PatientManage.ImageTypeEnum;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using NLog;
using QuanoVio.CephPro.Utility;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraTab;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using DevExpress.XtraRichEdit;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    using I18N = QuanoVio.I18N.I18N;

    public partial class CloudDiagnosisControl : XtraUserControl
    {
        #region UI event
        /// <summary>
        /// Set Questions Info
        /// </summary>
        /// <param name="question"></param>
        private void SetQuestionsInfo(OnlineQuestion question)
        {
            // A Tag of 0 marks a page that has no TreatmentStageControl yet, and it is set to 1
            // once one is added, so each page gets its control only once. Tag is unboxed as int,
            // so every page must be created with an int Tag.
            if (xtpTreatmentStageQ.SelectedTabPage != null && (int)xtpTreatmentStageQ.SelectedTabPage.Tag == 0)
            {
                TreatmentStageControl control = new TreatmentStageControl
                {
                    Dock = DockStyle.Fill
                };
                xtpTreatmentStageQ.SelectedTabPage.Controls.Add(control);
                xtpTreatmentStageQ.SelectedTabPage.Tag = 1;
                control.InsertImgEvent += InsertImgEventHandler;
                control.OpenCephalometricsAction += OpenCephalometricsAction;
                // The event handlers are added with += but the panorama action is assigned, so
                // only one panorama callback is kept per control.
                control.OpenCephPanoramaAction = OpenCephPanoramaAction;
                control.SetQuestionInfo(question, xtpTreatmentStageQ.SelectedTabPageIndex);
            }
        }
        #endregion

        #region Name of change tile view

        private void ChangeView(bool isList)
        {

        }
        #endregion

        #region Utils
        /// <summary>
        /// Inset single image
        /// </summary>
        /// <param name="img"></param>
        public void InsertImgEventHandler(System.Drawing.Image img)
        {
            // The target editor follows the main tab: the question tab (xtraTabPage1) gets the
            // question editor, and any other tab gets the answer editor.
            if (xtcMain.SelectedTabPage == xtraTabPage1)
            {
                InsertImage(recQustionInputQ, img);
            }
            else
            {
                InsertImage(recQustionInputA, img);
            }
        }
        /// <summary>
        /// Insert Image
        /// </summary>
        /// <param name="richEdit"></param>
        /// <param name="bitmap"></param>
        public void InsertImage(RichEditControl richEdit, System.Drawing.Image bitmap)
        {
            richEdit.Document.CreatePosition(richEdit.Document.Selection.Start.ToInt());
            // The picture goes in at the start of the current selection. It is then scaled so its
            // longer side is 400 units: an 800x600 image gives Math.Min(0.5, 0.667) = 0.5 and
            // shows as 400x300.
            Shape shape = richEdit.Document.Shapes.InsertPicture(richEdit.Document.Selection.Start, bitmap);
            float imageScale = Math.Min(400f / shape.OriginalSize.Width, 400f / shape.OriginalSize.Height);
            shape.ScaleX = imageScale; shape.ScaleY = imageScale;
            shape.RelativeHorizontalPosition = ShapeRelativeHorizontalPosition.Page;
            shape.RelativeVerticalPosition = ShapeRelativeVerticalPosition.Page;
            // Locking the aspect ratio keeps later user resizing proportional. Inline wrapping
            // makes the picture flow with the text, whatever the page-relative positions are.
            shape.LockAspectRatio = true;
            shape.TextWrapping = TextWrappingType.InLineWithText;
            richEdit.Document.EndnotePosition = EndnotePosition.EndOfDocument;
            // Focus goes back to the editor so the user can keep typing after the insert.
            richEdit.Focus();
        }
        /// <summary>
        /// Insert Cephalometrics result
        /// </summary>
        /// <param name="screencapture"></param>
        /// <param name="measurementImage"></param>
        /// <param name="hispath"></param>
        /// <param name="autoprofile"></param>
        public void InsertCephalometricsResult(Bitmap screencapture, System.Drawing.Image measurementImage, string hispath, string autoprofile)
        {
            // Earlier cephalometric pictures are removed first, so inserting a new result replaces
            // the old one and does not stack beside it.
            ClearCephalometricShapes();
            if (screencapture != null)
            {
                InsertImgEventHandler(screencapture);
            }
            if (measurementImage != null)
            {
                InsertImgEventHandler(measurementImage);
            }
            // The history path and auto profile are kept in fields for use outside this method.
            // They are updated even when both images are null.
            currentHispath = hispath;
            currentAutoprofile = autoprofile;
        }
        /// <summary>
        /// Clear Cephalometric Shapes
        /// </summary>
        public void ClearCephalometricShapes()
        {
            // Any exception, including a NativeImage.Tag that is not an ImageType, ends the clear
            // without a message, and shapes found up to that point stay in place.
            try
            {
                RichEditControl richEdit;
                if (xtcMain.SelectedTabPage == xtraTabPage1)
                {
                    richEdit = recQustionInputQ;
                }
                else
                {
                    richEdit = recQustionInputA;
                }
                List<Shape> shapes = new List<Shape>();
                // Matches are collected first and removed in a second loop, so the Shapes
                // collection is not changed while it is being enumerated.
                foreach (Shape shape in richEdit.Document.Shapes)
                {
                    // Only pictures whose image Tag holds Cephalometric or
                    // CephalometricMeasurement are removed. A Bitmap built from a file has a null
                    // Tag, so images imported by the user stay.
                    if (shape.Type == ShapeType.Picture && shape.PictureFormat.Picture.NativeImage.Tag != null)
                    {
                        ImageType type = (ImageType)shape.PictureFormat.Picture.NativeImage.Tag;
                        if (type == ImageType.Cephalometric || type == ImageType.CephalometricMeasurement)
                        {
                            shapes.Add(shape);
                        }
                    }
                }
                foreach (Shape shape in shapes)
                {
                    richEdit.Document.Shapes.Remove(shape);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Insert Panorama result
        /// </summary>
        /// <param name="screencapture"></param>
        public void InsertPanoramaResult(Bitmap screencapture)
        {
            if (screencapture != null)
            {
                InsertImgEventHandler(screencapture);
            }
        }
        #endregion

        #region Event

        #region Question
        private void btnQHide_Click(object sender, EventArgs e)
        {
            // Hiding the detail panel leaves only Panel1 and shows row 7 with btnQShow, so the
            // user can bring the panel back. btnQShow_Click undoes both steps.
            tablePanel3.Rows[7].Visible = true;
            btnQShow.Visible = true;
            sccQDetailInfo.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
        }

        private void btnQShow_Click(object sender, EventArgs e)
        {
            tablePanel3.Rows[7].Visible = false;
            btnQShow.Visible = false;
            sccQDetailInfo.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
        }

        private void peImportImageQ_Click(object sender, EventArgs e)
        {
            // 限制单次发送的图片数量
            if (recQustionInputQ.Document.Shapes.Count() >= 10)
            {
                // The check counts every shape in the document, not only pictures, and refuses
                // once there are ten. The send buttons refuse only above ten.
                XtraMessageBox.Show(I18N._("请勿单次发送十张以上的图片"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var dialogResult = openFileDialog1.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                var filePath = openFileDialog1.FileName;
                if (System.IO.File.Exists(filePath))
                {
                    // The loaded image is copied into a new Bitmap before it goes into the editor.
                    Bitmap img = new Bitmap(ImageUtils.ReadImageFile(filePath));
                    this.InsertImage(recQustionInputQ, img);
                }
            }
        }
        #endregion

        #region Answer
        private void btnUnansweredA_Click(object sender, EventArgs e)
        {
            // The state is set before GetPatient, because GetPatient uses it to pick the list and
            // data to reload.
            currentAnswerState = AnswerStateEnum.UnansweredAndSolving;
            if (xtcAnswerList.SelectedTabPageIndex != 0)
            {
                // The blue (0,122,204) marks the active button and (45,45,48) the idle one. The
                // focused-row handlers compare against this exact blue, so changing it here means
                // changing it there too.
                btnUnansweredA.Appearance.BackColor = Color.FromArgb(0, 122, 204);
                btnAnsweredA.Appearance.BackColor = Color.FromArgb(45, 45, 48);
                xtcAnswerList.SelectedTabPageIndex = 0;
            }
            GetPatient();
        }

        private void btnAnsweredA_Click(object sender, EventArgs e)
        {
            currentAnswerState = AnswerStateEnum.AnsweredAndSolving;
            if (xtcAnswerList.SelectedTabPageIndex != 1)
            {
                btnUnansweredA.Appearance.BackColor = Color.FromArgb(45, 45, 48);
                btnAnsweredA.Appearance.BackColor = Color.FromArgb(0, 122, 204);
                xtcAnswerList.SelectedTabPageIndex = 1;
            }
            // Like the unanswered button, this always reloads: JumpPage needs fresh data.
            GetPatient();
        }

        private void peASearch_Click(object sender, EventArgs e)
        {
            // The trimmed search text is passed with resetIndex true, so a new search starts from
            // the first position.
            GetPatient(teAInput.Text.Trim(), true);
        }
        #endregion

        #region Get Data and show
        public void GetPatient(string txtInput = "", bool resetIndex = false)
        {
            // The first two states load the question-side controls with the q*Patients lists. The
            // two Solving states load the response-side controls with the a*Patients lists. Any
            // other value reloads nothing.
            switch (currentAnswerState)
            {
                case AnswerStateEnum.UnansweredAndSolved:
                    SetPatient(questionUnansweredControl, DiagnosisFormDataHelper.Instance.qUPatients, true, txtInput, resetIndex);
                    break;
                case AnswerStateEnum.AnsweredAndSolved:
                    SetPatient(questionAnswerdControl, DiagnosisFormDataHelper.Instance.qAPatients, true, txtInput, resetIndex);
                    break;
                case AnswerStateEnum.UnansweredAndSolving:
                    SetPatient(responseUnansweredControl, DiagnosisFormDataHelper.Instance.aUPatients, false, txtInput, resetIndex);
                    break;
                case AnswerStateEnum.AnsweredAndSolving:
                    SetPatient(responseAnsweredControl, DiagnosisFormDataHelper.Instance.aAPatients, false, txtInput, resetIndex);
                    break;
                default:
                    break;
            }
        }

        public void SetPatient(DiagnosisListControl diagnosisControl, List<LocalQuestionDisplay> patients, bool selectXtpStageQ, string txtInput, bool resetIndex = false)
        {
            // The list, current state, filter text and reset flag go to the list control. Its
            // focused-row handler is then called directly with null arguments, so the focused-row
            // handling runs once the list has been reloaded.
            diagnosisControl.GetPatient(patients, currentAnswerState, txtInput, resetIndex);
            diagnosisControl.TileView_FocusedRowChanged(null, null);
        }

        public void SetPatient(ExpertViewListControl diagnosisControl, List<LocalQuestionDisplay> patients, bool selectXtpStageQ, string txtInput, bool resetIndex = false)
        {
            diagnosisControl.GetPatient(patients, currentAnswerState, txtInput, resetIndex);
            diagnosisControl.TileView_FocusedRowChanged(null, null);
        }

        private void tileViewUResponse_FocusedRowChanged(LocalQuestionDisplay row)
        {
            // selectTabPage 在点击待解决和已解决按钮的时候change，所以这里会先执行select事件。
            if (btnUnansweredA.Appearance.BackColor == Color.FromArgb(0, 122, 204))
            {
                // Only the list whose button holds the active blue updates the answer panel, so a
                // row change in the hidden list is ignored.
                DoAnswersRowChanged(row);
            }
        }
        private void tileViewAResponse_FocusedRowChanged(LocalQuestionDisplay row)
        {
            // selectTabPage 在点击待解决和已解决按钮的时候change，所以这里会先执行select事件。
            if (btnAnsweredA.Appearance.BackColor == Color.FromArgb(0, 122, 204))
            {
                DoAnswersRowChanged(row);
            }
        }
        private void DoAnswersRowChanged(LocalQuestionDisplay row)
        {
            // answers is reset before anything else. With a null row it stays empty, and
            // xtpTreatmentStageA_SelectedPageChanged then clears the answer control and does not
            // index into it.
            answers = new List<OnlineQuestion>();
            if (row != null)
            {
                currentPatient = row.RefPatient;
                // If the user has no avatar path, the DoctorImage resource is shown. Otherwise the
                // image is read from the stored path.
                peResponseAvatar.Image = string.IsNullOrEmpty(row.RefOnlineUser.AvatarImage) ? Resources.DoctorImage : ImageUtils.ReadImageFile(row.RefOnlineUser.AvatarImage);
                labelADoctor.Text = row.RefOnlineUser.RealName + "  " + row.RefOnlineUser.DoctorTitle + "  " + row.RefOnlineUser.HospitalName + row.RefOnlineUser.Department;
                labelADoctorDetails.Text = I18N._("联系方式：") + row.RefOnlineUser.PhoneNumber;

                labelNameA.Text = I18N._("患者姓名：") + row.RefPatient.Name;
                labelAgeA.Text = I18N._("患者年龄：") + row.RefPatient.Age.ToString();
                labelTeethAgeA.Text = I18N._("患者牙龄：") + ((row.RefPatient.DentalAge != 0) ? "恒牙期" : "替牙期");
                labelAngleTypeA.Text = I18N._("安氏类型：") + ((row.RefPatient.AngleType == AngleTypeEnum.Unknown) ? "" : string.Format("{0}", row.RefPatient.AngleType) + I18N._("型"));
                labelGenderA.Text = I18N._("患者性别：") + row.RefPatient.Gender;
                bool isSimple;
                // Texts over 15 characters show the GetSimpleStr(15) form on the label, and the
                // full text goes into the tooltip split into 15-character lines.
                isSimple = !string.IsNullOrEmpty(row.RefPatient.MedicalHistory) && row.RefPatient.MedicalHistory.Length > 15;
                labelMedicalHistoryA.Text = I18N._("病史：") + (isSimple ? row.RefPatient.MedicalHistory.GetSimpleStr(15) : row.RefPatient.MedicalHistory);
                if (isSimple)
                {
                    labelMedicalHistoryA.ToolTip = GetFullStr(row.RefPatient.MedicalHistory, 15);
                }
                else
                {
                    labelMedicalHistoryA.ToolTip = string.Empty;
                }
                isSimple = !string.IsNullOrEmpty(row.RefPatient.Complaint) && row.RefPatient.Complaint.Length > 15;
                labelChiefComplaintA.Text = I18N._("患者主诉：") + (isSimple ? row.RefPatient.Complaint.GetSimpleStr(15) : row.RefPatient.Complaint);
                if (isSimple)
                {
                    labelChiefComplaintA.ToolTip = GetFullStr(row.RefPatient.Complaint, 15);
                }
                else
                {
                    labelChiefComplaintA.ToolTip = string.Empty;
                }
                // Old pages are cleared before the new answers list is built, so the tabs and the
                // list are rebuilt together.
                xtpTreatmentStageA.TabPages.Clear();
                // Tab index is used as the position in answers, so answers must be set before
                // pages are added and stay in the same order as the pages; nulls get no page.
                answers = row.QuestionList.FindAll(q => q != null);
                foreach (var item in answers)
                {
                    this.SetAnswersPage(item);
                }
            }
            else
            {
                // With no focused row, every label goes back to its bare prefix, the stage tabs
                // are removed and the answer editor gets a new empty document.
                peResponseAvatar.Image = null;
                labelADoctor.Text = string.Empty;
                labelADoctorDetails.Text = string.Empty;

                labelNameA.Text = I18N._("患者姓名：");
                labelAgeA.Text = I18N._("患者年龄：");
                labelTeethAgeA.Text = I18N._("患者牙龄：");
                labelAngleTypeA.Text = I18N._("安氏类型：");
                labelGenderA.Text = I18N._("患者性别：");
                labelMedicalHistoryA.Text = I18N._("既往病史：");
                labelMedicalHistoryA.ToolTip = string.Empty;
                labelChiefComplaintA.Text = I18N._("患者主诉：");
                labelChiefComplaintA.ToolTip = string.Empty;
                xtpTreatmentStageA.TabPages.Clear();
                recQustionInputA.CreateNewDocument(false);
            }
        }

        public void LoadImageThumbnail(OnlineQuestion question)
        {
            // Thumbnails are fetched only when there is a cloud access token. Without one, nothing
            // is downloaded.
            if (!string.IsNullOrEmpty(config.AccessToken))
            {
                // Images go under CloudImagePath, in a folder named from the patient name followed
                // by the code, then "image": name "A" and code "001" give "A001\image".
                string patientPath = Path.Combine(config.SystemConfig.CloudImagePath, question.RefPatient.Name + question.RefPatient.Code, "image");
                foreach (var img in question.Images)
                {
                    OnlineLazyLoadHelper.DownloadOnlineImageThumbnail(patientPath, img);
                }
            }
        }
        private void xtpTreatmentStageA_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // The selected tab index is used directly as the index into answers, which relies on
            // DoAnswersRowChanged adding one page per answers item in the same order.
            if (answers.Count > 0)
            {
                // 有未连接云端的情况
                if (!string.IsNullOrEmpty(config.AccessToken) && xtpTreatmentStageA.SelectedTabPageIndex != 0)
                {
                    currentQuestion = OnlineLazyLoadHelper.GetQuestionById(answers[xtpTreatmentStageA.SelectedTabPageIndex].ID);
                }
                else
                {
                    currentQuestion = answers[xtpTreatmentStageA.SelectedTabPageIndex];
                }
                // The question goes through CreateNonemptyQuestion before its thumbnails are
                // loaded and it is shown, with its tab index, in answerControl.
                questionAdapter.CreateNonemptyQuestion(currentQuestion);
                LoadImageThumbnail(currentQuestion);
                answerControl.SetQuestionInfo(currentQuestion, xtpTreatmentStageA.SelectedTabPageIndex);
            }
            else
            {
                answerControl.ClearQuestionInfo();
            }
        }
        /// <summary>
        /// Set answers page
        /// </summary>
        /// <param name="question"></param>
        private void SetAnswersPage(OnlineQuestion question)
        {
            // The tab title is the phase description followed by the visit date as yyyy/MM/dd. Tag
            // 0 marks the page as not yet holding a TreatmentStageControl.
            xtpTreatmentStageA.TabPages.Add(new XtraTabPage
            {
                Text = PhaseExtend.GetPhaseDescription(question.Phase) + question.VisitTime.ToString("yyyy/MM/dd"),
                Tag = 0
            });
        }
        /// <summary>
        /// Set answer infomation
        /// </summary>
        /// <param name="question"></param>
        private void SetAnswersInfo(OnlineQuestion question)
        {
            // SetQuestionsInfo does the same for the question tabs: the control is built and wired
            // once, on a page whose int Tag is still 0, and then the Tag becomes 1.
            if (xtpTreatmentStageA.SelectedTabPage != null && (int)xtpTreatmentStageA.SelectedTabPage.Tag == 0)
            {
                TreatmentStageControl control = new TreatmentStageControl
                {
                    Dock = DockStyle.Fill
                };
                xtpTreatmentStageA.SelectedTabPage.Controls.Add(control);
                xtpTreatmentStageA.SelectedTabPage.Tag = 1;
                control.InsertImgEvent += InsertImgEventHandler;
                control.OpenCephalometricsAction += OpenCephalometricsAction;
                control.OpenCephPanoramaAction = OpenCephPanoramaAction;
                control.SetQuestionInfo(question, xtpTreatmentStageA.SelectedTabPageIndex);
            }
        }

        private void btnAHide_Click(object sender, EventArgs e)
        {
            // Same toggle as on the question side, but for tablePanel5, btnAShow and
            // sccADetailInfo.
            tablePanel5.Rows[7].Visible = true;
            btnAShow.Visible = true;
            sccADetailInfo.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
        }

        private void btnAShow_Click(object sender, EventArgs e)
        {
            tablePanel5.Rows[7].Visible = false;
            btnAShow.Visible = false;
            sccADetailInfo.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
        }

        private void peImportImageA_Click(object sender, EventArgs e)
        {
            // 限制单次发送的图片数量
            if(recQustionInputA.Document.Shapes.Count() >= 10)
            {
                XtraMessageBox.Show(I18N._("请勿单次发送十张以上的图片"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var dialogResult = openFileDialog1.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                var filePath = openFileDialog1.FileName;
                if (System.IO.File.Exists(filePath))
                {
                    Bitmap img = new Bitmap(ImageUtils.ReadImageFile(filePath));
                    this.InsertImage(recQustionInputA, img);
                }
            }
        }
        #endregion

        #region public static void ObjectAssignment<T, U>(T sourceObj, U targetObj)
        /// <summary>
        /// 将source对象属性值拷贝给target
        /// 只拷贝了相同名称的值，如果不想要可以调整
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="U"></typeparam>
        /// <param name="sourceObj"></param>
        /// <param name="targetObj"></param>
        public static void ObjectAssignment<T, U>(T sourceObj, U targetObj) where T : class where U : class
        {
            //取出目标类属性对象
            Type typeT = typeof(T);
            //取出源数据对象类型
            Type typeU = typeof(U);
            //取出属性
            System.Reflection.PropertyInfo[] ArrayT = typeT.GetProperties();
            // Properties are read from the compile-time types T and U, not from the runtime types
            // of the objects passed in.
            System.Reflection.PropertyInfo[] ArrayU = typeU.GetProperties();
            foreach (var p in ArrayT)
            {
                // The source and target properties are matched by name only. If the types differ
                // or the target property has no setter, SetValue throws and the copy stops part
                // way.
                var targetProperty = ArrayU.Where(i => i.Name == p.Name).FirstOrDefault();
                if (targetProperty != null)
                {
                    var objVal = p.GetValue(sourceObj, null);
                    targetProperty.SetValue(targetObj, objVal, null);
                }
            }
        }
        #endregion
        private string GetFullStr(string remark, int len)
        {
            string str = string.Empty;
            // Texts shorter than len are returned unchanged. Longer ones are cut into
            // len-character lines ending in CRLF, then the remainder is added: length 35 with len
            // 15 gives lines of 15 and 15, then 5 characters. Length exactly 15 gives one line
            // followed by an empty remainder.
            if (remark.Length < len)
            {
                str = remark;
            }
            else
            {
                int freqTimes = remark.Length / len;
                for (int i = 0; i < freqTimes; i++)
                {
                    str += remark.Substring(i * len, len) + "\r\n";
                }
                str += remark.Substring(freqTimes * len, remark.Length % len);
            }
            return str;
        }

        private void btnSendQ_Click(object sender, EventArgs e)
        {
            // Sending is refused only when there are more than ten shapes. Otherwise the reply
            // from the question editor goes to SendReply along with both question-side list
            // controls.
            if (recQustionInputQ.Document.Shapes.Count() > 10)
            {
                XtraMessageBox.Show(I18N._("请勿单次发送十张以上的图片"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                SendReply(questionUnansweredControl, questionAnswerdControl, recQustionInputQ);
            }
        }

        private void btnSendA_Click(object sender, EventArgs e)
        {
            // Same check as the question send, using the answer editor and the two response-side
            // list controls.
            if (recQustionInputA.Document.Shapes.Count() > 10)
            {
                XtraMessageBox.Show(I18N._("请勿单次发送十张以上的图片"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                SendReply(responseUnansweredControl, responseAnsweredControl, recQustionInputA);
            }
        }

        private void xtcMain_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Any change of main tab resets to the unanswered list of that tab, and that click
            // handler also reloads the list.
            if (xtcMain.SelectedTabPage == xtraTabPage2)
            {
                btnUnansweredA_Click(null, null);
            }
            else
            {
                btnUnansweredQ_Click(null, null);
            }
        }

        private void pteRefreshQ_MouseClick(object sender, MouseEventArgs e)     //刷新
        {
            // Only a left click reloads. It uses an empty filter and no index reset, so the
            // refresh ignores the search box.
            if (e.Button == MouseButtons.Left)
            {
                GetPatient();  //左键获取最近更新的数据，刷新
            }
        }

        private void pteRefreshA_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                GetPatient(); //左键获取最近更新的数据，刷新
            }
        }

        private void teAInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the search button: trimmed text with the index reset.
            if (e.KeyCode == Keys.Enter)
            {
                GetPatient(teAInput.Text.Trim(), true);              //添加“回车搜索”功能 
            }
        }

        private void teQInput_KeyDown(object sender, KeyEventArgs e)
        {
            // The question search box also goes through GetPatient, so the list it filters is the
            // one chosen by currentAnswerState.
            if (e.KeyCode == Keys.Enter)
            {
                GetPatient(teQInput.Text.Trim(), true);              //添加“回车搜索”功能 
            }
        }
        #endregion
    }
}

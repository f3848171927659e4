/*
 * Hosts the cloud consultation screen, with one tab for questions the user has asked and one for
 * replies, which is shown only to expert users. The constructor and InitialCustomControls build
 * the layout and hook each list's focus event to a handler. SetPatients chooses the tab from the
 * shared login state and triggers a reload. When a question row gets focus, DoQuestionRowChanged
 * fills the patient panel and adds one stage tab per question. Selecting a stage tab loads that
 * question into questionControl. The answered/unanswered button colour is shared state: the focus
 * handlers read it to decide which list is active.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Utility;
using QuanoVio.I18N;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuanoVio.CephPro.Entity.PatientManage;
using NLog;
using Newtonsoft.Json;
using QuanoVio.CephPro.Config;
using QuanoVio.Utility;
using System.Collections.Concurrent;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephNex.Service;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    public partial class CloudDiagnosisControl : XtraUserControl
    {
        #region 成员变量

        /// <summary>
        /// Static process-wide configuration; AccessToken and CurrentOnlineUser are read from it to
        /// decide whether sending is allowed and whether the reply tab is shown.
        /// </summary>
        private static readonly GlobalConfig config = GlobalConfig.GetInstance();

        /// <summary>
        /// 未回答提问
        /// </summary>
        private DiagnosisListControl questionUnansweredControl = new DiagnosisListControl();
        /// <summary>
        /// 已回答提问
        /// </summary>
        private DiagnosisListControl questionAnswerdControl = new DiagnosisListControl();

        /// <summary>
        /// 未回答回复列表
        /// </summary>
        private ExpertViewListControl responseUnansweredControl = new ExpertViewListControl();

        /// <summary>
        /// 已回答回复列表
        /// </summary>
        private ExpertViewListControl responseAnsweredControl = new ExpertViewListControl();

        /// <summary>
        /// 提问者当前病例数据
        /// </summary>
        private OnlinePatient currentPatient;

        /// <summary>
        /// Used when a stage tab is selected, to call CreateNonemptyQuestion on the chosen question
        /// before it is displayed.
        /// </summary>
        private OnlineQuestionAdapter questionAdapter = new OnlineQuestionAdapter();

        /// <summary>
        /// 当前患者的提问
        /// </summary>
        private List<OnlineQuestion> questions = new List<OnlineQuestion>();

        /// <summary>
        /// 当前患者的回复
        /// </summary>
        private List<OnlineQuestion> answers = new List<OnlineQuestion>();
        private OnlineReplyAdapter replyAdapter = new OnlineReplyAdapter();

        /// <summary>
        /// 第三方诊断软件路径
        /// </summary>
        private string currentHispath;
        /// <summary>
        /// 第三方诊断软件的配置文件路径
        /// </summary>
        private string currentAutoprofile;
        private OnlineReplyImageAdapter imageAdapter = new OnlineReplyImageAdapter();

        /// <summary>
        /// 当前显示页类型
        /// </summary>
        private AnswerStateEnum currentAnswerState = AnswerStateEnum.UNANSWERED;

        /// <summary>
        /// The question for the stage tab selected last, set in
        /// xtpTreatmentStageQ_SelectedPageChanged.
        /// </summary>
        OnlineQuestion currentQuestion;

        /// <summary>
        /// Stage detail views docked into the question and reply panels by the constructor;
        /// SetPatients passes the image-insert handler and the two open actions to both.
        /// </summary>
        TreatmentStageControl questionControl = new TreatmentStageControl();
        TreatmentStageControl answerControl = new TreatmentStageControl();

        /// <summary>
        /// Delegate handed on to both stage controls by SetPatients; a handler assigned after
        /// SetPatients runs does not reach them, because the value is copied at that moment.
        /// </summary>
        public Action<PatientVO, string, string, string> OpenCephalometricsAction;

        public Action<PatientVO> OpenCephPanoramaAction;
        #endregion

        #region 初始化
        /// <summary>
        /// Runs InitializeComponent first, so the designer fields exist before DesignerI18N and the
        /// layout code change them.
        /// </summary>
        public CloudDiagnosisControl()
        {
            InitializeComponent();
            DesignerI18N();
            InitialCustomControls();
            // On a working area 1366 or 1440 pixels wide, it narrows column 3 and lowers the
            // splitter minimums to 150 so the layout fits. The two prompts set here replace the
            // translated prompts from DesignerI18N, which ran before this line.
            if (QuanoVio.Utility.Screen.PrimaryScreen.WorkingArea.Width == 1366 || QuanoVio.Utility.Screen.PrimaryScreen.WorkingArea.Width == 1440)
            {
                teQInput.Properties.NullValuePrompt = "请输入患者名或主诉";
                teAInput.Properties.NullValuePrompt = "请输入用户名或主诉";
                tablePanel2.Columns[3].Width = 0.5f;
                tablePanel6.Columns[3].Width = 0.5f;
                sccQDetailInfo.Panel1.MinSize = 150;
                sccQDetailInfo.Panel2.MinSize = 150;
                sccADetailInfo.Panel1.MinSize = 150;
                sccADetailInfo.Panel2.MinSize = 150;
            }


            // The reply tab is shown only for a logged-in expert; SetPatients checks this again
            // later, because the login state can change.
            if (config.CurrentOnlineUser!=null&& config.CurrentOnlineUser.UserType == UserTypeEnum.Expert)
            {
                xtraTabPage2.PageVisible = true;
            }
            // With no access token, both send buttons start disabled. SetPatients enables them
            // again once a token exists.
            if (string.IsNullOrEmpty(config.AccessToken))
            {
                this.btnSendA.Enabled = false;
                this.btnSendQ.Enabled = false;
            }
            // An empty ContextMenu takes the place of the controls' default right-click menu.
            this.teQInput.ContextMenu = new ContextMenu();
            this.teAInput.ContextMenu = new ContextMenu();

            this.recQustionInputQ.ContextMenu = new ContextMenu();
            this.recQustionInputA.ContextMenu = new ContextMenu();
            questionControl.Dock = DockStyle.Fill;
            panelTreatmentStageQ.Controls.Add(questionControl);
            answerControl.Dock = DockStyle.Fill;
            panelTreatmentStageA.Controls.Add(answerControl);
            // Row 7 of both detail tables starts hidden.
            tablePanel3.Rows[7].Visible = false;
            tablePanel5.Rows[7].Visible = false;
            openFileDialog1.FileName = string.Empty;
            // The image picker offers only .jpg, .png, .bmp and .tif files.
            openFileDialog1.Filter = "(*.jpg,*.png,*.bmp,*.tif)|*.jpg;*.png;*.bmp;*.tif";

            // The blue colour (0,122,204) marks the active state button, and dark grey (45,45,48)
            // the inactive one. The focus handlers compare against this blue, so both lists start
            // in the unanswered state.
            btnUnansweredQ.Appearance.BackColor = Color.FromArgb(0, 122, 204);
            btnUnansweredA.Appearance.BackColor = Color.FromArgb(0, 122, 204);
            // Each list's focus event goes to its own handler, so a row change in any of the four
            // lists reaches this control.
            questionUnansweredControl.TileViewFocusRowChangedEvent += tileViewUQuestion_FocusedRowChanged;
            questionAnswerdControl.TileViewFocusRowChangedEvent += tileViewAQuestion_FocusedRowChanged;
            responseUnansweredControl.TileViewFocusRowChangedEvent += this.tileViewUResponse_FocusedRowChanged;
            responseAnsweredControl.TileViewFocusRowChangedEvent += this.tileViewAResponse_FocusedRowChanged;
        }

        /// <summary>
        /// Sets the display text of every designer label, button and prompt through I18N on both
        /// tabs. It runs once, from the constructor.
        /// </summary>
        private void DesignerI18N()
        {
            this.xtraTabPage2.Text = I18N.I18N._("我的回复");
            this.pteRefreshA.ToolTip = I18N.I18N._("刷新数据");
            this.btnUnansweredA.Text = I18N.I18N._("未回答");
            this.btnAnsweredA.Text = I18N.I18N._("已回答");
            this.teAInput.Properties.NullValuePrompt = I18N.I18N._("请输入医生姓名或者主诉");
            this.labelAEdit.Text = I18N.I18N._("填写回复");
            this.btnSendA.Text = I18N.I18N._("发送");
            this.labelNameA.Text = I18N.I18N._("患者姓名：");
            this.labelChiefComplaintA.Text = I18N.I18N._("患者主诉：");
            this.labelMedicalHistoryA.Text = I18N.I18N._("病史：");
            this.labelAngleTypeA.Text = I18N.I18N._("安氏类型：");
            this.labelTeethAgeA.Text = I18N.I18N._("患者牙龄：");
            this.labelAgeA.Text = I18N.I18N._("患者年龄：");
            this.labelGenderA.Text = I18N.I18N._("患者性别：");
            this.labelControl10.Text = I18N.I18N._("基本信息");


            this.xtraTabPage1.Text = I18N.I18N._("我的提问");
            this.pteRefreshQ.ToolTip = I18N.I18N._("刷新数据");
            this.btnAnsweredQ.Text = I18N.I18N._("已回答");
            this.btnUnansweredQ.Text = I18N.I18N._("未回答");
            this.teQInput.Properties.NullValuePrompt = I18N.I18N._("请输入患者姓名或者主诉");
            this.labelQEdit.Text = I18N.I18N._("填写回复");
            this.btnSendQ.Text = I18N.I18N._("发送");

            this.labelNameQ.Text = I18N.I18N._("患者姓名：");
            this.labelChiefComplaintQ.Text = I18N.I18N._("患者主诉：");
            this.labelMedicalHistoryQ.Text = I18N.I18N._("病史：");
            this.labelAngleTypeQ.Text = I18N.I18N._("安氏类型：");
            this.labelTeethAgeQ.Text = I18N.I18N._("患者牙龄：");
            this.labelAgeQ.Text = I18N.I18N._("患者年龄：");
            this.labelGenderQ.Text = I18N.I18N._("患者性别：");
            this.labelControl2.Text = I18N.I18N._("基本信息");


        }
        /// <summary>
        /// 初始化已回答和未回答彩图对象
        /// </summary>
        public void InitialCustomControls()
        {
            // Each list is docked Fill in its own tab page. The fixed Location and Size are only
            // initial values; docking resizes the list to its page.
            this.xtraTabPage7.Controls.Add(this.questionUnansweredControl);
            this.questionUnansweredControl.Dock = DockStyle.Fill;
            this.questionUnansweredControl.Location = new System.Drawing.Point(0, 0);
            this.questionUnansweredControl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.questionUnansweredControl.Name = "questionUnansweredControl";
            this.questionUnansweredControl.Size = new System.Drawing.Size(803, 1326);
            this.questionUnansweredControl.TabIndex = 0;

            this.xtraTabPage8.Controls.Add(this.questionAnswerdControl);
            this.questionAnswerdControl.Dock = DockStyle.Fill;
            this.questionAnswerdControl.Location = new System.Drawing.Point(0, 0);
            this.questionAnswerdControl.Name = "questionAnswerdControl";
            this.questionAnswerdControl.Size = new System.Drawing.Size(803, 1326);
            this.questionAnswerdControl.TabIndex = 0;

            this.xtraTabPage9.Controls.Add(this.responseUnansweredControl);
            this.responseUnansweredControl.Dock = DockStyle.Fill;
            this.responseUnansweredControl.Location = new System.Drawing.Point(0, 0);
            this.responseUnansweredControl.Name = "responseUnansweredControl";
            this.responseUnansweredControl.Size = new System.Drawing.Size(803, 1326);
            this.responseUnansweredControl.TabIndex = 0;

            this.xtraTabPage10.Controls.Add(this.responseAnsweredControl);
            this.responseAnsweredControl.Dock = DockStyle.Fill;
            this.responseAnsweredControl.Location = new System.Drawing.Point(0, 0);
            this.responseAnsweredControl.Name = "responseAnsweredControl";
            this.responseAnsweredControl.Size = new System.Drawing.Size(803, 1326);
            this.responseAnsweredControl.TabIndex = 0;
        }
        #endregion

        #region  公开方法

        /// <summary>
        /// 跳页
        /// </summary>
        /// <param name="thisEnum">答复状态</param>
        /// <param name="id">病例id</param> 
        public void JumpPage(AnswerStateEnum thisEnum, string id)
        {
            // Each state selects a top tab, runs the matching button handler with null arguments
            // to switch and reload the list, then calls Locate(id) on that list. The _ALL states
            // target the reply tab. Any other enum value does nothing.
            switch (thisEnum)
            {
                case AnswerStateEnum.UNANSWERED:
                    //调整到提问Tab
                    xtcMain.SelectedTabPage = xtraTabPage1;
                    //切换到未回答
                    this.btnUnansweredQ_Click(null, null);
                    //定位到指定提问
                    this.questionUnansweredControl.Locate(id);
                    break;
                case AnswerStateEnum.ANSWERED:
                    //调整到提问Tab
                    xtcMain.SelectedTabPage = xtraTabPage1;
                    //切换到已回答
                    this.btnAnsweredQ_Click(null, null);
                    //定位到指定提问
                    this.questionAnswerdControl.Locate(id);
                    break;
                case AnswerStateEnum.UNANSWERED_ALL:
                    //调整到回复Tab
                    xtcMain.SelectedTabPage = xtraTabPage2; 
                    //切换到未回答
                    this.btnUnansweredA_Click(null, null);
                    this.responseUnansweredControl.Locate(id);
                    break;
                case AnswerStateEnum.ANSWERED_ALL:
                    //调整到回复Tab
                    xtcMain.SelectedTabPage = xtraTabPage2;
                    //切换到已回答
                    this.btnAnsweredA_Click(null, null);
                    this.responseAnsweredControl.Locate(id);
                    break;

            }
        }
        /// <summary>
        /// 设置病例列表时间控件数据源
        /// </summary>
        public void SetPatients()
        {
            // These assignments copy the delegate values held now. If OpenCephalometricsAction or
            // OpenCephPanoramaAction is changed later, this method must run again.
            questionControl.InsertImgEvent = InsertImgEventHandler;
            questionControl.OpenCephalometricsAction = OpenCephalometricsAction;
            questionControl.OpenCephPanoramaAction = OpenCephPanoramaAction;
            answerControl.InsertImgEvent = InsertImgEventHandler;
            answerControl.OpenCephalometricsAction = OpenCephalometricsAction;
            answerControl.OpenCephPanoramaAction = OpenCephPanoramaAction;

            if (string.IsNullOrEmpty(config.AccessToken))
            {
                this.btnSendA.Enabled = false;
                this.btnSendQ.Enabled = false;
            }
            else
            {
                this.btnSendA.Enabled = true;
                this.btnSendQ.Enabled = true;
            }

            // For an expert, selecting the reply tab is the whole action when the question tab is
            // active. If the reply tab is already selected, unanswered replies are reloaded
            // directly instead.
            if (config.CurrentOnlineUser != null && config.CurrentOnlineUser.UserType == UserTypeEnum.Expert)
            {
                xtraTabPage2.PageVisible = true;
                if (this.xtcMain.SelectedTabPage==this.xtraTabPage1)
                {
                    this.xtcMain.SelectedTabPage = this.xtraTabPage2;
                }
                else
                {
                    btnUnansweredA_Click(null, null);
                }
            }
            else if (config.CurrentOnlineUser != null)
            {
                xtraTabPage2.PageVisible = false;
                if (this.xtcMain.SelectedTabPage == this.xtraTabPage2)
                {
                    this.xtcMain.SelectedTabPage = this.xtraTabPage1;
                }
                else
                {
                    btnUnansweredQ_Click(null, null);
                }
            }
            else
            {
                xtraTabPage2.PageVisible = false;
                btnUnansweredQ_Click(null, null);
            }
        }

        #endregion

        #region 页面控件事件

        /// <summary>
        /// 未回答提问click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnansweredQ_Click(object sender, EventArgs e)
        {
            // The state is set even when the tab is already on page 0. Colours change only when
            // switching, but the list always reloads with an empty filter.
            this.currentAnswerState = AnswerStateEnum.UNANSWERED; 
            if (xtcQuestionList.SelectedTabPageIndex != 0)
            {
                btnUnansweredQ.Appearance.BackColor = Color.FromArgb(0, 122, 204);
                btnAnsweredQ.Appearance.BackColor = Color.FromArgb(45, 45, 48);
                xtcQuestionList.SelectedTabPageIndex = 0;
            } 
            this.GetPatient(string.Empty, false);
        }

        /// <summary>
        /// 已回答提问click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnsweredQ_Click(object sender, EventArgs e)
        {
            this.currentAnswerState = AnswerStateEnum.ANSWERED;
            // Always reloads, even when the answered tab is already selected. JumpPage relies on
            // this for fresh data.
            if (xtcQuestionList.SelectedTabPageIndex != 1)
            {
                btnUnansweredQ.Appearance.BackColor = Color.FromArgb(45, 45, 48);
                btnAnsweredQ.Appearance.BackColor = Color.FromArgb(0, 122, 204);
                xtcQuestionList.SelectedTabPageIndex = 1; 
            }
            this.GetPatient(string.Empty, false);

        }

        /// <summary>
        /// 搜索click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void peQSearch_Click(object sender, EventArgs e)
        {
            // A search uses the trimmed text box content and passes true, while the state buttons
            // pass an empty string and false.
            this.GetPatient(this.teQInput.Text.Trim(), true);
        }


        private void tileViewUQuestion_FocusedRowChanged(LocalQuestionDisplay row)
        {
            // Only the list whose button is blue is allowed through. After btnAnsweredQ_Click,
            // focus changes in the unanswered list are ignored, because btnUnansweredQ is grey.
            if (btnUnansweredQ.Appearance.BackColor == Color.FromArgb(0, 122, 204))
            {
                DoQuestionRowChanged(row);
            }
        }

        private void tileViewAQuestion_FocusedRowChanged(LocalQuestionDisplay row)
        {
            if (btnAnsweredQ.Appearance.BackColor == Color.FromArgb(0, 122, 204))
            {
                DoQuestionRowChanged(row);
            }
        }

        /// <summary>
        /// Clears questions first, so stage-tab events raised while tabs are cleared see an empty
        /// list and take the ClearQuestionInfo branch. A null row resets the panel to bare label
        /// prefixes and an empty document.
        /// </summary>
        private void DoQuestionRowChanged(LocalQuestionDisplay row)
        {
            questions = new List<OnlineQuestion>();
            if (row != null)
            {
                currentPatient = row.RefPatient;
                // An empty avatar path falls back to the bundled DoctorImage. Otherwise the image
                // is read from the file path.
                peQuestionAvatar.Image = string.IsNullOrEmpty(row.RefOnlineUser.AvatarImage) ? Properties.Resources.DoctorImage : ImageUtils.ReadImageFile(row.RefOnlineUser.AvatarImage);
                this.labelQDoctor.Text = row.RefOnlineUser.RealName + "  " + row.RefOnlineUser.DoctorTitle;
                this.labelQDoctorDetails.Text = row.RefOnlineUser.HospitalName + row.RefOnlineUser.Department;
                this.labelNameQ.Text = I18N.I18N._("患者姓名：") + row.RefPatient.Name;
                this.labelAgeQ.Text = I18N.I18N._("患者年龄：") + row.RefPatient.Age.ToString();
                // A DentalAge of 0 selects the second dentition label; any other value selects the
                // first.
                this.labelTeethAgeQ.Text = I18N.I18N._("患者牙龄：") + ((row.RefPatient.DentalAge != 0) ? I18N.I18N._("恒牙期") : I18N.I18N._("替牙期"));
                // An AngleType whose integer value is 0 or less shows only the prefix. Otherwise
                // the enum name plus a suffix is shown.
                this.labelAngleTypeQ.Text = I18N.I18N._("安氏类型：") + ((int)row.RefPatient.AngleType > 0 ? row.RefPatient.AngleType.ToString() + I18N.I18N._("型") : "");
                this.labelGenderQ.Text = I18N.I18N._("患者性别：") + row.RefPatient.Gender;

                // Texts longer than 15 characters are shortened in the label, and the full text
                // goes to the tooltip. A 20-character history gets a tooltip; a 15-character one
                // is shown whole, with the tooltip cleared. A null history leaves only the prefix.
                bool isLarge = !string.IsNullOrEmpty(row.RefPatient.MedicalHistory) && row.RefPatient.MedicalHistory.Length > 15;
                this.labelMedicalHistoryQ.Text = I18N.I18N._("病史：") + (isLarge ? StringHelper.GetSimpleStr(row.RefPatient.MedicalHistory, 15) : row.RefPatient.MedicalHistory);
                if (isLarge)
                {
                    labelMedicalHistoryQ.ToolTip = GetFullStr(row.RefPatient.MedicalHistory, 15);
                }
                else
                {
                    labelMedicalHistoryQ.ToolTip = string.Empty;
                }

                isLarge = !string.IsNullOrEmpty(row.RefPatient.Complaint) && row.RefPatient.Complaint.Length > 15;
                this.labelChiefComplaintQ.Text = I18N.I18N._("患者主诉：") + (isLarge ? StringHelper.GetSimpleStr(row.RefPatient.Complaint, 15) : row.RefPatient.Complaint);
                if (isLarge)
                {
                    labelChiefComplaintQ.ToolTip = GetFullStr(row.RefPatient.Complaint, 15);
                }
                else
                {
                    labelChiefComplaintQ.ToolTip = string.Empty;
                }

                xtpTreatmentStageQ.TabPages.Clear();
                // Null entries are dropped before the tabs are built, so tab index i matches
                // questions[i] throughout SelectedPageChanged. The list is filled before the pages
                // are added, so page-change events raised by the adds can index into it.
                questions = row.QuestionList.FindAll(q => q != null);
                foreach (OnlineQuestion item in questions)
                {
                    SetQuestionsPage(item);
                }
            }
            else
            {
                peQuestionAvatar.Image = null;
                this.labelQDoctor.Text = string.Empty;
                this.labelQDoctorDetails.Text = string.Empty;
                this.labelNameQ.Text = I18N.I18N._("患者姓名：");
                this.labelAgeQ.Text = I18N.I18N._("患者年龄：");
                this.labelTeethAgeQ.Text = I18N.I18N._("患者牙龄：");
                this.labelAngleTypeQ.Text = I18N.I18N._("安氏类型：");
                this.labelGenderQ.Text = I18N.I18N._("患者性别：");
                this.labelMedicalHistoryQ.Text = I18N.I18N._("既往病史：");
                this.labelMedicalHistoryQ.ToolTip = string.Empty;
                this.labelChiefComplaintQ.Text = I18N.I18N._("患者主诉：");
                this.labelChiefComplaintQ.ToolTip = string.Empty;
                xtpTreatmentStageQ.TabPages.Clear();
                recQustionInputQ.CreateNewDocument(false); 
            }
        }

        private void xtpTreatmentStageQ_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // An empty list means no row is selected; the stage view is cleared instead of
            // indexing.
            if (questions.Count > 0)
            {
                // Tab 0 uses the in-memory question from the row. The other tabs are loaded again
                // by ID, but only when a token exists; without one, the local entry is used.
                if (!string.IsNullOrEmpty(config.AccessToken) && xtpTreatmentStageQ.SelectedTabPageIndex != 0)
                {
                    currentQuestion = OnlineLazyLoadHelper.GetQuestionById(questions[xtpTreatmentStageQ.SelectedTabPageIndex].ID);
                }
                else
                {
                    currentQuestion = questions[xtpTreatmentStageQ.SelectedTabPageIndex];
                }
                // CreateNonemptyQuestion and LoadImageThumbnail run before SetQuestionInfo, so the
                // view gets the question after both calls.
                this.questionAdapter.CreateNonemptyQuestion(currentQuestion);
                this.LoadImageThumbnail(currentQuestion);
                questionControl.SetQuestionInfo(currentQuestion, xtpTreatmentStageQ.SelectedTabPageIndex); 
            }
            else
            {
                questionControl.ClearQuestionInfo();
            }
        }

        /// <summary>
        /// Adds one tab per question, in list order. The caption is the phase description followed
        /// directly by the visit date in yyyy/MM/dd form, with no separator.
        /// </summary>
        private void SetQuestionsPage(OnlineQuestion question)
        {
            XtraTabPage page = new XtraTabPage
            {
                Text = PhaseExtend.GetPhaseDescription(question.Phase) + question.VisitTime.ToString("yyyy/MM/dd"),
                Tag = 0
            };
            xtpTreatmentStageQ.TabPages.Add(page);
        }

        #endregion
    }
}

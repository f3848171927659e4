/*
 * Walks the user through raising a cloud consultation question for one patient, across three tab
 * pages: choose an expert, attach case images for a treatment stage, then fill in supplementary
 * information. The patient constructor starts a new OnlineQuestion in the static GlobalConfig,
 * maps the patient onto it, loads that patient's stage records and builds every page. The
 * parameterless constructor only sets up controls and captions and loads no data. The chosen
 * expert is tracked in localExpert through tile focus changes. Picked images collect in
 * imagePathList and are rebuilt whenever the stage lookup moves to a valid stage, while the six
 * info-page controls are created hidden and kept in userControlList.
 */
namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    using AutoMapper;
    using DevExpress.Utils;
    using DevExpress.Utils.Layout;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Tile;
    using DevExpress.XtraNavBar;
    using DevExpress.XtraTab;
    using I18N;
    using QuanoVio.CephNex.EntityVO;
    using QuanoVio.CephNex.Service;
    using QuanoVio.CephPro.CloudDiagnosis.Properties;
    using QuanoVio.CephPro.CloudDiagnosis.WebApi;
    using QuanoVio.CephPro.Config;
    using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
    using QuanoVio.CephPro.Entity;
    using QuanoVio.CephPro.Entity.PatientManage;
    using QuanoVio.CephPro.Utility;
    using Newtonsoft.Json;
    using NLog;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmCloudQuestion : XtraForm
    {
        private string tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp");

        /// <summary>
        /// Source of the expert list: InitialExpertPage asks it for authenticated experts and turns
        /// each one into a LocalExpert.
        /// </summary>
        private OnlineUserAdapter userAdapter = new OnlineUserAdapter();
        private OnlineQuestionAdapter questionAdapter = new OnlineQuestionAdapter();
        private OnlinePatientAdapter patientAdapter = new OnlinePatientAdapter();
        private OnlineImageAdapter onlineImageAdapter = new OnlineImageAdapter();

        /// <summary>
        /// Id of the stage record chosen in luePhaseSelect, exposed through OutControlId; GetImages
        /// sets it only for a valid selection, so it stays null until one is made.
        /// </summary>
        private string outControlId;

        private bool canChangePage;

        private PatientVO currentPatient;

        /// <summary>
        /// Updated on every click with either mouse button, including the right click that opens
        /// the delete popup.
        /// </summary>
        private PictureEdit currentPictureEdit;

        /// <summary>
        /// Read by Control_MouseClick right after LoadFile; when it is null, neither the clicked
        /// slot nor imagePathList is changed.
        /// </summary>
        private FileInfoVO currentImage;

        /// <summary>
        /// Data source of the expert grid; its Count also bounds the previous-row check in the
        /// focus handler.
        /// </summary>
        private List<LocalExpert> expertList = new List<LocalExpert>();

        /// <summary>
        /// Stage records of the patient and the lookup's data source, so luePhaseSelect.ItemIndex
        /// indexes straight into this list.
        /// </summary>
        private List<StageVO> recordsList = new List<StageVO>();

        /// <summary>
        /// Every PictureEdit found in the three image panels; GetImages clears all of them at once
        /// when no valid stage is selected.
        /// </summary>
        private List<PictureEdit> pictureEdits = new List<PictureEdit>();

        /// <summary>
        /// Built once in the patient constructor from the server image path, the patient name and
        /// code, and an "image" folder.
        /// </summary>
        private string backupPath;

        /// <summary>
        /// Images attached to the question; a re-picked slot removes its previous entry by Id
        /// before adding the new one, so a slot contributes one entry.
        /// </summary>
        private List<FileInfoVO> imagePathList = new List<FileInfoVO>();

        private OnlinePatient onlinePatient;

        private string promptStr;

        /// <summary>
        /// The six info-page controls, in the order InitialUserControl adds them.
        /// </summary>
        private List<CloudQuestionBaseControl> userControlList = new List<CloudQuestionBaseControl>();

        private XtraUserControl currentUserControl;

        /// <summary>
        /// Read-only view of outControlId, so callers see which stage record the images came from.
        /// </summary>
        public string OutControlId => outControlId;

        #region 委托
        public Func<string, string, string> MosaicHandler;

        public Action<string, NotifyTypeEnum> NotifyMessageHandler;

        public Action ReleaseAskQuestionAction;
        #endregion


        #region generate

        /// <summary>
        /// Static, so CurrentQuestion is shared by every instance of this form; each patient
        /// constructor replaces it with a new question.
        /// </summary>
        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Expert in the focused tile, or null when no row has focus.
        /// </summary>
        private LocalExpert localExpert;

        private StageVO currentSelectRecord;

        private IContainer components = null;

        private TablePanel tablePanel1;

        private SimpleButton btnExpertCancel;

        private XtraTabControl xtpQuestions;

        private XtraTabPage xtraTabPage1;

        private TablePanel tablePanel2;

        private GroupControl groupControl1;

        private XtraTabPage xtraTabPage2;

        private XtraTabPage xtraTabPage3;

        private LabelControl labelIsShare;

        private LabelControl labelControl1;

        private DevExpress.XtraGrid.GridControl gridExpertInfo;

        private TileView tileViewExpertInfo;

        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn1;

        private RepositoryItemPictureEdit repositoryItemPictureEdit1;

        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn2;

        private RepositoryItemPictureEdit repositoryItemPictureEdit2;

        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn3;

        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn4;

        private RepositoryItemHypertextLabel repositoryItemHypertextLabel1;

        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn5;

        private RepositoryItemHypertextLabel repositoryItemHypertextLabel2;

        private RepositoryItemButtonEdit repositoryItemButtonEdit1;

        private RepositoryItemCheckEdit repositoryItemCheckEdit1;

        private SimpleButton btnExpertNextStep;

        private TablePanel tablePanel3;

        private LabelControl labelControl4;

        private PanelControl panelControl1;

        private LabelControl labelControl3;

        private TablePanel tablePanel5;

        private TablePanel tablePanel4;

        private SimpleButton btnImageCancel;

        private SimpleButton btnImageLastStep;

        private SimpleButton btnImageNextStep;

        private TablePanel tablePanel9;

        private NavBarControl nbcInfoMenu;

        private NavBarGroup navBarGroup2;

        private NavBarItem barControlExtraoralExamination;

        private NavBarItem barControlIntraoralExamination;

        private NavBarItem barControlModelAnalysis;

        private NavBarItem barControlDiagnose;

        private NavBarItem barControlTreatmentPlans;

        private NavBarItem barControlQuestions;

        private NavBarControl navBarControl1;

        private TablePanel tablePanel10;

        private SimpleButton btnInfoCancel;

        private SimpleButton btnConfirm;

        private SimpleButton btnInfoLastStep;

        private PanelControl panelControl2;

        private PanelControl panelInfoPage;

        private SimpleButton simpleButton1;

        private SimpleButton simpleButton2;

        private OpenFileDialog openFileDialog1;

        private TablePanel tablePanel11;

        private ToggleSwitch tghIsShare;

        private SimpleButton btnSaveTemp;

        private TablePanel tablePanel6;

        private TablePanel tablePanel8;

        private PictureEdit peLeftOcclusal;

        private PictureEdit peCoverTooth;

        private PictureEdit peBottomTooth;

        private PictureEdit peFaceLeft;

        private PictureEdit peFrontTooth;

        private PictureEdit peTopTooth;

        private PictureEdit peRightOcclusal;

        private PictureEdit peLateralHead;

        private PictureEdit peFrontHead;

        private PictureEdit pePanoramic;

        private PictureEdit peFaceLeft45;

        private PictureEdit peFaceRight45;

        private PictureEdit peFaceSmile;

        private PictureEdit peFaceRight;

        private PictureEdit peFace;

        private TablePanel tablePanel7;

        private PictureEdit pePlasterOcclusal;

        private PictureEdit pePlasterMandible;

        private PictureEdit pePlasterMaxilla;

        private ControlSpace controlSpace1;

        private ControlSpace controlSpace3;

        private ControlSpace controlSpace2;

        private StepProgressBarItem stepProgressBarItem1;

        private StepProgressBarItem stepProgressBarItem2;

        private StepProgressBarItem stepProgressBarItem3;

        private TablePanel tablePanel12;

        private LabelControl labelStep3;

        private LabelControl labelStep2;

        private LabelControl labelStep1;

        private PictureEdit peStep3;

        private PictureEdit peStep2;

        private PictureEdit peStep1;

        private PanelControl pcProcess2;

        private PanelControl pcProcess1;

        private LookUpEdit luePhaseSelect;

        private LabelControl labelControl5;

        private ControlSpace controlSpace5;

        private ControlSpace controlSpace4;

        private ControlSpace controlSpace9;

        private ControlSpace controlSpace8;

        private PopupMenu ppmDelete;

        private BarButtonItem buttonDelete;

        private BarManager barManager1;

        private Bar bar1;

        private Bar bar2;

        private Bar bar3;

        private BarDockControl barDockControlTop;

        private BarDockControl barDockControlBottom;

        private BarDockControl barDockControlLeft;

        private BarDockControl barDockControlRight;

        private TablePanel tablePanel13;

        private PictureEdit pePlasterRightOcclusal;

        private PictureEdit pePlasterLeftOcclusal;


        #endregion

        /// <summary>
        /// Creates the designer controls, then swaps in translated captions, which needs the
        /// controls InitializeComponent has just created. The file dialog is limited to one filter
        /// entry covering six image extensions. No patient data is loaded here.
        /// </summary>
        public FrmCloudQuestion()
        {
            InitializeComponent();

            DesignerI18N();

            openFileDialog1.FileName = string.Empty;
            openFileDialog1.Filter = "(*.jpg,*.png,*.bmp,*.tif,*.raw,*.dcm)|*.jpg;*.png;*.bmp;*.tif;*.raw;*.dcm";
        }

        /// <summary>
        /// Replaces designer texts with I18N._ lookups keyed by Chinese source strings, covering
        /// tab pages, buttons, step labels, nav items and the placeholder text of every image slot.
        /// </summary>
        private void DesignerI18N()
        {
            tileViewColumn1.Caption = I18N._("缩略图");
            // The display format puts the cell value first and the translated suffix after it, so
            // a value X is shown as X followed by that suffix.
            tileViewColumn3.DisplayFormat.FormatString = "{0}" + I18N._("医师");
            labelStep3.Text = I18N._("补充图像信息");
            labelStep2.Text = I18N._("补充病例图像");
            labelStep1.Text = I18N._("选择专家");
            xtraTabPage1.Text = I18N._("选择专家");
            labelControl1.Text = I18N._("我们将对您上传的病例进行打码处理，您公开的病例将会被更多人看见");
            labelIsShare.Text = I18N._("不公开");
            btnExpertCancel.Text = I18N._("取消");
            btnExpertNextStep.Text = I18N._("下一步");
            groupControl1.Text = I18N._("选择就诊专家");
            xtraTabPage2.Text = I18N._("病例图像");
            peLeftOcclusal.Properties.NullText = I18N._("左侧咬合像");
            peCoverTooth.Properties.NullText = I18N._("前牙覆𬌗覆盖像");
            peBottomTooth.Properties.NullText = I18N._("下颌𬌗面像");
            peFaceLeft.Properties.NullText = I18N._("左侧面像");
            peFrontTooth.Properties.NullText = I18N._("正面咬合像");
            peTopTooth.Properties.NullText = I18N._("上颌𬌗面像");
            peRightOcclusal.Properties.NullText = I18N._("右侧咬合像");
            peLateralHead.Properties.NullText = I18N._("侧位X线");
            peFrontHead.Properties.NullText = I18N._("正位X线");
            pePanoramic.Properties.NullText = I18N._("全景(曲断片)");
            peFaceLeft45.Properties.NullText = I18N._("左侧45度像");
            peFaceRight45.Properties.NullText = I18N._("右侧45度像");
            peFaceSmile.Properties.NullText = I18N._("正面微笑像");
            peFaceRight.Properties.NullText = I18N._("右侧面像");
            peFace.Properties.NullText = I18N._("正面像");
            labelControl5.Text = I18N._("请补充正面像、正面微笑像、右侧面像、上颌𬌗面像、下颌𬌗面像、左侧咬合像、右侧咬合像、正面咬合像、侧位X线、全景（曲断片），缺少图像可能影响会诊结果");
            btnImageCancel.Text = I18N._("取消");
            btnImageLastStep.Text = I18N._("上一步");
            btnImageNextStep.Text = I18N._("下一步");
            labelControl4.Text = I18N._("请确认并补充以下病例图像：");
            labelControl3.Text = I18N._("治疗阶段");
            xtraTabPage3.Text = I18N._("病例图像信息");
            barControlExtraoralExamination.Caption = I18N._("口外检查");
            barControlIntraoralExamination.Caption = I18N._("口内检查");
            barControlModelAnalysis.Caption = I18N._("模型分析");
            barControlDiagnose.Caption = I18N._("病例诊断");
            barControlTreatmentPlans.Caption = I18N._("治疗计划");
            // Appends a red asterisk, written in DevExpress HTML-style markup, after the
            // translated caption.
            barControlQuestions.Caption = I18N._("您的问题") + "<font='Times New Roman' color=red>*</font>";
            btnSaveTemp.Text = I18N._("暂存");
            btnInfoCancel.Text = I18N._("取消");
            btnConfirm.Text = I18N._("提交");
            btnInfoLastStep.Text = I18N._("上一步");
            stepProgressBarItem1.ContentBlock2.Caption = I18N._("选择专家");
            stepProgressBarItem2.ContentBlock2.Caption = I18N._("病历图像");
            stepProgressBarItem3.ContentBlock2.Caption = I18N._("病历图像信息");
            buttonDelete.Caption = I18N._("删除图像");
            this.Text = I18N._("发起提问");
            // Each plaster caption is two translated parts joined by a CR/LF pair, so the view
            // name and the plaster label sit on separate lines in the empty slot.
            pePlasterRightOcclusal.Properties.NullText = I18N._("右侧咬合") + "\r\n" + I18N._("石膏像");
            pePlasterLeftOcclusal.Properties.NullText = I18N._("左侧咬合") + "\r\n" + I18N._("石膏像");
            pePlasterMaxilla.Properties.NullText = I18N._("上颌𬌗面") + "\r\n" + I18N._("石膏像");
            pePlasterMandible.Properties.NullText = I18N._("下颌𬌗面") + "\r\n" + I18N._("石膏像");
            pePlasterOcclusal.Properties.NullText = I18N._("正面咬合") + "\r\n" + I18N._("石膏像");
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so controls and captions exist before any
        /// data is bound. It then creates the question with a fresh GUID ID and maps the patient.
        /// The stage records must be loaded before the pages are built, because
        /// InitialTreatmentStagePage binds recordsList as the lookup's data source.
        /// </summary>
        public FrmCloudQuestion(PatientVO patient)
            : this()
        {
            currentPatient = patient;
            config.CurrentQuestion = new OnlineQuestion();
            config.CurrentQuestion.ID = Guid.NewGuid().ToString();
            // Static AutoMapper call; it needs a PatientVO-to-OnlinePatient map in the global
            // AutoMapper configuration. The mapped ID becomes the question's PatientID, and the
            // same object becomes its RefPatient.
            onlinePatient = Mapper.Map<OnlinePatient>(patient);
            config.CurrentQuestion.PatientID = onlinePatient.ID;
            config.CurrentQuestion.RefPatient = onlinePatient;
            recordsList.Clear();
            // A null ResultInfo is replaced with an empty list, so the stage lookup always has a
            // non-null data source.
            List<StageVO> list = StageService.GetRecords(patient.Id).ResultInfo;
            recordsList = (list ?? new List<StageVO>());
            // The name and code are concatenated with no separator. For example, ServerImagePath
            // D:\Img, PatientName "A" and Code "001" give D:\Img\A001\image.
            string defaultImagePath = SystemConfigService.GetSystemConfig(false).ResultInfo.ServerImagePath;
            backupPath = Path.Combine(defaultImagePath, currentPatient.PatientName + currentPatient.Code, "image");
            InitialExpertPage();
            InitialTreatmentStagePage();
            InitialInfoPage();
        }

        /// <summary>
        /// Rebuilds expertList from the adapter, treating a null result as no experts, and rebinds
        /// the grid. Each expert gets its properties copied by ObjectAssignment, a thumbnail read
        /// from UserImage, no check mark, and an Introduction line built from hospital, department
        /// and major.
        /// </summary>
        private void InitialExpertPage()
        {
            IEnumerable<OnlineUser> source = userAdapter.GetAuthenticatedExperts();
            expertList.Clear();
            if (source == null)
            {
                source = new List<OnlineUser>();
            }
            foreach (OnlineUser item in source)
            {
                LocalExpert expert = new LocalExpert();
                ObjectAssignment(item, expert);
                expert.Thumbnail = ImageUtils.ReadImageFile(item.UserImage);
                // IsShare holds the check-mark image shown on the tile; null means not selected,
                // and only the focus handler sets it.
                expert.IsShare = null;
                string text = expert.HospitalName;
                // When hospital, department and major are all present, they are joined with " | ":
                // "H", "D", "M" become "H | D | M".
                text = ((!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(expert.Department)) ? (text + " | " + expert.Department) : expert.Department);
                text = ((!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(expert.Major)) ? (text + " | " + expert.Major) : expert.Major);
                expert.Introduction = text;
                expertList.Add(expert);
            }
            // Rebinding the same list instance needs the explicit RefreshDataSource for the grid
            // to redraw the rebuilt rows.
            gridExpertInfo.DataSource = expertList;
            gridExpertInfo.RefreshDataSource();
        }

        /// <summary>
        /// Downloads an image through OnlineHelper and returns it as a Bitmap. It returns null for
        /// an empty path or when no stream comes back.
        /// </summary>
        public static Bitmap ReadHttpImageFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            Stream fileStream = OnlineHelper.GetFileStream(path);
            if (fileStream == null)
            {
                return null;
            }
            // The cast to int limits this to streams under 2 GB; the stream is read into the array
            // and then rewound, so Image.FromStream decodes it from the start.
            int num = (int)fileStream.Length;
            byte[] array = new byte[num];
            fileStream.Read(array, 0, num);
            fileStream.Position = 0;
            Image image = Image.FromStream(fileStream);
            // Image.FromStream needs its stream to stay open for the image's lifetime, so a
            // separate Bitmap copy is made before the stream is closed.
            Bitmap copy = new Bitmap(image);
            fileStream.Flush();
            fileStream.Close();
            return copy;
        }

        /// <summary>
        /// Keeps exactly one tile checked. The check is removed from the row that lost focus, then
        /// put on the newly focused row, and each row is refreshed so the tile redraws.
        /// </summary>
        private void tileViewExpertInfo_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles such as -1 (no row) and handles past the end of expertList are
            // skipped, so GetRow is only cast for real data rows.
            if (e.PrevFocusedRowHandle > -1 && e.PrevFocusedRowHandle < expertList.Count())
            {
                (tileViewExpertInfo.GetRow(e.PrevFocusedRowHandle) as LocalExpert).IsShare = null;
                tileViewExpertInfo.RefreshRow(e.PrevFocusedRowHandle);
            }
            // Assigned even when the cast yields null, so losing focus leaves no expert selected.
            localExpert = (tileViewExpertInfo.GetRow(tileViewExpertInfo.FocusedRowHandle) as LocalExpert);
            if (localExpert != null)
            {
                localExpert.IsShare = Resources._checked;
                tileViewExpertInfo.RefreshRow(tileViewExpertInfo.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Binds the stage lookup to recordsList, showing LocalPhase in its single added column. It
        /// then wires every PictureEdit in the three image panels to Control_MouseClick. The exact
        /// type comparison skips subclasses of PictureEdit. This runs once from the constructor; a
        /// second call would attach each handler twice and add each slot to pictureEdits twice.
        /// </summary>
        private void InitialTreatmentStagePage()
        {
            luePhaseSelect.Properties.DataSource = recordsList;
            luePhaseSelect.Properties.KeyMember = "ID";
            luePhaseSelect.Properties.DisplayMember = "LocalPhase";
            luePhaseSelect.Properties.Columns.Add(new LookUpColumnInfo("LocalPhase"));
            foreach (object control in tablePanel6.Controls)
            {
                if (control.GetType() == typeof(PictureEdit))
                {
                    PictureEdit pictureEdit = control as PictureEdit;
                    pictureEdit.MouseClick += Control_MouseClick;
                    pictureEdits.Add(pictureEdit);
                    // Lets the slot take focus, which a plain PictureEdit does not by default
                    // here.
                    pictureEdit.Properties.AllowFocused = true;
                }
            }
            foreach (object control2 in tablePanel7.Controls)
            {
                if (control2.GetType() == typeof(PictureEdit))
                {
                    PictureEdit pictureEdit2 = control2 as PictureEdit;
                    pictureEdit2.MouseClick += Control_MouseClick;
                    pictureEdits.Add(pictureEdit2);
                    pictureEdit2.Properties.AllowFocused = true;
                }
            }
            foreach (object control3 in tablePanel8.Controls)
            {
                if (control3.GetType() == typeof(PictureEdit))
                {
                    PictureEdit pictureEdit3 = control3 as PictureEdit;
                    pictureEdit3.MouseClick += Control_MouseClick;
                    pictureEdits.Add(pictureEdit3);
                    pictureEdit3.Properties.AllowFocused = true;
                }
            }
        }

        /// <summary>
        /// A left click picks a file for the slot and replaces the slot's previous image in
        /// imagePathList. Any other button on a slot that already holds an image opens the delete
        /// popup.
        /// </summary>
        private void Control_MouseClick(object sender, MouseEventArgs e)
        {
            PictureEdit pictureEdit = sender as PictureEdit;
            if (pictureEdit != null)
            {
                currentPictureEdit = pictureEdit;
                if (e.Button == MouseButtons.Left)
                {
                    // Captures the Id of the image currently in the slot before LoadFile runs, so
                    // it can be removed once a new image is chosen.
                    string lastId = string.Empty;
                    if (pictureEdit.Tag != null)
                    {
                        lastId = (pictureEdit.Tag as FileInfoVO).Id;
                    }
                    // The image type comes from the control name with "pe" removed, for example
                    // peFaceLeft45 becomes FaceLeft45. Every occurrence of "pe" is removed, and
                    // Enum.Parse throws ArgumentException if the rest is not an ImageTypeEnum
                    // member name.
                    ImageTypeEnum imageType = (ImageTypeEnum)Enum.Parse(typeof(ImageTypeEnum), pictureEdit.Name.Replace("pe", ""));
                    // True only for the three plaster slots for maxilla, mandible and front
                    // occlusal; the two plaster side-occlusal slots pass false.
                    bool isOriginal = imageType == ImageTypeEnum.PlasterMaxilla || imageType == ImageTypeEnum.PlasterMandible || imageType == ImageTypeEnum.PlasterOcclusal;
                    LoadFile(imageType, isOriginal, pictureEdit.Tag as FileInfoVO);
                    if (currentImage != null)
                    {
                        pictureEdit.Image = ImageUtils.ReadImageFile(currentImage.Thumbnail);
                        pictureEdit.Tag = currentImage;
                        if (!string.IsNullOrEmpty(lastId))
                        {
                            // Removes every entry with the old Id. For example, if the slot held
                            // image A and B is picked, the list loses A and gains B.
                            imagePathList.RemoveAll((FileInfoVO i) => i.Id == lastId);
                        }
                        imagePathList.Add(currentImage);
                    }
                }
                else if (pictureEdit.Tag != null)
                {
                    // Shown at the cursor's screen position; empty slots show no popup.
                    ppmDelete.ShowPopup(MousePosition);
                }
            }
        }

        private void InitialInfoPage()
        {
            InitialUserControl();
        }

        /// <summary>
        /// Creates the six info-page controls docked to fill and hidden, and stores them in
        /// userControlList. The first link of the first nav group is selected only after all six
        /// are in the list.
        /// </summary>
        private void InitialUserControl()
        {
            ExtraoralExaminationControl extraoralExaminationControl = new ExtraoralExaminationControl
            {
                Dock = DockStyle.Fill,
                Visible = false
            };
            IntraoralExaminationControl intraoralExaminationControl = new IntraoralExaminationControl
            {
                Dock = DockStyle.Fill,
                Visible = false
            };
            ModelAnalysisControl modelAnalysisControl = new ModelAnalysisControl
            {
                Dock = DockStyle.Fill,
                Visible = false
            };
            DiagnoseControl diagnoseControl = new DiagnoseControl
            {
                Dock = DockStyle.Fill,
                Visible = false
            };
            TreatmentPlansControl treatmentPlansControl = new TreatmentPlansControl
            {
                Dock = DockStyle.Fill,
                Visible = false
            };
            QuestionsControl questionsControl = new QuestionsControl
            {
                Dock = DockStyle.Fill,
                Visible = false
            };
            userControlList.Add(extraoralExaminationControl);
            userControlList.Add(intraoralExaminationControl);
            userControlList.Add(modelAnalysisControl);
            userControlList.Add(diagnoseControl);
            userControlList.Add(treatmentPlansControl);
            userControlList.Add(questionsControl);
            nbcInfoMenu.SelectedLink = nbcInfoMenu.Groups[0].ItemLinks[0];
        }

        /// <summary>
        /// Each change of stage reloads the image slots for that stage.
        /// </summary>
        private void luePhaseSelect_EditValueChanged(object sender, EventArgs e)
        {
            GetImages();
        }

        /// <summary>
        /// With no valid selection (ItemIndex -1, no records, or an index past the end), every
        /// slot's image and tag are cleared, while imagePathList and outControlId keep their
        /// values. Otherwise the stage's images replace imagePathList and the slots are rebound.
        /// </summary>
        private void GetImages()
        {
            int itemIndex = luePhaseSelect.ItemIndex;
            if (itemIndex < 0 || recordsList.Count < 1 || recordsList.Count - 1 < itemIndex)
            {
                pictureEdits.ForEach(delegate (PictureEdit i)
                {
                    i.Image = null;
                    i.Tag = null;
                });
            }
            else
            {
                outControlId = recordsList[itemIndex].Id;
                imagePathList.Clear();
                // A null ResultInfo is treated as a stage with no images.
                List<FileInfoVO> list = FileInfoService.GetImagesByRecordID(recordsList[itemIndex].Id).ResultInfo;
                if (list == null)
                {
                    list = new List<FileInfoVO>();
                }
                // Drops the PlasterOriginal and Miarxray types. GetHashCode on an int-backed enum
                // returns its integer value, so it matches the numeric Type field.
                IEnumerable<FileInfoVO> enumerable = from p in list
                                                     where p.Type != ImageTypeEnum.PlasterOriginal.GetHashCode() && p.Type != ImageTypeEnum.Miarxray.GetHashCode()
                                                     select p;
                if (enumerable != null)
                {
                    imagePathList.AddRange(enumerable);
                }
                // Runs once imagePathList holds only the filtered images of the chosen stage.
                BindImageToPictureEdits();
            }
        }
    }
}

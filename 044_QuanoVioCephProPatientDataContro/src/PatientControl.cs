/*
 * A DevExpress user control for patient and record data. It holds the patient list, record list,
 * paging and file state for the current patient, and raises public delegate fields when another
 * window should open or refresh. The constructor builds the designer controls, loads dictionary
 * types and subscribes to the "networkStatus" message, which reports offline summary usage and
 * rebinds the main grid. Load subscribes to sync messages that run refresh methods off the UI
 * thread and starts the timer. The refresh methods find the matching UcMainFileImageEditor tiles
 * in flpMainContainer, update their CephProImage state, and redraw through Invoke or BeginInvoke.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.Interface.DataType.Database;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl
{
    using QuanoVio.CephPro.PatientDataControl.UI;
    using QuanoVio.CephPro.UserCenter;
    using QuanoVio.CephPro.UtilityTool.SignalR;

    public partial class PatientControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region 属性
        /// <summary>
        /// Each read calls httpHelper.GetToken(); this control stores no copy of the token.
        /// </summary>
        private string token
        {
            get { return httpHelper.GetToken(); }
        }

        /// <summary>
        /// RefreshFilesListTimer compares this value's FileId with each synced file id. On a match
        /// it loads that patient, stage and file and opens the image.
        /// </summary>
        public QuanoVio.CephNex.EntityVO.UserDefine.UrlInputParaVO UrlInputParaVO
        {
            get { return urlInputParaVO; }
            set { urlInputParaVO = value; }
        }
        #endregion
        #region 变量

        /// <summary>
        /// 病例图片列表
        /// </summary>
        private readonly List<ImageClass> avatarTiles = new List<ImageClass>();
        private Bitmap imageAvatar;

        /// <summary>
        /// pageSize starts at this value and NowPage starts at 1.
        /// </summary>
        private const int ShowPatientCount = 30;

        /// <summary>
        /// 病例列表
        /// </summary>
        private List<QuanoVio.CephNex.EntityVO.StageVO> recordList = new List<QuanoVio.CephNex.EntityVO.StageVO>();

        /// <summary>
        /// 自定义病历的列表
        /// </summary>
        private readonly List<ControlCustomRecord> customList = new List<ControlCustomRecord>();

        /// <summary>
        /// Kept separate from localFileInfos, which has its own summary comment; both hold
        /// FileInfoVO items.
        /// </summary>
        private readonly List<QuanoVio.CephNex.EntityVO.FileInfoVO> imagePathList = new List<QuanoVio.CephNex.EntityVO.FileInfoVO>();

        /// <summary>
        /// 当前病例的导入文件列表
        /// </summary>
        private List<QuanoVio.CephNex.EntityVO.FileInfoVO> localFileInfos = new List<QuanoVio.CephNex.EntityVO.FileInfoVO>();

        private List<QuanoVio.CephNex.EntityVO.QRImage> qrImgList = new List<QuanoVio.CephNex.EntityVO.QRImage>();


        private int lastRecordIndex;
        /// <summary>
        /// Starts at -1, which is below every valid list index.
        /// </summary>
        private int currentRecordIndex = -1;
        /// <summary>
        /// Set once by the field initializer when the control is created, before the constructor
        /// body runs.
        /// </summary>
        private DateTime currentDateTime = DateTime.Now;
        private bool mainChangedLock;
        private bool deleteLock;
        private bool changedLock;
        private bool CreatePatientButtonLock;
        private bool ImportDataButtonLock;
        private bool ImportRecordLock;
        /// <summary>
        /// These ids start as string.Empty, not null, so reading them before assignment gives an
        /// empty string.
        /// </summary>
        private string deletePatientId = string.Empty;
        private string treatmentFormId = string.Empty;

        public bool refreshCloudSpaceFre;

        /// <summary>
        /// 打开图片窗口的委托
        /// </summary>
        public Action<QuanoVio.CephNex.EntityVO.PatientVO, List<QuanoVio.CephNex.EntityVO.FileInfoVO>> OpenImageAction;

        /// <summary>
        /// Takes only a patient. OpenImageAction also takes a file list.
        /// </summary>
        public Action<QuanoVio.CephNex.EntityVO.PatientVO> OpenReportAction;

        /// <summary>
        /// 重叠比对窗口的委托
        /// </summary>
        public Action<string> OverlappingAction;

        /// <summary>
        /// 刷新病历的列表
        /// </summary>
        public Action<string> RefreshReportRecordAction;

        /// <summary>
        /// 清空病历
        /// </summary>
        public Action<string> ClearReportAction;

        /// <summary>
        /// 刷新病历的病人
        /// </summary>
        public Action<string> RefreshReportPatientAction;

        public Action<string, NotifyTypeEnum> NotifyMessageAction;

        public Action BatchImportPatientAction;

        /// <summary>
        /// Public hook for getting measurement images. Nothing in this code invokes it.
        /// </summary>
        public GetMeasurementImageDelegate GetMeasurementImageEvenHandler;

        /// <summary>
        /// Created in the constructor with btnQRCode as its OwnerControl, so each control instance
        /// owns one QR code form.
        /// </summary>
        private FrmQRCode frmQRCode;

        /// <summary>
        /// 错误显示或成功显示的回调时间
        /// </summary>
        public Action<string, string, Image, object> ShowAlertMessage;

        /// <summary>
        /// After the constructor this is never null, because a null ResultInfo from GetDicTypes is
        /// replaced by an empty list.
        /// </summary>
        private List<QuanoVio.CephNex.EntityVO.DictTypeVO> dicTypesList;

        /// <summary>
        /// Filled by the field initializer from the static GetInstrance(), before
        /// InitializeComponent runs.
        /// </summary>
        public SignalRHelper signalRHelper = SignalRHelper.GetInstrance();

        private int NowPage = 1;
        private int pageSize = ShowPatientCount;

        /// <summary>
        /// Set to true in the constructor just before Initialize() is called.
        /// </summary>
        bool isInitial;

        bool isCreatePatient;
        /// <summary>
        /// 存储病人列表数据
        /// </summary>
        private List<QuanoVio.CephNex.EntityVO.PatientVO> cachePatientList = new List<QuanoVio.CephNex.EntityVO.PatientVO>();

        /// <summary>
        /// Starts false, like the other lock flags above.
        /// </summary>
        bool queryDataLock = false;

        /// <summary>
        /// 病人列表排序
        /// </summary>
        int isPatientGridSort = 1;

        List<string> cephProIdList;
        List<string> callBackDatas = new List<string>();

        /// <summary>
        /// 本地资料库使用的bucket名
        /// </summary>
        private readonly string bucketName = config.FileLibraryConfig.LibraryBucket;

        SimpleButton simpleButton;

        /// <summary>
        /// Taken from DataSync.GetInstance() at construction. The CloudFileTransfer below is a new
        /// object for each control.
        /// </summary>
        private DataSync dataSync = DataSync.GetInstance();

        private readonly CloudFileTransfer cloudFileTransfer = new CloudFileTransfer();

        private System.Timers.Timer aiTimer;

        private QuanoVio.CephNex.EntityVO.UserDefine.UrlInputParaVO urlInputParaVO;

        /// <summary>
        /// Public function hook that takes three strings and two ints and returns MeasurementData.
        /// It is only declared here.
        /// </summary>
        public Func<string, string, string, int, int, MeasurementData> GetMeasurementItemData;

        private bool selectFirstRaw;

        /// <summary>
        /// A non-generic Queue, so items come out as object and must be cast by whoever dequeues
        /// them.
        /// </summary>
        private Queue aiResultQueue = new Queue();

        private List<string> signalRHandleImages = new List<string>();

        private bool isHandleQueue;

        /// <summary>
        /// A public, mutable list that code outside the control can change directly.
        /// </summary>
        public List<string> UploadPatientIds = new List<string>();
        #endregion
        #region 控件
        /// <summary>
        /// Designer container for components such as the bar manager and image collections.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton buttonCreatePatient;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridMain;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBirthday;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colMainID;
        private DevExpress.XtraGrid.Columns.GridColumn colMainName;
        private DevExpress.XtraGrid.Columns.GridColumn colMainCurrentTime;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutView3;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colId;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn2;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colName;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumn3;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colBirthday;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard3;
        /// <summary>
        /// Column 11 of this panel is hidden in PatientControl_Load.
        /// </summary>
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserImport;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnDelete;
        private DevExpress.XtraBars.PopupMenu ppmMainForm;
        private DevExpress.XtraBars.BarButtonItem barbuttonDeleteAvatar;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.SimpleButton btnAddTreatmentStage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.Utils.Layout.TablePanel tablePanel8;
        private DevExpress.XtraEditors.LabelControl labelStatistics;
        private DevExpress.XtraEditors.CheckEdit ceFilterOrderUsers;
        private DevExpress.XtraBars.BarButtonItem barBtnOverlap;
        private DevExpress.XtraBars.PopupMenu ppmRecord;
        private DevExpress.XtraBars.BarButtonItem barBtnExportRecord;
        private DevExpress.XtraBars.BarButtonItem barBtnExportAllRecord;
        private DevExpress.XtraBars.BarButtonItem barBtnMove;
        private DevExpress.Utils.VisualEffects.AdornerUIManager adornerUIManager1;
        private DevExpress.Utils.VisualEffects.Badge badgeGridMain;
        /// <summary>
        /// Panel for the patient list area.
        /// </summary>
        private DevExpress.Utils.Layout.TablePanel tpPatients;
        private DevExpress.XtraEditors.SimpleButton btnClearOptions;
        private DevExpress.XtraEditors.ComboBoxEdit cbeTimeSpan;
        private DevExpress.XtraEditors.TextEdit teUpperLimit;
        private DevExpress.XtraEditors.TextEdit teLowerLimit;
        private DevExpress.XtraEditors.DateEdit deEndTime;
        private DevExpress.XtraEditors.DateEdit deStartTime;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.Utils.VisualEffects.Badge badgeRecords;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;
        private DevExpress.XtraBars.PopupMenu ppmImportData;
        private DevExpress.XtraBars.BarButtonItem barBtnQRCode;
        private DevExpress.XtraBars.BarButtonItem barBtnBatchImportPatients;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.CheckButton checkBtnLocal;
        private DevExpress.XtraEditors.CheckButton checkBtnCloud;
        private DevExpress.XtraBars.BarButtonItem barBtnUpload;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colState;
        private DevExpress.Utils.SvgImageCollection stateImageCollection;
        private DevExpress.XtraEditors.SimpleButton btnLoadDatafromXmls;
        private DevExpress.XtraEditors.SimpleButton btnSmartLoadData;
        private DevExpress.XtraBars.BarButtonItem barBtnDownload;
        private DevExpress.XtraBars.BarButtonItem barBtnDeleteCloud;
        private DevExpress.XtraBars.PopupMenu ppmMainCloud;
        private DevExpress.Utils.Layout.TablePanel tablePanelSpace;
        private DevExpress.XtraEditors.PictureEdit peSpace;
        private DevExpress.XtraEditors.LabelControl labelSpace;
        private DevExpress.XtraEditors.ProgressBarControl progressBarSpace;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FlowLayoutPanel tpPhaseRecords;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Its RowType is set to PatientVO in the constructor, so bound columns resolve against
        /// PatientVO properties.
        /// </summary>
        private DevExpress.Data.VirtualServerModeSource virtualServerModeSource1;
        /// <summary>
        /// The constructor hooks TextChanged on this editor's inner TextBox, when that first child
        /// is a TextBox.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit chkCombTags;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.PopupContainerEdit beSearch;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.PanelControl panelControl13;
        private System.Windows.Forms.TableLayoutPanel tabHeightQuery;
        private DevExpress.XtraEditors.PanelControl panelControl18;
        private DevExpress.XtraEditors.PanelControl panelControl17;
        private DevExpress.XtraEditors.PanelControl panelControl16;
        private DevExpress.XtraEditors.PanelControl panelControl15;
        private DevExpress.XtraEditors.PanelControl panelControl14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.PanelControl panelControl24;
        private DevExpress.XtraEditors.PanelControl panelControl23;
        private DevExpress.XtraEditors.PanelControl panelControl19;
        private DevExpress.XtraEditors.PanelControl panelControl22;
        private DevExpress.XtraEditors.PanelControl panelControl21;
        private DevExpress.XtraEditors.PanelControl panelControl20;
        private DevExpress.XtraEditors.PanelControl panelControl25;
        private DevExpress.XtraEditors.SimpleButton btnSearchData;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryStateImageComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.Layout.TablePanel tablePanelPatientNum;
        private DevExpress.XtraEditors.LabelControl labelpcount;
        private DevExpress.XtraEditors.PictureEdit pePatsNum;
        private DevExpress.XtraEditors.LabelControl labelpcont;
        /// <summary>
        /// The constructor removes this button's border, overriding the designer setting.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnRefreshData;
        /// <summary>
        /// In English, columns 2 and 7 of this panel switch to Absolute sizing in
        /// PatientControl_Load.
        /// </summary>
        private DevExpress.Utils.Layout.TablePanel btnFileType;
        private System.Windows.Forms.FlowLayoutPanel flpPtLabel;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.Utils.Layout.TablePanel comOrgan;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnOrthodonticInfo;
        /// <summary>
        /// Set as OwnerControl of frmQRCode in the constructor.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnQRCode;
        private DevExpress.Utils.Layout.TablePanel tablePanel12;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelAttendingPhysician;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btnImportRecord;
        private DevExpress.XtraEditors.LabelControl labelSummary;
        private DevExpress.XtraEditors.LabelControl labelOpenReport;
        private DevExpress.XtraEditors.LabelControl labelOverlapping;
        private DevExpress.XtraEditors.PictureEdit peSummary;
        private DevExpress.XtraEditors.PictureEdit peOpenReport;
        private DevExpress.XtraEditors.PictureEdit peOverlapping;
        private DevExpress.XtraEditors.LabelControl labelTeethAge;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelAge;
        private DevExpress.XtraEditors.LabelControl labelName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelCheckTime;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelUID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        /// <summary>
        /// Holds the file tiles. RefreshFilesList and RefreshFilesListTimer search its
        /// UcMainFileImageEditor children by image id.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpMainContainer;
        private DevExpress.XtraGrid.GridControl gridAvatar;
        private DevExpress.XtraGrid.Views.Tile.TileView tileViewAvatar;
        private DevExpress.XtraGrid.Columns.TileViewColumn tvcImage;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        /// <summary>
        /// Hidden when the control loads.
        /// </summary>
        private DevExpress.Utils.Layout.TablePanel tpAiShow;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        private DevExpress.XtraTab.XtraTabControl tabControlStage;
        private DevExpress.XtraTab.XtraTabPage tabStage;
        private DevExpress.XtraTab.XtraTabPage tabImageType;
        private System.Windows.Forms.FlowLayoutPanel flpImageType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbOrgan;
        #endregion
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public PatientControl()
        {
            // Must run first, because every later line uses controls it creates: btnRefreshData,
            // btnQRCode, virtualServerModeSource1 and chkCombTags.
            InitializeComponent();
            // Runs after InitializeComponent so the designer controls already exist when their
            // text is localized.
            DesignerI18N();
            this.btnRefreshData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            isInitial = true;
            Initialize();
            // Sends ossFileTransfer's surplus updates to userCenter.UpdateSurplus.
            ossFileTransfer.UpdateSurplusHanlder = userCenter.UpdateSurplus;

            frmQRCode = new FrmQRCode { OwnerControl = btnQRCode };
            // Gives the virtual server-mode source its row type before any data is requested
            // through it.
            virtualServerModeSource1.RowType = typeof(QuanoVio.CephNex.EntityVO.PatientVO);

            //配置信息数据初始化
            dicTypesList = QuanoVio.CephNex.Service.DictTypeService.GetDicTypes().ResultInfo ?? new List<QuanoVio.CephNex.EntityVO.DictTypeVO>();
            // The message payload is ignored and only members are handled. If offline
            // GenerateSummary usage is above zero, it is reported with UpdateSurplus(3, count) and
            // reset to 0 only when that returns true. For example, a count of 2 becomes 0 after a
            // true result and stays 2 after a false one, to be reported on the next notification.
            // Any exception is logged and swallowed, so the handler never throws back into the
            // messenger.
            MessageCenter.Messenger.Register(this, "networkStatus", message =>
            {
                try
                {
                    if (userCenter.IsMember)
                    {
                        // Locking the shared dictionary makes the read, report and reset one step
                        // against any other code that locks the same object.
                        lock (UserCenterHelper.JurisdictionUsageNotNetWork)
                        {
                            if (UserCenterHelper.JurisdictionUsageNotNetWork[JurisdictionEnum.GenerateSummary] > 0)
                            {
                                if (UserCenterHelper.Instance.UpdateSurplus(3,
                                     (float)UserCenterHelper.JurisdictionUsageNotNetWork[JurisdictionEnum.GenerateSummary]))
                                {
                                    UserCenterHelper.JurisdictionUsageNotNetWork[JurisdictionEnum.GenerateSummary] = 0;
                                }
                            }
                        }
                        // Runs for every member notification, even when there was nothing to
                        // report, and stays inside the try so its errors are logged too.
                        BindGridMain();
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "更新病例总结的剩余次数出错");
                }
            });

            // Reaches the editor's first child control. The as-cast gives null if that child is
            // not a TextBox, and the check below then skips the hook.
            TextBox repositoryTextEdit = ((System.Windows.Forms.Control)this.chkCombTags).Controls[0] as TextBox;
            if (repositoryTextEdit != null)
            {
                repositoryTextEdit.TextChanged += TextBox_TextChanged;
            }

            // The Elapsed handler is attached here, but timer.Start() is only called in
            // PatientControl_Load.
            timer.Elapsed += delegate { HandleRefreshPatientListTimer(); };
        }
        #endregion
        #region 加载视图
        private void PatientControl_Load(object sender, EventArgs e)
        {
            // In English, two layout columns switch to Absolute sizing and three buttons swap to
            // English images.
            if (config.SystemConfig.CultureLanguage == CultureLanguageEnum.ENG)
            {
                this.btnFileType.Columns[2].Style = TablePanelEntityStyle.Absolute;
                this.btnFileType.Columns[7].Style = TablePanelEntityStyle.Absolute;
                buttonCreatePatient.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.CreatePatientNormalEn;
                btnLoadDatafromXmls.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.ImportDataNormalEn;
                btnImportRecord.ImageOptions.Image = QuanoVio.CephPro.PatientDataControl.Properties.Resources.ImportRecordNormalEn;
            }
            // The popup width follows the editor's width at load time, and its height is fixed at
            // 260.
            this.chkCombTags.Properties.PopupFormSize = new Size(this.chkCombTags.Width, 260);
            SetAuthorityManagement();
            // The payload is cast with as, so a payload that is not a List<string> reaches
            // RefreshPatientListState as null. Task.Run keeps the sender from waiting on the
            // refresh.
            MessageCenter.Messenger.Register(this, "syncPatientUpdate", message =>
            {
                Task.Run(() =>
                {
                    var uploadPatientList = message as List<string>;
                    RefreshPatientListState(uploadPatientList, false);
                });
            });
            // Runs CancelSyncLoadState on a pool task, so the message sender does not wait.
            MessageCenter.Messenger.Register(this, "cancelSyncLoadState", message =>
            {
                Task.Run(() =>
                {
                    CancelSyncLoadState();
                });
            });
            //云端刷新需求取消，不再刷新
            MessageCenter.Messenger.Register(this, "refreshPatientList", message =>
            {
            });
            // RefreshFilesList queues its own pool work, so this handler returns at once.
            MessageCenter.Messenger.Register(this, "syncingFileInfos", message =>
            {
                RefreshFilesList();
            });
            // The payload is the id of one synced file. A non-string payload becomes null and
            // matches no tile id.
            MessageCenter.Messenger.Register(this, "syncFileInfo", message =>
            {
                var fileId = message as string;
                RefreshFilesListTimer(fileId);
            });
            // Queued to the thread pool because RefreshFileTypeInfo makes a service call before it
            // touches the images.
            MessageCenter.Messenger.Register(this, "RefreshFileType", message =>
            {
                ThreadPool.QueueUserWorkItem((p) =>
                {
                    var fileStr = message as string;
                    RefreshFileTypeInfo(fileStr);
                });
            });


            // Ticks from here on run HandleRefreshPatientListTimer through the handler attached in
            // the constructor.
            timer.Start();
            RefreshSpace();
            // The AI panel and column 11 of tablePanel2 are hidden on every load, whatever the
            // designer set.
            tpAiShow.Visible=false;
            tablePanel2.Columns[11].Visible = false;

        }

        /// <summary>
        /// Loads one image record by id and passes it to RefreshPatientImages with false. A failed
        /// call or a null result returns without any change or log entry.
        /// </summary>
        private void RefreshFileTypeInfo(string fileId)
        {
            var result = FileInfoService.GetImageById(fileId);
            if (!result.Success)
            {
                return;
            }
            if (result.ResultInfo == null)
            {
                return;
            }
            var fileInfo = result.ResultInfo;
            RefreshPatientImages(fileInfo, false);
        }

        /// <summary>
        /// 刷新正在同步本地图片或者数据文件状态
        /// </summary>
        private void RefreshFilesList()
        {
            // This runs on a pool thread. The controls are copied on the UI thread first, and the
            // status redraw is marshalled back with Invoke.
            ThreadPool.QueueUserWorkItem((p) =>
            {
                // The tiles are copied on the UI thread, so the loop below does not walk the live
                // collection while the UI adds or removes controls. Invoke waits for the copy, so
                // controls is filled before the loop starts.
                Control[] controls = null;
                Invoke(new Action(() =>
                {
                    controls = new Control[flpMainContainer.Controls.Count];
                    flpMainContainer.Controls.CopyTo(controls, 0);
                }));
                foreach (Control control in controls)
                {
                    if (control is UcMainFileImageEditor fileImage)
                    {
                        if (fileImage.CephProImage != null)
                        {
                            // The global set of syncing ids can be null, so it is checked before
                            // Contains.
                            if (QuanoVio.CephNex.Common.Constant.GlobalVariable.SynchingFilesDatas != null && QuanoVio.CephNex.Common.Constant.GlobalVariable.SynchingFilesDatas.Contains(fileImage.CephProImage.Id))
                            {
                                // Only tiles that are not yet Syching are changed and redrawn, so
                                // repeated messages cause no extra redraws. This method only moves
                                // tiles into Syching; RefreshFilesListTimer moves them out.
                                if (fileImage.CephProImage.FileInfoStatus != (int)SynchSateEnum.Syching)
                                {
                                    fileImage.CephProImage.FileInfoStatus = (int)SynchSateEnum.Syching;
                                    Invoke(new Action(() =>
                                   {
                                       fileImage.RefreshFileStatus(fileImage.CephProImage.FileInfoStatus);
                                   }));

                                }

                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 监听单张图片同步
        /// </summary>
        /// <param name="fileId"></param>
        private void RefreshFilesListTimer(string fileId)
        {
            // Finds the tile whose CephProImage.Id equals fileId, reloads that record from the
            // service and redraws the tile. The first successful match ends the scan with return.
            ThreadPool.QueueUserWorkItem((p) =>
            {
                try
                {
                    foreach (Control control in flpMainContainer.Controls)
                    {
                        if (control is UcMainFileImageEditor fileImage)
                        {
                            if (fileImage.CephProImage != null)
                            {
                                if (fileImage.CephProImage.Id == fileId)
                                {
                                    // A fresh service lookup for each matching tile. A failed
                                    // lookup is logged below and the scan goes on to the next
                                    // tile.
                                    var result = FileInfoService.GetFileInfoWithStageById(fileId);
                                    var fileInfo = result.ResultInfo;
                                    if (result.Success)
                                    {
                                        fileInfo = result.ResultInfo;
                                        //为空，说明云端已经删除
                                        if (fileInfo == null)
                                        {
                                            // A null record means the file is gone from the cloud.
                                            // The tile is redrawn with its existing status and the
                                            // id is logged.
                                            Invoke(new Action(() =>
                                            {
                                                fileImage.RefreshFileStatus(fileImage.CephProImage.FileInfoStatus);
                                            }));
                                            logger.Info("回调未查询到本地文件数据信息，文件id为:" + fileId);
                                            return;

                                        }
                                        // Maps sync state to the display status. WaitingSync gives
                                        // 1, a state of 3 gives 0, and anything else gives 2.
                                        if (fileInfo.FileSyncState == (int)FileSyncType.WaitingSync)
                                        {
                                            //正在上传
                                            fileInfo.FileInfoStatus = 1;
                                        }
                                        else if (fileInfo.FileSyncState == 3)
                                        {
                                            //	正在下载
                                            fileInfo.FileInfoStatus = 0;
                                        }
                                        else
                                        {
                                            //本地存在
                                            fileInfo.FileInfoStatus = 2;
                                        }
                                        // Copies the reloaded record into the tile's existing
                                        // CephProImage field by field, so the tile keeps its own
                                        // object but holds the fresh values.
                                        fileImage.CephProImage.FileInfoStatus = fileInfo.FileInfoStatus;
                                        fileImage.CephProImage.FileSyncState = fileInfo.FileSyncState;
                                        fileImage.CephProImage.IsDelete = fileInfo.IsDelete;
                                        fileImage.CephProImage.Createtime = fileInfo.Createtime;
                                        fileImage.CephProImage.CreateUserId = fileInfo.CreateUserId;
                                        fileImage.CephProImage.Updatetime = fileInfo.Updatetime;
                                        fileImage.CephProImage.UpdateUserId = fileInfo.UpdateUserId;
                                        fileImage.CephProImage.Thumbnail = fileInfo.Thumbnail;
                                        fileImage.CephProImage.LocalMosaicThumbnail = fileInfo.LocalMosaicThumbnail;
                                        fileImage.CephProImage.Path = fileInfo.Path;
                                        fileImage.CephProImage.Md5 = fileInfo.Md5;
                                        fileImage.CephProImage.Filename = fileInfo.Filename;
                                        fileImage.CephProImage.FileDetailInfoId = fileInfo.FileDetailInfoId;
                                        fileImage.CephProImage.FileserviceId = fileInfo.FileserviceId;
                                        fileImage.CephProImage.Expand = fileInfo.Expand;
                                        fileImage.CephProImage.IsMosaic = fileInfo.IsMosaic;
                                        fileImage.CephProImage.Type = fileInfo.Type;
                                        fileImage.CephProImage.FileGroup = fileInfo.FileGroup;
                                        fileImage.CephProImage.FileLibraryId = fileInfo.FileLibraryId;
                                        fileImage.CephProImage.PhotingTime = fileInfo.PhotingTime;
                                        fileImage.CephProImage.IsSynchro = fileInfo.IsSynchro;
                                        fileImage.CephProImage.FileSize = fileInfo.FileSize;
                                        fileImage.CephProImage.StageId = fileInfo.StageId;
                                        fileImage.CephProImage.FileSyncState = fileInfo.FileSyncState;

                                        // BeginInvoke posts the redraw without waiting, so the
                                        // pool thread returns as soon as it is queued.
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            fileImage.RefreshFileStatus(fileImage.CephProImage.FileInfoStatus);
                                        }));
                                        return;
                                    }
                                    // Reached only when the service call fails; its error message
                                    // is logged.
                                    logger.Error("回调后接口(GetFileInfoWithStageById)报错,参数为：" + fileId + "，具体为：" + result.Error.message);
                                }
                            }
                        }
                    }
                }
                catch (Exception es)
                {
                    // Only the exception message is logged, and the pool work item ends without
                    // rethrowing.
                    logger.Error(es.Message);
                }
            });

            // Runs on its own task, alongside the tile scan above, with no order between the two.
            Task.Run(() =>
            {
                //从云端打开才会进来
                if (urlInputParaVO != null && urlInputParaVO.FileId == fileId)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        // Posted to the UI thread without waiting, so the lookups below run while
                        // the patient is being shown.
                        LocalWebCallPatient(urlInputParaVO.PatientId);
                    }));
                    QuanoVio.CephNex.EntityVO.PatientVO refreshPatient = new QuanoVio.CephNex.EntityVO.PatientVO();
                    // A failed call returns. A null result becomes an empty PatientVO whose Id is
                    // empty, so that case returns too.
                    var patientServiceResult = PatientService.GetPatientById(urlInputParaVO.PatientId);
                    if (patientServiceResult.Success)
                    {
                        refreshPatient = patientServiceResult.ResultInfo ?? new QuanoVio.CephNex.EntityVO.PatientVO();
                        if (string.IsNullOrEmpty(refreshPatient.Id))
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                    QuanoVio.CephNex.EntityVO.StageVO refreshStage = new QuanoVio.CephNex.EntityVO.StageVO();
                    // A failed call returns, but a null stage becomes an empty StageVO and the
                    // chain goes on.
                    var stageServiceResult = StageService.GetRecordById(urlInputParaVO.StageId);
                    if (stageServiceResult.Success)
                    {
                        refreshStage = stageServiceResult.ResultInfo ?? new QuanoVio.CephNex.EntityVO.StageVO();
                    }
                    else
                    {
                        return;
                    }
                    QuanoVio.CephNex.EntityVO.FileInfoVO refreshFile = null;
                    // A failed call returns. A null file becomes an empty FileInfoVO, which is
                    // still attached to the stage.
                    var fileinfoServiceResult = FileInfoService.GetFileInfoById(urlInputParaVO.FileId);
                    if (fileinfoServiceResult.Success)
                    {
                        refreshFile = fileinfoServiceResult.ResultInfo ?? new QuanoVio.CephNex.EntityVO.FileInfoVO();
                        refreshStage.Images = new List<QuanoVio.CephNex.EntityVO.FileInfoVO> { refreshFile };
                    }
                    else
                    {
                        return;
                    }
                    // Builds a patient holding one record that holds one image: the exact file
                    // named by the URL parameters.
                    refreshPatient.Records = new List<QuanoVio.CephNex.EntityVO.StageVO> { refreshStage };
                    this.BeginInvoke(new Action(() =>
                    {
                        // Passes null as the file list. The ?. call skips the open when no handler
                        // is assigned.
                        OpenImageAction?.Invoke(refreshPatient, null);
                    }));
                }
            });
        }



        #endregion
    }
}

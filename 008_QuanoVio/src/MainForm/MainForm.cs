/*
 * Hosts the main window, which owns the patient, 2D, 3D, report, cloud-consultation and
 * user-center controls and moves work between them by switching tab pages. The constructor builds
 * those controls, subscribes to messenger and network events, and then connects SignalR. Opening
 * an image first calls CoverLocalHistory. A 3D volume is then loaded on a worker task behind a
 * progress dialog, and any other image goes to the 2D container. Measurement helpers read a
 * tracing history, evaluate a method by id for dental age and gender, and return an image, an
 * Excel file or a data set. Shared fields such as currentCephImage and currentPatient carry state
 * between these flows.
 */
using CephPro2DContainer.MainWindow;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.IPRS.MainWindow;
using QuanoVio.CephPro.MeasurementMethods;
using QuanoVio.CephPro.ReporterLib;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.PatientDataControl;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UtilityTool.SignalR;
using QuanoVio.Interface.WindowsAPI;
using QuanoVio.CephPro.UtilityTool;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.DataType.ScsDpc;
using QuanoVio.Interface.FilePath.ItemPath;
using QuanoVio.Interface.LvImageFormat;
using QuanoVio.ImageUtility;
using QuanoVio.SmartVPro.IPRS;
using QuanoVio.SmartVPro.IPRS.CGL;
using TelteRel;
using TelteRel.From;
using DevExpress.XtraSplashScreen;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuanoVio.I18N;

namespace MainForm
{
    public partial class MainForm : XtraForm
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Static, so every MainForm constructor call reassigns it. The network handler, the
        /// image-opening flows and SaveImage all read it.
        /// </summary>
        private static GlobalConfig config;
        private static readonly string baseUri = ServiceApiConfig.BaseUri;
        /// <summary>
        /// ConfigurationManager.AppSettings returns null when the key is missing from the
        /// application configuration.
        /// </summary>
        private static readonly string ServiceAddressSignalR = System.Configuration.ConfigurationManager.AppSettings["AutoClassifyServiceAddressNew"];
        /// <summary>
        /// A single shared helper instance, obtained once when the form's fields are initialised.
        /// </summary>
        private readonly SignalRHelper signalRHelper = SignalRHelper.GetInstrance();

        // 子界面：患者、2D、3D、报告、云会诊和用户中心
        private PatientControl patientControl;
        private Ceph2DContainer ceph2DControl;
        private IPRS3DContainer iprs3DControl;
        private ReportControl reportControl;
        private CloudDiagnosisControl cloudControl;
        private FrmMain UserCenter;

        // 云会诊打开的病人及其描迹、软组织线（CoverLocalHistory 写回本地）
        private PatientVO currentPatient;
        /// <summary>
        /// Stays empty until the cloud flow sets it. SaveOnlineCapture passes it, together with
        /// currentAutoSoftline, to InsertCephalometricsResult.
        /// </summary>
        private string currentHistoryPath = string.Empty;
        private string currentAutoSoftline = string.Empty;
        // 2D 当前图像与打开图像的病人
        private FileInfoVO currentCephImage;
        /// <summary>
        /// Set by OpenImage to the patient whose image was last opened from the patient view.
        /// </summary>
        private PatientVO openImagePatient;
        // 3D 当前体数据
        private LvImage result;
        // 临床特征（本版本没有配置临床特征数据）
        private List<CephClinicalFeature> clinicalFeatures = new List<CephClinicalFeature>();

        // 无操作自动退出
        private KeyboardHook keyboardHook;
        private MouseHook mouseHook;
        private int idleTime;
        /// <summary>
        /// Evaluates to 86400, the number of seconds in a day.
        /// </summary>
        private int logoutSecond = 24 * 3600;

        private bool isTrial;
        private int validDays;
        /// <summary>
        /// Cleared whenever control returns to the cloud tab, in BacktoOnlineConsultation and in
        /// SaveOnlineCapture.
        /// </summary>
        private bool cloudRefreshLock;
        private readonly string cmdParaStr;
        /// <summary>
        /// Counts the drives present when the form is created. The value is not refreshed here.
        /// </summary>
        private int currentDriversCount = System.IO.DriveInfo.GetDrives().Length;
        private string normalTitleText = "TordaVan";
        /// <summary>
        /// Overlapping sets this to the base title followed by two spaces and the patient name.
        /// </summary>
        private string overlapTitleText = "TordaVan";
        private int CurrSyncState;
        private readonly object refreshLock = new object();

        /// <param name="cmdParaStr">网页唤醒传来的参数（base64 的 UrlInputParaVO），登录后打开对应影像</param>
        public MainForm(string cmdParaStr = null)
        {
            // Kept for use after login, when the image named in the parameter is opened.
            this.cmdParaStr = cmdParaStr;
            // Fetched first so the static config is set before the child controls are built and
            // before the network handler below writes NetworkAvailable into it.
            config = GlobalConfig.GetInstance(false);
            InitializeComponent();
            Text = normalTitleText + " ";
            SetTitle(false);
            InitPatientControl();
            // The child containers are created one after another. SetPermission is called on the
            // report control only after it exists.
            ceph2DControl = Init2DContainer();
            iprs3DControl = Init3DContainer();
            reportControl = InitReportContainer();
            cloudControl = InitCloudControl();
            UserCenter = new FrmMain();
            reportControl.SetPermission();
            SetFuncEnabled();
            RefreshFileListenerStatus();
            InstanceHook();
            // BeginInvoke queues ShowOffLineMessage on the form's UI thread, so the "OffLine"
            // message can be sent from any thread.
            MessageCenter.Messenger.Register(this, "OffLine", m => BeginInvoke(new Action(ShowOffLineMessage)));
            // The payload is cast straight to bool, so any other payload type throws
            // InvalidCastException inside the handler.
            MessageCenter.Messenger.Register(this, "refreshMainSyncState", m => RefreshSyncState((bool)m));
            MessageCenter.Messenger.Register(this, "showAlertMessage", m =>
            {
                // The payload must be a string dictionary with "title" and "msg" keys. If either
                // key is missing, the indexer throws KeyNotFoundException.
                var message = (Dictionary<string, string>)m;
                ShowAlertMessage(message["title"], message["msg"]);
            });
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += (s, e) =>
            {
                // Stores the new availability in the shared config, updates the network icon, and
                // rebroadcasts the same bool as "networkStatus".
                config.NetworkAvailable = e.IsAvailable;
                NetworkIconSwitch();
                MessageCenter.Messenger.SendMessage("networkStatus", e.IsAvailable);
            };
            // Runs last, after every messenger and network handler above has been registered.
            ConnectSignalR();
        }

        //打开ct影像
        private bool OpenCTImage(PatientVO patient)
        {
            // Precondition: the patient carries at least one record with at least one image.
            // Otherwise the indexer throws before any check runs.
            var file = patient.Records[0].Images[0];
            if (iprs3DControl == null)
            {
                logger.Error($"control is null");
                return false;
            }

            // A 3D scan is stored as a folder, so the path must be an existing directory rather
            // than a file.
            if (!Directory.Exists(file.Path))
            {
                logger.Error("打开影像数据存在异常，具体为路径信息：" + file.Path + " 不存在");
                return false;
            }

            // preProcess is the share of the progress bar given to loading. It is 1 when no
            // pre-processing is configured, and otherwise 0.5, so that loading fills the first
            // half and pre-processing the second.
            var preProcess = config.IpsConfig.ImagePreProcessMethod == PreProcessMethodEnum.NOT_PREPROCESS ? 1f : 0.5f;
            using (var progressFrm = new LvProgressBar())
            {
                // The worker returns the finished IPSImageIOArgs, or null when the loader yields
                // nothing. Only the UI thread touches the 3D control afterwards.
                var task = Task.Run(() =>
                {
                    ItemPathBase ipb = null;
                    LvDataStorageType ImageDataStorageType = LvDataStorageType.NOT_SUPPORT;
                    // Casting an enum with GetHashCode gives its underlying integer, which is
                    // compared with the stored FileGroup. SCS folders are read in files mode and
                    // DICOM folders in DCM mode. Any other group leaves ipb null and the storage
                    // type NOT_SUPPORT.
                    if (file.FileGroup == FileGroup.SCS.GetHashCode())
			        {
				        ipb = ImageItemPath.GetImagePathFrom(file.Path);
				        ImageDataStorageType = LvDataStorageType.FilesMode;
			        }
			        else if (file.FileGroup == FileGroup.DICOM.GetHashCode())
			        {
				        ipb = DcmItemPath.GetImagePathFrom(file.Path);
                        ImageDataStorageType = LvDataStorageType.DcmMode;
			        }

                    try
			        {
                        // Loader progress is multiplied by preProcess. For example, 0.6 loaded
                        // with pre-processing enabled shows the bar at 0.3.
                        result = LvImageLoader.ReadLvImage(ipb, (ushort)4095, (float progress) => { progressFrm.Progress = progress * preProcess; },
                            ImageDataStorageType);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        // Rethrowing faults the task. The continuation still closes the dialog,
                        // and reading task.Result afterwards rethrows the error wrapped in an
                        // AggregateException.
                        throw;
                    }			        
                    
			        if (result == null)
			        {
			            // Closes the modal dialog from the worker thread when the loader returns
			            // nothing.
			            progressFrm.ToBeClosed = true;
                        return (IPSImageIOArgs)null;
			        }

			        // Patient, scan and volume metadata for the 3D viewer. The scan date and time
			        // are both taken from the file's Createtime, formatted separately.
			        IPSImageIOArgs ioArgs = new IPSImageIOArgs
			        {
				        PatientName = patient.PatientName,
				        PatientAge = (uint)patient.Age,
				        szPatientSex = patient.GenderStr,
				        fScankVp = file.FileIpsExpansionVO.Voltage.GetValueOrDefault(),
				        fScanmA = file.FileIpsExpansionVO.Current.GetValueOrDefault(),
				        RecordID = patient.Records[0].Id,
				        ImageDataPtr = result.RawDataPtr,
				        ImageSize = new uint[3] { (uint)result.Width, (uint)result.Height, (uint)result.Depth },
				        Spacing = new float[3] { result.XSpacing, result.YSpacing, result.ZSpacing },
				        HasProjFiles = false,
				        szPatientID = patient.Code,
				        szScanDate = Convert.ToDateTime(file.Createtime).ToString("yyyy-MM-dd"),
				        szScanTime = Convert.ToDateTime(file.Createtime).ToString("HH:mm"),
				        szSceneFilePath = file.Path,
				        ReconType = ReconType.NORMALTEETH_THREE
			        };

			        // Pre-processing progress fills the rest of the bar. For example, with
			        // preProcess 0.5 and 0.4 done, the bar shows 0.5 + 0.5 × 0.4 = 0.7.
			        visPreProcess.PreProcess(ioArgs, config.IpsConfig.ImagePreProcessMethod, (double progress) => { progressFrm.Progress = (preProcess + (1 - preProcess) * progress); });
			        // Sixteen values forming the 4×4 identity in column-major order. Together with
			        // AlignFound = true, this marks the volume as already aligned with no
			        // transform.
			        float[] matHandle = new float[16] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
			        ioArgs.AlignFound = true;
			        ioArgs.AlignMatrix = Matrix.FromColumnMajorArray(matHandle, 4, 4);
			        progressFrm.Progress = 1;
			        progressFrm.ToBeClosed = true;
			        return ioArgs;
		        });
                // The continuation runs whether the worker returns a value, returns null or
                // throws.
                task.ContinueWith(t => { progressFrm.ToBeClosed = true; });

                // ShowDialog blocks until ToBeClosed is set; the continuation above sets it
                // however the worker ends.
                progressFrm.ShowDialog(this);
		        // The task has finished by this point, because the dialog only closes after
		        // ToBeClosed is set, so Result does not block here.
		        if (task.Result != null)
		        {
			        MainTabControl.Focus();
			        MainTabControl.SelectedTabPage = xtpCTImage;
			        // The wait form covers SetImage. A SetImage exception is only logged, and the
			        // method still closes the wait form and returns true.
			        SplashScreenManager.ShowForm(typeof(LvWaitForm));
			        SplashScreenManager.Default.SetWaitFormCaption(QuanoVio.I18N.I18N._("请稍等"));
			        SplashScreenManager.Default.SetWaitFormDescription(QuanoVio.I18N.I18N._("优化数据中..."));
			        try
			        {
				        iprs3DControl.SetImage(task.Result);
			        }
			        catch (Exception ex)
			        {
				        logger.Error(ex.Message);
			        }

                    SplashScreenManager.CloseForm();
			        return true;
		        }
            }

            // Reached when the worker returned null, meaning the loader produced no volume.
            return false;
        }

        /// <summary>
        /// 刷新报告
        /// </summary>
        private void RefreshReport(PatientVO patient)
        {
            //设置主界面
            MainTabControl.Focus();
            // Switches to the report tab before the report control is refreshed.
            MainTabControl.SelectedTabPage = xtpReport;
            reportControl.RefreshReport(patient);
        }

        /// <summary>
        /// 打开患者界面选中的影像（病人只带一个阶段、一张影像）：3D 影像在 CT 页打开，其余在 2D 页。
        /// 从本地库打开前，先处理云会诊编辑过的描迹（CoverLocalHistory）。
        /// </summary>
        private void OpenImage(PatientVO patient, List<FileInfoVO> images)
        {
            // The null-conditional chain returns quietly when the patient, its first record or
            // that record's first image is missing.
            var image = patient?.Records?.FirstOrDefault()?.Images?.FirstOrDefault();
            if (image == null)
            {
                return;
            }
            // Runs before the new image is opened, so history from the cloud session is handled
            // first.
            CoverLocalHistory();
            // SaveImage only acts while this flag is true.
            config.IsOpenFromBase = true;
            openImagePatient = patient;
            // Only an explicit true counts. A null expansion object or a null Is3d flag sends the
            // image to the 2D page.
            if (image.FileIpsExpansionVO?.Is3d == true)
            {
                OpenCTImage(patient);
                return;
            }
            MainTabControl.Focus();
            MainTabControl.SelectedTabPage = xtp2DImage;
            ceph2DControl.OpenCephPage(patient);
        }

        /// <summary>
        /// 获取测量方法
        /// </summary>
        /// <param name="isFaceAnalyse"></param>
        /// <returns>key：方法名，value：方法id</returns>
        private Dictionary<string, string> GetMeasurement(bool isFaceAnalyse)
        {
            // Returns the service result's ResultInfo directly, with no null check.
            return MethodService.GetMethodNameDict(isFaceAnalyse).ResultInfo;
        }

        /// <summary>
        /// Reads the tracing history for recordName, finds the method by id, assigns clinical
        /// feature types to its items and draws the result. It returns null for an unknown method
        /// id, when evaluation fails, or on any exception, which is logged.
        /// </summary>
        private Image GetMeasurementImage(string recordName, string methodID, string historyPath, int dentalAge, int gender, bool needGraphic = false)
        {
            try
            {
                var methodResult = new CephPro2DContainer.MethodDataSet.ItemResultHelper();
                methodResult.ReadHistory(historyPath, recordName);
                var method = MeasurementMethodHelper.Instance.CephMethods.FirstOrDefault(x => x.Id == methodID);
                if (method == null)
                {
                    return null;
                }

                var methodVO = MethodService.GetMethodDetailsById(method.Id).ResultInfo;
                var itemlist = methodVO.Items;
                foreach (var item in itemlist)
                {
                    // Each item takes the Type of the clinical feature whose Name equals the
                    // item's NameStr.
                    item.Type = clinicalFeatures.Find(i => i.Name == item.NameStr)
                        .Type;
                }

                itemlist = itemlist.OrderBy(i => i.Type).ThenBy(i => i.NameStr).ToList();

                // The result is drawn only when the method evaluates successfully for the given
                // dental age and gender.
                if (methodResult.GetMethodResult(methodVO, dentalAge, gender))
                {
                    return methodResult.DrawResult(clinicalFeatures, needGraphic);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取测量结果图异常");
            }

            return null;
        }

        /// <summary>
        /// 导出测量Excel
        /// </summary>
        /// <param name="patientName"></param>
        /// <param name="recordName"></param>
        /// <param name="methodID"></param>
        /// <param name="historyPath"></param>
        /// <param name="dentalAge"></param>
        /// <param name="excelPath"></param>
        /// <param name="gender">Unknown = -1, Female = 1, Male = 2</param>
        /// <param name="showClinical"></param>
        /// <returns></returns>
        private bool ExportMeasurementExcel(string patientName, string recordName, string methodID, string historyPath, int dentalAge, string excelPath, int gender, bool showClinical)
        {
            // Stays false unless the method is found, evaluation succeeds, excelPath is non-empty
            // and ExportMethodResult itself reports success.
            var result = false;
            try
            {
                var methodResult = new CephPro2DContainer.MethodDataSet.ItemResultHelper();
                methodResult.ReadHistory(historyPath, recordName);
                var method = MeasurementMethodHelper.Instance.CephMethods.FirstOrDefault(x => x.Id == methodID);
                if (method == null)
                {
                    return false;
                }

                var methodVO = MethodService.GetMethodDetailsById(method.Id).ResultInfo;


                if (methodResult.GetMethodResult(methodVO, dentalAge, gender))
                {
                    // An empty or null path skips the export and leaves the result false, with no
                    // file written.
                    if (!string.IsNullOrEmpty(excelPath))
                    {
                        var itemResult = methodResult.GetItemResultToExcel(clinicalFeatures, gender);
                        result = ExportMethodResult(itemResult, patientName, recordName, methodVO.NameStr,
                            excelPath, showClinical);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "导出测量结果异常");
            }

            return result;
        }


        /// <summary>
        /// 临床特征
        /// </summary>
        /// <returns>key：临床特征，value：类型</returns>
        private List<CephClinicalFeature> GetItemClinicalFeature()
        {
            // Returns the field itself rather than a copy, so a caller's changes show up in later
            // measurement calls.
            return clinicalFeatures;
        }

        /// <summary>
        /// 获取测量字典
        /// </summary>
        /// <param name="recordName"></param>
        /// <param name="methodID"></param>
        /// <param name="historyPath"></param>
        /// <param name="dentalAge">牙龄（0代表乳牙，1代表混合，2代表恒牙）</param>
        /// <param name="gender">性别（-1未知 1女 2男）</param>
        /// <returns></returns>
        private MeasurementData GetItemDict(string recordName, string methodID, string historyPath, int dentalAge,
            int gender)
        {
            // Three outcomes: null for an unknown method id, an empty MeasurementData when
            // evaluation fails or throws, and filled dictionaries otherwise.
            var d = new MeasurementData();
            try
            {
                var methodResult = new CephPro2DContainer.MethodDataSet.ItemResultHelper();
                methodResult.ReadHistory(historyPath, recordName);

                var method = MeasurementMethodHelper.Instance.CephMethods.FirstOrDefault(x => x.Id == methodID);
                if (method == null)
                {
                    return null;
                }

                var methodVO = MethodService.GetMethodDetailsById(method.Id).ResultInfo;
                if (methodResult.GetMethodResult(methodVO, dentalAge, gender))
                {
                    // 如果方法字典为空，则赋值为初始化
                    d.ItemDict = methodResult.ItemDict ?? new Dictionary<string, ItemVO>();
                    d.ItemResultDict = methodResult.ItemResultDict ?? new Dictionary<string, float>();
                    d.ItemResultDictStr = methodResult.ItemResultDictStr ?? new Dictionary<string, string>();
                    d.Features = clinicalFeatures ?? new List<CephClinicalFeature>();
                }

                return d;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取测量结果数据异常");
                return new MeasurementData();
            }
        }

        /// <summary>
        /// 打开正畸页
        /// </summary>
        private void Overlapping(object sender, EventArgs e)
        {
            // Does nothing when no 2D image is current.
            if (currentCephImage != null)
            {
                Overlapping(currentCephImage.PatientId);
            }
        }

        /// <summary>
        /// 生成正畸数据库格式
        /// </summary>
        /// <param name="patientid"></param>
        private void Overlapping(string patientid)
        {
            // The current tracing is saved before the patient's records are read from the service.
            config.IsOpenFromBase = true;
            var overlayCount = 0;

            ceph2DControl.SaveCephCurrentHistory();

            // 获取所有记录
            var p = PatientService.GetPatientAndRecord(patientid, 1).ResultInfo;

            // Records are kept only if they hold at least one cephalometric image with a non-empty
            // HistoryPath, which means a traced image.
            if (p != null && p.Records.Count > 0)
            {
                // 每个记录获取符合条件的侧位图和矫治对比图组合
                foreach (var s in p.Records)
                {
                    var cephs = FileInfoService.GetImagesByRecordID(s.Id).ResultInfo;
                    if (cephs.Count() > 0)
                    {
                        var images = cephs.Where(i => !string.IsNullOrEmpty(i.FileIpsExpansionVO.HistoryPath) && i.Type == ImageTypeEnum.CEPHALOMETRIC.GetHashCode()).ToList();

                        if (images.Count > 0)
                        {
                            // Counts the records that qualify. Each qualifying record's image list
                            // is replaced by only its traced cephalometric images.
                            overlayCount++;
                            s.Images = images;
                        }
                    }
                }

                // Drops the records that ended up with no images.
                p.Records.RemoveAll(r => r.Images == null || r.Images.Count == 0);
            }

            // At least two traced stages are needed. For example, three records with traces in two
            // of them open the overlay, while a single traced record shows the message below.
            if (overlayCount > 1)
            {
                //判断是新正畸页还是加载当前页
                if (currentCephImage != null && currentCephImage.PatientId != p.Id)
                {
                    // When the overlay is for a different patient, all 2D pages are closed, cloud
                    // history is handled, and the current image is cleared before the title
                    // changes.
                    overlapTitleText = "TordaVan  " + p.PatientName;
                    normalTitleText = "TordaVan";
                    ceph2DControl.CloseAllPage();
                    CoverLocalHistory();
                    currentCephImage = null;
                }
                else
                {
                    overlapTitleText = "TordaVan  " + p.PatientName;
                }

                //设置主界面
                MainTabControl.Focus();
                MainTabControl.SelectedTabPage = xtp2DImage;
                ModifyTitleText(true);
                ceph2DControl.OpenOverlayPage(p);

                // Fetches the patient again with 0 as the second argument, rather than reusing the
                // pruned copy p, so the report receives records not filtered above.
                var patient = PatientService.GetPatientAndRecord(p.Id, 0).ResultInfo;

                reportControl.RefreshReport(patient);
            }
            else
            {
                XtraMessageBox.Show(QuanoVio.I18N.I18N._("请确认至少两个治疗阶段包含头侧描迹信息"), QuanoVio.I18N.I18N._("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 重置当前图像
        /// </summary>
        private void ResetCurrentImage(FileInfoVO image)
        {
            // Overlapping, OpenVTO and SaveImage all read this field.
            currentCephImage = image;
        }

        /// <summary>
        /// Keeps only the record with recordid. To that record's images it appends a MAP image if
        /// one exists, otherwise an AUTOLINE image, and then the cephalometric file. That file is
        /// matched by cephFileId when one is given, and otherwise is the first cephalometric image.
        /// </summary>
        private PatientVO GetPatientForVTO(string curpid, string recordid, string cephFileId)
        {
            PatientVO p = null;
            //获取当前记录
            p = PatientService.GetPatientAndRecord(curpid, 0).ResultInfo;

            if (p != null && p.Records.Count > 0)
            {
                //只保留一条记录
                p.Records.RemoveAll(r => r.Id != recordid);

                foreach (var s in p.Records)
                {
                    var cephs = FileInfoService.GetImagesByRecordID(s.Id).ResultInfo;
                    if (cephs.Count() > 0)
                    {
                        FileInfoVO cephfile = null;
                        if (!string.IsNullOrEmpty(cephFileId))
                        {
                            cephfile = cephs.FirstOrDefault(i => i.Id == cephFileId);
                        }
                        else
                        {
                            cephfile = cephs.FirstOrDefault(i => i.Type == ImageTypeEnum.CEPHALOMETRIC.GetHashCode());
                        }

                        var image = cephs.FirstOrDefault(i => i.Type == ImageTypeEnum.MAP.GetHashCode());
                        if (image != null)
                        {
                            s.Images.Add(image);
                        }
                        else
                        {
                            var autoimage = cephs.FirstOrDefault(i => i.Type == ImageTypeEnum.AUTOLINE.GetHashCode());
                            if (autoimage != null)
                            {
                                s.Images.Add(autoimage);
                            }
                        }

                        s.Images.Add(cephfile);
                    }
                }
            }

            return p;
        }
        
        /// <summary>
        /// 打开正畸页
        /// </summary>
        private bool OpenVTO()
        {
            // Works like GetPatientForVTO, using the current image's patient and stage and always
            // the first cephalometric image. It returns false when no image is current or no
            // records are found.
            var result = false;
            if (currentCephImage != null)
            {
                // The open tracing is saved before the records are read back from the service.
                ceph2DControl.SaveCephCurrentHistory();

                PatientVO p = null;
                //获取当前记录
                p = PatientService.GetPatientAndRecord(currentCephImage.PatientId, 0).ResultInfo;

                if (p != null && p.Records.Count > 0)
                {
                    //只保留当前记录
                    p.Records.RemoveAll(r => r.Id != currentCephImage.StageId);


                    foreach (var s in p.Records)
                    {
                        var cephs = FileInfoService.GetImagesByRecordID(s.Id).ResultInfo;
                        if (cephs.Count() > 0)
                        {
                            var cephfile = cephs.FirstOrDefault(i => i.Type == ImageTypeEnum.CEPHALOMETRIC.GetHashCode());
                            var image = cephs.FirstOrDefault(i => i.Type == ImageTypeEnum.MAP.GetHashCode());
                            if (image != null)
                            {
                                s.Images.Add(image);
                            }
                            else
                            {
                                var autoimage = cephs.FirstOrDefault(i => i.Type == ImageTypeEnum.AUTOLINE.GetHashCode());
                                if (autoimage != null)
                                {
                                    s.Images.Add(autoimage);
                                }
                            }
                            
                            s.Images.Add(cephfile);
                        }

                        // After the filter, at most one record remains, so the VTO page is opened
                        // once with that record.
                        result = ceph2DControl.OpenVTOPage(p);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 保存为新的头侧图
        /// </summary>
        /// <param name="imagePath"></param>
        private void SaveImage(string imagePath, ImageTypeEnum imageType)
        {
            // Three conditions must hold: the image was opened from the local base, the source
            // file exists, and a current 2D image supplies the patient and stage.
            if (config.IsOpenFromBase && File.Exists(imagePath) && currentCephImage != null)
            {
                // 得到当前病人记录
                var patient = PatientService.GetPatientById(currentCephImage.PatientId).ResultInfo;
                if (patient != null)
                {
                    //查同阶段是否有对应类型的影像
                    var findCeph = FileInfoService.GetSameTypeImage(currentCephImage.StageId, imageType.GetHashCode())
                        .ResultInfo;

                    if (findCeph != null)
                    {
                        // Every existing image of the same type in this stage is detached from the
                        // stage and retyped as Other, so the new file becomes that stage's only
                        // image of this type.
                        foreach (var cephfile in findCeph)
                        {
                            cephfile.StageId = string.Empty;
                            cephfile.Type = ImageTypeEnum.Other.GetHashCode();
                            FileInfoService.UpdateImage(cephfile);
                        }
                    }

                    // A single new snowflake id serves as both the record id and the name of the
                    // folder the file is copied into.
                    var fileID = SnowIdHelper.SnowId;

                    var filename = Path.GetFileName(imagePath);
                    // Keeps only letters and digits, so "Li Ming-2" becomes "LiMing2". The target
                    // folder is then ServerImagePath/<name><code>/image/<id>.
                    var patientName = new string(patient.PatientName.Where(c => char.IsLetterOrDigit(c)).ToArray());
                    var imageDir = Path.Combine(config.SystemConfig.ServerImagePath,
                        patientName + patient.Code, "image", fileID);
                    if (!Directory.Exists(imageDir))
                    {
                        Directory.CreateDirectory(imageDir);
                    }

                    //新路径
                    var newpath = Path.Combine(imageDir, filename);

                    // File.Copy does not overwrite and throws if the target exists. The folder
                    // named by the fresh id keeps the target new.
                    File.Copy(imagePath, newpath);

                    var newfile = new FileInfoVO
                    {
                        Id = fileID,
                        Createtime = DateTime.Now,
                        DataSource = DataSourceEnum.LOCAL.GetHashCode().ToString(),
                        FileGroup = FileGroup.Image.GetHashCode(),
                        Path = newpath,
                        Type = imageType.GetHashCode(),
                        Md5 = ImageUtils.GetHashString(newpath),
                        Expand = Path.GetExtension(newpath),
                        PatientId = currentCephImage.PatientId,
                        StageId = currentCephImage.StageId,
                        Thumbnail = newpath
                    };

                    //获取照片拍摄时间（图像中的ExifDTOrig标签）
                    var picTakenTime = GetImageTakenDate(newfile.Path);
                    newfile.PhotingTime = picTakenTime;

                    //设置描述
                    newfile.Filename = CommonHelper.GetDescription(imageType);

                    //设置扩展
                    newfile.FileIpsExpansionVO = new FileIpsExpansionVO()
                    {
                        HistoryPath = string.Empty,
                        Is3d = false
                    };

                    // The new record is created with the configured auto-upload setting passed
                    // through.
                    FileInfoService.CreateImage(newfile, config.SystemConfig.IsAutoSyncUpload);
                }
            }
        }

        /// <summary>
        /// 获取某文件拍摄日期
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns></returns>
        public DateTime GetImageTakenDate(string path)
        {
            // Reads the shell's System.ItemDate property. When it has no value, the file system
            // creation time is used instead.
            var takenDate = Microsoft.WindowsAPICodePack.Shell.ShellObject.FromParsingName(path).Properties.System.ItemDate.Value;
            if(takenDate != null)
            {
                return takenDate.Value;
            }
            else
            {
                var fileInfo = new FileInfo(path);
                return fileInfo.CreationTime;    //文件生成日期
            }
        }
        /// <summary>
        /// 回退到在线咨询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BacktoOnlineConsultation(object sender, EventArgs e)
        {
            // Clears the refresh lock, closes all 2D pages and handles cloud history before
            // returning to the cloud tab.
            cloudRefreshLock = false;
            ceph2DControl.CloseAllPage();
            CoverLocalHistory();
            MainTabControl.Focus();
            MainTabControl.SelectedTabPage = xtpCloud;
        }

        /// <summary>
        /// 线上咨询保存测量图/全景图
        /// </summary>
        /// <param name="screencapture">截图</param>
        /// <param name="isFromCeph">是否是测量图</param>
        public void SaveOnlineCapture(Bitmap screencapture, bool isFromCeph)
        {
            cloudRefreshLock = false;
            MainTabControl.Focus();
            MainTabControl.SelectedTabPage = xtpCloud;

            if (isFromCeph)
            {
                try
                {
                    System.Drawing.Image img = null;
                    screencapture.Tag = ImageTypeEnum.CEPHALOMETRIC_CAPTURE;
                    // A null Sex becomes 0. Otherwise the value is converted to an int for
                    // measurement evaluation.
                    var gender = currentPatient.Sex == null ? 0 : Convert.ToInt32(currentPatient.Sex);
                    var record = currentPatient.Records.FirstOrDefault();
                    if (record != null)
                    {
                        // The record name takes the form "<phase description>(<visit date as
                        // yyyy-MM-dd>)". It is used as recordName when the history is read.
                        var recordName = string.Format("{0}({1:yyyy-MM-dd})",
                            PhaseExtend.GetPhaseDescription(
                                (PhaseEnum)record.StageType.Value), record.VisitTime);
                        var file = record.Images.FirstOrDefault();
                        if (file != null)
                        {
                            // Defaults a missing dental age to 1, the mixed value in GetItemDict's
                            // scale (0 primary, 1 mixed, 2 permanent). The default is written onto
                            // currentPatient.
                            if (currentPatient.DentalAge == null)
                            {
                                currentPatient.DentalAge = 1;
                            }

                            // The measurement uses the last method id stored in the configuration.
                            img = GetMeasurementImage(recordName, config.IpsConfig.LastMethodID,
                                file.FileIpsExpansionVO.HistoryPath,
                                Convert.ToInt32(currentPatient.DentalAge), gender);
                            if (img != null)
                            {
                                img.Tag = ImageTypeEnum.ENCEPHALOSCOPE;
                            }
                        }
                    }

                    // The capture is inserted even when no measurement image could be produced, in
                    // which case img is null.
                    cloudControl.InsertCephalometricsResult(screencapture,
                        img, currentHistoryPath, currentAutoSoftline);
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "保存测量结果图异常");
                }
            }
            else
            {
                // Captures that are not cephalometric are treated as panorama results.
                cloudControl.InsertPanoramaResult(screencapture);
            }
        }
    }
}

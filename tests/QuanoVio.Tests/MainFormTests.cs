using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using CephPro2DContainer.MainWindow;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using Newtonsoft.Json;
using NPOI.XSSF.UserModel;
using QuanoVio.CephNEX.IPRS2D.CommonLib.Base;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephNex.ImpSqlSugar.Sync;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephPro;
using QuanoVio.CephPro.BaseUI;
using QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.ConfigurationUI;
using QuanoVio.CephPro.DBRecordLib;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.IPRS.MainWindow;
using QuanoVio.CephPro.License;
using QuanoVio.CephPro.MeasurementMethods;
using QuanoVio.CephPro.PatientDataControl;
using QuanoVio.CephPro.ReporterLib;
using QuanoVio.CephPro.ReporterLib.Model;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.UserAccount;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.DicomLibrary;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.LvImageFormat;
using QuanoVio.Interface.WindowsAPI;
using Xunit;
using CloudHttp = QuanoVio.CephPro.CloudDiagnosis.WebApi.HttpHelper;
using Main = MainForm.MainForm;
using Timer = System.Windows.Forms.Timer;

namespace QuanoVio.Tests
{
    /// <summary>The main window (008) as the program's start creates it after a login through the
    /// server stand-in, on local databases in a temp folder.</summary>
    [Collection(ServerCollection.Name)]
    public class MainFormTests : LocalDatabaseTest
    {
        /// <summary>The README's account signs in by its phone number (the gateway's "0": public network).</summary>
        private const string Phone = "13800000001";
        private readonly ServerFixture server;
        /// <summary>The main window a test started (a window never shown is not among the open forms).</summary>
        private Main main;
        private readonly DateTime begun = DateTime.Now;

        public MainFormTests(ServerFixture server)
        {
            this.server = server;
            // The gateway address the program reads from its config, here the stand-in's free port.
            server.UseAsGateway();
            HttpHelper.UserAccessToken = HttpHelper.RefreshToken = null;
            HttpHelper.TokenExpirationTime = DateTime.MinValue;
            GlobalConfig.ResetGlobalConfig();
            // A new process's login control takes the sign-in mode the start has just read.
            NexUserLoginControl.jurisdictionManagementType = UserCenterHelper.jurisdictionManagementType = AuthorityManagementType.TordaVan;
            // The periodic sync the main window starts runs one round and then sleeps; its renewal reminder counts as shown.
            SyncQueue.SyncIntervalForData = SyncQueue.SyncIntervalForFile = int.MaxValue;
            SyncCommon.IsLackCloudSpacShowFrm = true;
        }

        public override void Dispose()
        {
            // The sync rounds a shown main window started (stopped at their network check) end before the next test.
            if (main != null && (bool)typeof(Form).GetField("has_been_visible", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main))
            {
                DateTime Round(string name) => (DateTime)typeof(SyncQueue).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                var waited = Stopwatch.StartNew();
                while ((Round("SyncDateTimeForData") < begun || Round("SyncDateTimeForFile") < begun) && waited.Elapsed < TimeSpan.FromSeconds(30)) Thread.Sleep(50);
                foreach (var name in new[] { "dataSyncLock", "fileSyncLock" })
                    lock (typeof(DataSync).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)) { }
                // Each shown window's StartSync adds its handlers to the one sync queue: the next test's queue has none, as in a new process.
                foreach (var name in new[] { "ProcessDataFunction", "ProcessFileFunction" })
                    typeof(SyncQueue).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(SyncQueue.GetInstance(), null);
            }
            GlobalConfig.InitUser(null);
            if (main != null)
            {
                Field<Form>(main, "UserCenter").Dispose();
                main.Dispose();
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            // The window's pictures are let go here, not by the finalizer during a later test's drawing.
            main = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            base.Dispose();
        }

        private static T Ok<T>(Result<T> result)
        {
            Assert.True(result.Success, result.Error?.message);
            return result.ResultInfo;
        }

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);

        private static object Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);

        /// <summary>Opens the menu of a header button of the window (设置, 用户) and presses its item with the mouse
        /// (the bar items act on a left press only).</summary>
        private static void Press(Main form, string menu, string item)
        {
            var tabs = Field<XtraTabControl>(form, "MainTabControl");
            var button = new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventArgs(tabs.CustomHeaderButtons.Single(b => b.Caption == menu));
            UserMouse.ClickMenuItem(() => Call(form, "MainTabControl_CustomHeaderButtonClick", tabs, button), Field<BarItem>(form, item).Caption);
        }

        /// <summary>Acts on the dialogs the code opens next, one action each, from inside their modal loops
        /// (until the timer returned is disposed).</summary>
        private static Timer OnDialogs(params Action<Form>[] acts)
        {
            var queue = new Queue<Action<Form>>(acts);
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && !seen.Contains(f));
                if (dialog == null) return;
                seen.Add(dialog);
                if (queue.Count == 1) timer.Dispose();
                queue.Dequeue()(dialog);
            };
            timer.Start();
            return timer;
        }

        private static void SignIn(Form dialog)
        {
            Assert.IsType<FrmLogin>(dialog);
            var login = Field<NexUserLoginControl>(dialog, "loginControl");
            Field<TextEdit>(login, "teAccount").Text = Phone;
            Field<TextEdit>(login, "tePassword").Text = ServerFixture.Password;
            login.btnLogin_Click(null, EventArgs.Empty);
            // The periodic sync the shown window starts does nothing here past its network check.
            GlobalConfig.GetInstance(false).NetworkAvailable = false;
        }

        /// <summary>The program's start (without its message loop). The start runs the migration tool
        /// beside the program, which marks itself done; the tool is put back as it was for the other tests.</summary>
        private static Main StartProgram()
        {
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MigrationFile", "CephNEXToTordaVanMigrationFile.exe.config");
            string text = File.ReadAllText(config);
            var form = MainForm.Program.Start(null);
            bool Running() => Directory.GetDirectories("/proc").Any(d =>
            {
                try { return File.ReadAllText(Path.Combine(d, "cmdline")).Contains("CephNEXToTordaVanMigrationFile"); }
                catch (IOException) { return false; }
                catch (UnauthorizedAccessException) { return false; }
            });
            var waited = Stopwatch.StartNew();
            while ((File.ReadAllText(config) == text || Running()) && waited.Elapsed < TimeSpan.FromSeconds(20)) Thread.Sleep(100);
            File.WriteAllText(config, text);
            return form;
        }

        /// <summary>Configuration, login, main window.</summary>
        private Main Start()
        {
            OnDialogs(SignIn);
            var form = StartProgram();
            Assert.NotNull(form);
            main = form;
            // The sync reads the gateway's address from the config when first used, after the login.
            foreach (var type in new[] { typeof(DataSync), typeof(SyncToTaskCenter) })
                type.GetField("baseUri", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, server.BaseUrl);
            var handle = form.Handle;
            return form;
        }

        private string Png(string name, int width = 40, int height = 30)
        {
            string path = Path.Combine(folder, name);
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.SteelBlue);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        private static string History(params (string name, float x, float y)[] points)
        {
            string path = Path.Combine(Path.GetTempPath(), "history-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "<History SpacingX=\"0.1\" SpacingY=\"0.1\">" +
                string.Concat(points.Select(p => $"<Point Name=\"{p.name}\" X=\"{p.x}\" Y=\"{p.y}\" />")) + "</History>");
            return path;
        }

        private static string NewPatient(string code) => Ok(PatientService.CreatePatient(new PatientVO
        {
            Code = code, PatientName = "张三", Sex = 2, DentalAge = 2, Tegistrationtime = DateTime.Today, Visittime = DateTime.Today, Birthday = DateTime.Today.AddYears(-12)
        }));

        private static string NewStage(string patientId, string name) =>
            Ok(StageService.CreateRecord(new StageVO { PatientId = patientId, Name = name, StageType = 1, VisitTime = DateTime.Today }));

        private FileInfoVO NewImage(string patientId, string stageId, ImageTypeEnum type, string history = "")
        {
            string path = Png(Guid.NewGuid().ToString("N") + ".png");
            var file = new FileInfoVO
            {
                PatientId = patientId, StageId = stageId, Path = path, Filename = Path.GetFileName(path), Thumbnail = path, Md5 = MD5Helper.MD5File(path),
                Type = (int)type, FileGroup = (int)FileGroup.Image, PhotingTime = DateTime.Now, Createtime = DateTime.Now,
                FileIpsExpansionVO = new FileIpsExpansionVO { HistoryPath = history, Is3d = false }
            };
            file.Id = Ok(FileInfoService.CreateImage(file, false));
            return file;
        }

        /// <summary>The patient with one stage and one image, as the patient tab hands it over.</summary>
        private static PatientVO Opened(string patientId, string stageId, FileInfoVO image)
        {
            var patient = Ok(PatientService.GetPatientById(patientId));
            var stage = Ok(StageService.GetRecordById(stageId));
            stage.Images = new List<FileInfoVO> { image };
            patient.Records = new List<StageVO> { stage };
            return patient;
        }

        [Fact]
        public void StartSignsInAndOpensTheMainWindowWithItsFiveTabsAndJoinedControls()
        {
            var form = Start();

            Assert.Equal(ServerFixture.UserId, GlobalVariable.CerphNexUserId);
            var config = GlobalConfig.GetInstance(false);
            Assert.Equal("tordavan", config.FileLibraryConfig.LibraryBucket);
            var tabs = Field<XtraTabControl>(form, "MainTabControl");
            Assert.Equal(new[] { "xtpPatientData", "xtp2DImage", "xtpCTImage", "xtpCloud", "xtpReport" }, tabs.TabPages.Select(p => p.Name));
            Assert.Same(tabs.TabPages[0], tabs.SelectedTabPage);
            Assert.Same(tabs.TabPages[0], Field<PatientControl>(form, "patientControl").Parent);
            Assert.Same(tabs.TabPages[1], Field<Ceph2DContainer>(form, "ceph2DControl").Parent);
            Assert.Same(tabs.TabPages[2], Field<IPRS3DContainer>(form, "iprs3DControl").Parent);
            Assert.Same(tabs.TabPages[3], Field<Control>(form, "cloudControl").Parent);
            Assert.Same(tabs.TabPages[4], Field<ReportControl>(form, "reportControl").Parent);
            Assert.NotNull(Field<ReportControl>(form, "reportControl").GetMeasurementImageEvenHandler);
            // The trial days of the licence check stand in the title.
            Assert.StartsWith("TordaVan 试用剩余天数:", form.Text);
            // Shown: the measurement cache and the periodic cloud sync, started once.
            var queue = Field<SyncQueue>(DataSync.GetInstance(), "syncQueue");
            int Handlers() => (Field<Action<DateTime>>(queue, "ProcessDataFunction")?.GetInvocationList().Length).GetValueOrDefault();
            int before = Handlers();
            form.Show();
            Application.DoEvents();
            Assert.Equal(before + 1, Handlers());
        }

        [Fact]
        public void StartStopsWhenTheConfigServiceAnswersNeitherModeOrTheLoginIsClosed()
        {
            var messages = new List<string>();
            typeof(ServiceApiConfig).GetField("BaseUri").SetValue(null, server.BaseUrl + "nothing/");
            OnDialogs(Keep(messages));
            Assert.Null(MainForm.Program.Start(null));   // before the migration tool
            Assert.Contains(messages, m => m.Contains("配置服务连接出错"));

            typeof(ServiceApiConfig).GetField("BaseUri").SetValue(null, server.BaseUrl);
            OnDialogs(login => login.Close());
            Assert.Null(StartProgram());
        }

        [Fact]
        public void StartRemovesASyncLogFolderThatHoldsOnlyEmptyFolders()
        {
            string old = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyncLogs", "old-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(old, "nested"));
            Start();
            Assert.False(Directory.Exists(old));
        }

        [Fact]
        public void TheScreenshotToolStartedFromThe3DTabStaysOpen()
        {
            var form = Start();
            Field<IPRS3DContainer>(form, "iprs3DControl").StartScreenShotEventHandler();
            var tool = Application.OpenForms.OfType<lxzh.MainForm>().Single();
            Assert.True(tool.Visible);
            Assert.NotNull(tool.GetBitmapEventHandler);
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        /// <summary>Keeps a message box's text (Mono's box draws it) and answers OK.</summary>
        private static Action<Form> Keep(List<string> texts) => box =>
        {
            texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            box.DialogResult = DialogResult.OK;
        };

        [Fact]
        public void ThePatientsReportOpensInTheReportTabWithItsReports()
        {
            var form = Start();
            string patientId = NewPatient("R001"), stageId = NewStage(patientId, "Start");
            var report = NewImage(patientId, stageId, ImageTypeEnum.Report);

            Field<PatientControl>(form, "patientControl").OpenReportAction(Ok(PatientService.GetPatientById(patientId)));

            var tabs = Field<XtraTabControl>(form, "MainTabControl");
            Assert.Equal("xtpReport", tabs.SelectedTabPage.Name);
            var reports = (List<ReportImage>)Field<GridControl>(Field<ReportControl>(form, "reportControl"), "ReportGrid").DataSource;
            Assert.Equal(new[] { report.Id }, reports.Select(r => r.ImageUid));
        }

        [Fact]
        public void TheSettingsMenuOpensTheMethodManagerUserManagementSettingsAndAbout()
        {
            var form = Start();
            var opened = new List<Form>();
            string license = null;
            Action<Form> keep = f => { opened.Add(f); license = license ?? All(f).Select(c => c.Text).FirstOrDefault(t => t.Contains("试用")); f.Close(); };
            foreach (var item in new[] { "buttonMethManager", "buttonUserManage", "buttonSetting", "barButtonAbout" })
            {
                OnDialogs(item == "buttonSetting" ? (f => { opened.Add(f); f.DialogResult = DialogResult.Cancel; }) : keep);
                Press(form, "设置", item);
            }

            Assert.IsType<FrmMeasurementMethod>(opened[0]);
            Assert.Equal("FrmUserManage", opened[1].GetType().Name);
            Assert.IsType<ConfigurationForm>(opened[2]);
            Assert.IsType<FrmAbout>(opened[3]);
            Assert.StartsWith("试用剩余天数:", license);
        }

        /// <summary>Each login, the start's and change user's, makes the account's local user the current one.</summary>
        [Fact]
        public void ChangeUserLogsOutAndSignsInAgain()
        {
            string local = Ok(UsersService.CreateUser(new UsersVO { Account = Phone, RealName = "Doctor", RoleId = "doctor", Password = "pw" }));
            var form = Start();
            Assert.Equal(local, GlobalConfig.GetInstance(false).CurrentUser.Id);
            form.Show();
            var shown = new List<string>();
            OnDialogs(box => box.DialogResult = DialogResult.OK, login => { shown.Add(login.GetType().Name); Assert.False(form.Visible); SignIn(login); });

            Press(form, "用户", "buttonChangeUser");

            Assert.Equal(new[] { "FrmLogin" }, shown);
            Assert.True(form.Visible);
            Assert.Equal(ServerFixture.UserId, GlobalVariable.CerphNexUserId);
            Assert.Equal(local, GlobalConfig.GetInstance(false).CurrentUser.Id);
        }

        [Fact]
        public void IdleLogoutComesAfterTheSetIntervalAndAKeyPressStartsItAgain()
        {
            var form = Start();
            form.Show();
            GlobalConfig.GetInstance(false).SystemConfig.LogoutInterval = LogoutIntervalEnum.FiveMinutes;
            Call(form, "InstanceHook");
            Assert.Equal(300, Field<int>(form, "logoutSecond"));
            Assert.True(Field<Timer>(form, "timerLogout").Enabled);

            // A key pressed in the program (the hook's message filter under Mono) clears the idle count.
            typeof(Main).GetField("idleTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 200);
            var key = Message.Create(form.Handle, 0x100, (IntPtr)Keys.A, IntPtr.Zero);
            Field<KeyboardHook>(form, "keyboardHook").PreFilterMessage(ref key);
            Assert.Equal(0, Field<int>(form, "idleTime"));

            var shown = new List<string>();
            OnDialogs(login => { shown.Add(login.GetType().Name); SignIn(login); });
            for (int tick = 0; tick < 300; tick++) Call(form, "TimerLogout_Tick", null, EventArgs.Empty);
            Assert.Empty(shown);
            Call(form, "TimerLogout_Tick", null, EventArgs.Empty);
            Assert.Equal(new[] { "FrmLogin" }, shown);
            Assert.Equal(0, Field<int>(form, "idleTime"));
        }

        [Fact]
        public void ACephImageOpensIn2DAndItsTracingSoftLineAndColourAreSaved()
        {
            var form = Start();
            string patientId = NewPatient("C001"), stageId = NewStage(patientId, "Start");
            var image = NewImage(patientId, stageId, ImageTypeEnum.CephImage);

            Field<PatientControl>(form, "patientControl").OpenImageAction(Opened(patientId, stageId, image), null);

            Assert.Equal("xtp2DImage", Field<XtraTabControl>(form, "MainTabControl").SelectedTabPage.Name);
            var ceph = Field<Ceph2DContainer>(form, "ceph2DControl");
            Assert.Equal(image.Id, ceph.CurrentImage.Id);
            Assert.Equal(image.Id, Field<FileInfoVO>(form, "currentCephImage").Id);
            string history = History(("S", 0, 0)), softLine = History(("Sn", 5, 5));
            ceph.SaveHistoryEventHandler(image.Id, history);
            ceph.SaveAutoLineEventHandler(image.Id, softLine);
            ceph.SaveImageHistoryColorEventHandler(image.Id, Color.FromArgb(255, 0, 128, 255));

            var saved = Ok(FileInfoService.GetImageById(image.Id)).FileIpsExpansionVO;
            Assert.Equal(history, saved.HistoryPath);
            Assert.Equal(MD5Helper.MD5File(history), saved.Md5);
            Assert.Equal(softLine, saved.AutoSoftline);
            Assert.Equal(Color.FromArgb(255, 0, 128, 255).ToArgb(), saved.HistoryColor.ToArgb());
        }

        [Fact]
        public void AQuestionsCephalogramOpensIn2DWithItsPatientTracingAndSoftLineAsTheCloudPatient()
        {
            var form = Start();
            // A question in the cloud consultation's local store, its lateral cephalogram with a tracing and a soft line.
            using (var db = new SQliteDbContext()) db.Database.Initialize(true);
            var question = new OnlineQuestion
            {
                ID = Guid.NewGuid().ToString(), RecordID = Guid.NewGuid().ToString(), Phase = PhaseEnum.Before, VisitTime = DateTime.Today,
                RefPatient = new OnlinePatient { ID = Guid.NewGuid().ToString(), Code = "Q001", Name = "李四" }
            };
            var ceph = new OnlineImage
            {
                ID = Guid.NewGuid().ToString(), QuestionID = question.ID, ImageType = ImageTypeEnum.LateralHead, DataType = FileGroup.Image, CreateTime = DateTime.Now,
                ImagePath = Png("ceph.png"), Thumbnail = Png("thumbnail.png"), HistoryPath = History(("S", 0, 0)), AutoSoftline = History(("Sn", 5, 5))
            };
            new OnlineImageAdapter().CreateImages(new List<OnlineImage> { ceph });
            var cloud = Field<CloudDiagnosisControl>(form, "cloudControl");
            cloud.SetPatients();
            var stage = Field<TreatmentStageControl>(cloud, "questionControl");
            stage.SetQuestionInfo(question, 0);
            var xrays = Field<ImageDisplayControl>(stage, "imageDisplayControl1");

            Call(xrays, "PictureEdit_MouseDoubleClick", Field<PictureEdit>(xrays, "peLateralHead"), new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));

            Assert.Equal("xtp2DImage", Field<XtraTabControl>(form, "MainTabControl").SelectedTabPage.Name);
            Assert.Equal(ceph.ImagePath, Field<Ceph2DContainer>(form, "ceph2DControl").CurrentImage.Path);
            Assert.Equal("李四", Field<PatientVO>(form, "currentPatient").PatientName);
            Assert.Equal(ceph.HistoryPath, Field<string>(form, "currentHistoryPath"));
            Assert.Equal(ceph.AutoSoftline, Field<string>(form, "currentAutoSoftline"));
            Assert.False(GlobalConfig.GetInstance(false).IsOpenFromBase);
        }

        [Fact]
        public void AReplysTracingOpensIn2DOnTheQuestionsCephalogramFetchedFromTheCloud()
        {
            ProgramMapper.Ensure();
            var form = Start();
            using (var db = new SQliteDbContext()) db.Database.Initialize(true);
            var cloud = Field<CloudDiagnosisControl>(form, "cloudControl");
            cloud.SetPatients();
            // Signed in to the cloud stand-in, which alone holds the question's lateral cephalogram (the local store has its row and thumbnail).
            foreach (var type in new[] { typeof(CloudHttp), typeof(QuanoVio.CephPro.CloudDiagnosis.WebApi.OnlineLazyLoadHelper) })
                type.GetField("BaseUri", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, server.BaseUrl + "cloud/");
            var config = GlobalConfig.GetInstance(false);
            config.AccessToken = "cloud-token";
            config.SystemConfig.CloudImagePath = Path.Combine(folder, "cloud");
            var question = new OnlineQuestion
            {
                ID = Guid.NewGuid().ToString(), RecordID = Guid.NewGuid().ToString(), Phase = PhaseEnum.Before, VisitTime = DateTime.Today, LatestReplyTime = DateTime.Now,
                RefPatient = new OnlinePatient { ID = Guid.NewGuid().ToString(), Code = "R001", Name = "王五" }
            };
            var ceph = new OnlineImage
            {
                ID = Guid.NewGuid().ToString(), QuestionID = question.ID, ImageType = ImageTypeEnum.LateralHead, DataType = FileGroup.Image, CreateTime = DateTime.Now,
                ImagePath = CloudHttp.PostChunkUploadAndGetPath(Png("ceph.png"), CloudHttp.CephQuestionChunkUploadApi), Thumbnail = Png("thumbnail.png")
            };
            question.Images = new List<OnlineImage> { ceph };
            new OnlineQuestionAdapter().CreateNonemptyQuestion(question);
            new OnlineImageAdapter().CreateImages(new List<OnlineImage> { ceph });
            var reply = new OnlineReply
            {
                ID = Guid.NewGuid().ToString(), QuestionID = question.ID, UserType = UserTypeEnum.Expert, CreateTime = DateTime.Now, ReplyNote = "Class II",
                HistoryPath = History(("S", 0, 0)), AutoSoftline = History(("Sn", 5, 5))
            };
            new OnlineReplyAdapter().CreateOrUpdateReply(reply);
            var stage = Field<TreatmentStageControl>(cloud, "questionControl");
            stage.SetQuestionInfo(question, 0);
            // The reply's row double-clicked in the list of replies.
            Field<AnswerGridControl>(stage, "answerGridControl1").ChangeViewEvent(false, 0);

            var messages = new List<string>();
            using (OnDialogs(Keep(messages)))
                Call(Field<AnswerDetailControl>(stage, "answerDetailControl1"), "btnOpenTracing_Click", null, EventArgs.Empty);

            Assert.Empty(messages);
            Assert.Equal("xtp2DImage", Field<XtraTabControl>(form, "MainTabControl").SelectedTabPage.Name);
            var opened = Field<Ceph2DContainer>(form, "ceph2DControl").CurrentImage.Path;
            using (var web = new WebClient())
                Assert.Equal(web.DownloadData(server.BaseUrl + "cloud/" + ceph.ImagePath), File.ReadAllBytes(opened));
            Assert.Equal(reply.HistoryPath, Field<string>(form, "currentHistoryPath"));
            Assert.Equal(reply.AutoSoftline, Field<string>(form, "currentAutoSoftline"));
        }

        [Fact]
        public void OverlayNeedsTwoTracedStagesAndVtoOpensTheCurrentStage()
        {
            var form = Start();
            string patientId = NewPatient("O001"), first = NewStage(patientId, "Pre"), second = NewStage(patientId, "Post");
            var traced = NewImage(patientId, first, ImageTypeEnum.CEPHALOMETRIC, History(("S", 0, 0)));
            var ceph = Field<Ceph2DContainer>(form, "ceph2DControl");
            var messages = new List<string>();
            OnDialogs(Keep(messages));
            Field<PatientControl>(form, "patientControl").OverlappingAction(patientId);
            Assert.Contains(messages, m => m.Contains("至少两个治疗阶段"));

            NewImage(patientId, second, ImageTypeEnum.CEPHALOMETRIC, History(("S", 1, 1)));
            Field<PatientControl>(form, "patientControl").OverlappingAction(patientId);
            Assert.Equal(CephIPSPageType.Overlap, ceph.CurrentPage());
            Assert.Equal("xtp2DImage", Field<XtraTabControl>(form, "MainTabControl").SelectedTabPage.Name);

            Field<PatientControl>(form, "patientControl").OpenImageAction(Opened(patientId, first, traced), null);
            Assert.True(ceph.OpenVTOEventHandler());
            Assert.Equal(CephIPSPageType.VTO, ceph.CurrentPage());
            Assert.Equal(traced.Id, ceph.CurrentImage.Id);
        }

        [Fact]
        public void ARawDataSetAndADicomSeriesOpenInThe3DTab()
        {
            var form = Start();
            string patientId = NewPatient("T001"), stageId = NewStage(patientId, "Start");
            string ct = Path.Combine(folder, "ct");
            Directory.CreateDirectory(ct);
            var header = new LvImageHeader
            {
                CheckTime = DateTime.Today, PixelDataType = LvImageDataType.UnsignedInt16, nx = 4, ny = 3, nz = 2, dx = 0.3f, dy = 0.3f, dz = 0.3f,
                DataFiles = { new LvDataFile { FileName = "volume.raw", DataOffset = 0 } }
            };
            using (var stream = File.Create(Path.Combine(ct, "header.xml"))) new XmlSerializer(typeof(LvImageHeader)).Serialize(stream, header);
            using (var writer = new BinaryWriter(File.Create(Path.Combine(ct, "volume.raw"))))
                for (ushort v = 0; v < 24; v++) writer.Write((ushort)(1000 + v * 10));
            var file = new FileInfoVO
            {
                PatientId = patientId, StageId = stageId, Path = ct, Filename = "ct", Md5 = "ct", Thumbnail = ct, PhotingTime = DateTime.Today, Type = (int)ImageTypeEnum.Other, FileGroup = (int)FileGroup.Raw, Createtime = DateTime.Today,
                FileIpsExpansionVO = new FileIpsExpansionVO { Is3d = true, HistoryPath = "", Voltage = 90, Current = 8 }
            };
            file.Id = Ok(FileInfoService.CreateImage(file, false));

            Field<PatientControl>(form, "patientControl").OpenImageAction(Opened(patientId, stageId, file), null);

            Assert.Equal("xtpCTImage", Field<XtraTabControl>(form, "MainTabControl").SelectedTabPage.Name);
            var view = Field<IPRS3DContainer>(form, "iprs3DControl");
            Assert.Equal(new uint[] { 4, 3, 2 }, view.Image.ImageSize);
            Assert.Equal("张三", view.Image.PatientName);
            Assert.Equal(new Size(4, 3), view.ShownSlice.Size);

            // A DICOM series, as the imports file it.
            file = new FileInfoVO
            {
                PatientId = patientId, StageId = stageId, Path = ScanData.Series(Path.Combine(folder, "series"), "1.2.3", 2), Filename = "series", Md5 = "series", Thumbnail = ct, PhotingTime = DateTime.Today, Type = (int)ImageTypeEnum.Other, FileGroup = (int)FileGroup.DCM, Createtime = DateTime.Today,
                FileIpsExpansionVO = new FileIpsExpansionVO { Is3d = true, HistoryPath = "" }
            };
            file.Id = Ok(FileInfoService.CreateImage(file, false));
            Field<PatientControl>(form, "patientControl").OpenImageAction(Opened(patientId, stageId, file), null);
            Assert.Equal(new uint[] { 8, 8, 2 }, Field<IPRS3DContainer>(form, "iprs3DControl").Image.ImageSize);
        }

        [Fact]
        public void AScreenshotOfThe2DTabGoesToTheReport()
        {
            var form = Start();
            string patientId = NewPatient("S001"), stageId = NewStage(patientId, "Start");
            var image = NewImage(patientId, stageId, ImageTypeEnum.CephImage);
            var patients = Field<PatientControl>(form, "patientControl");
            patients.OpenReportAction(Ok(PatientService.GetPatientById(patientId)));
            patients.OpenImageAction(Opened(patientId, stageId, image), null);

            string shot = Png("shot.jpg");
            Field<Ceph2DContainer>(form, "ceph2DControl").SendScreenshotEventHandler(patientId, stageId, shot, ScreenCaptureType.Ceph);

            var stored = Ok(FileInfoService.GetScreenshots(patientId)).Single();
            Assert.Equal(shot, stored.Path);
            var listed = (List<ReportImage>)Field<GridControl>(Field<ReportControl>(form, "reportControl"), "ImageGrid").DataSource;
            Assert.Contains(stored.Id, listed.Select(r => r.ImageUid));
        }

        [Fact]
        public void ANewCephImageOfTheStageTakesThePlaceOfTheOldOne()
        {
            var form = Start();
            string patientId = NewPatient("I001"), stageId = NewStage(patientId, "Start");
            var image = NewImage(patientId, stageId, ImageTypeEnum.CephImage);
            GlobalConfig.GetInstance(false).SystemConfig.ServerImagePath = Path.Combine(folder, "images");
            Field<PatientControl>(form, "patientControl").OpenImageAction(Opened(patientId, stageId, image), null);

            string ceph = Png("ceph.png");
            Field<Ceph2DContainer>(form, "ceph2DControl").SaveImageEventHandler(ceph, ImageTypeEnum.CephImage);

            var added = Ok(FileInfoService.GetImagesByRecordID(stageId)).Single();
            Assert.Equal((int)ImageTypeEnum.CephImage, added.Type);
            Assert.Equal(Path.Combine(folder, "images", "张三I001", "image", added.Id, "ceph.png"), added.Path);
            Assert.Equal(File.ReadAllBytes(ceph), File.ReadAllBytes(added.Path));
            var detached = Ok(FileInfoService.GetImageById(image.Id));
            Assert.Equal((int)ImageTypeEnum.Other, detached.Type);
            Assert.True(string.IsNullOrEmpty(detached.StageId));
        }

        [Fact]
        public void SmartImportTakesAFolderLaidOutByTheRulesAsItsPatient()
        {
            var form = Start();
            GlobalConfig.GetInstance(false).SystemConfig.ServerImagePath = Path.Combine(folder, "images");
            // rules.txt: the chosen folder is <Name>_<ID>; its pictures lie anywhere below it.
            string chosen = Directory.CreateDirectory(Path.Combine(folder, "smart", "李四_B001", "face")).Parent.FullName;
            File.Move(Png("front.png"), Path.Combine(chosen, "face", "front.png"));
            var dialogForm = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            OnDialogs(dialog =>
            {
                var browser = (FolderBrowserDialog)dialogForm.GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(browser, chosen);
                dialog.DialogResult = DialogResult.OK;
            });

            Field<PatientControl>(form, "patientControl").BatchImportPatientAction();

            var patient = Ok(PatientService.GetPatientByCode("B001")).Single();
            Assert.Equal("李四", patient.PatientName);
            var image = Ok(FileInfoService.GetImagesByPatientID(patient.Id)).Single();
            Assert.Equal(File.ReadAllBytes(Path.Combine(chosen, "face", "front.png")), File.ReadAllBytes(image.Path));
            Assert.NotEmpty(Ok(StageService.GetRecords(patient.Id)));
        }

        [Fact]
        public void APictureCopiedIntoTheWatchedFolderIsImportedForThePatientItsFolderNames()
        {
            Start();
            // rules.txt: a folder <Name>_<ID> in the watched one is the patient's.
            string watched = Directory.CreateDirectory(Path.Combine(folder, "watched")).FullName;
            string patientFolder = Directory.CreateDirectory(Path.Combine(watched, "王五_W001")).FullName;
            var logic = QuanoVio.CephPro.MainFormBusinessLogic.Instance;
            var refresh = logic.RefreshResult;
            bool refreshed = false;
            logic.RefreshResult = () => refreshed = true;
            try
            {
                logic.InitializeFileListener(watched);
                // The import asks for the organisation from its worker, in that thread's own loop.
                ShownWindows.OnShown<FrmChoiseOrganInfo>(organ => organ.BeginInvoke(new Action(() =>
                    typeof(FrmChoiseOrganInfo).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(organ, new object[] { null, EventArgs.Empty }))));
                File.Copy(Png("front.png"), Path.Combine(patientFolder, "front.png"));

                ShownWindows.Until(() => refreshed, 30);
            }
            finally
            {
                logic.CloseFileListener();
                logic.RefreshResult = refresh;
            }
            var patient = Ok(PatientService.GetPatientByCode("W001")).Single();
            Assert.Equal("王五", patient.PatientName);
            Assert.Equal(Path.Combine(watched, "王五_W001", "front.png"), Ok(FileInfoService.GetImagesByPatientID(patient.Id)).Single().Path);
            Assert.True(refreshed);
        }

        [Fact]
        public void MeasurementResultsExportToAnExcelFileWithTheItems()
        {
            var form = Start();
            var points = new[] { ("S", 0, 0), ("N", 700, 0), ("A", 700, 700) }
                .Select(p => new PointVO { NameStr = p.Item1, X = p.Item2, Y = p.Item3, BusinessType = (int)IprsBusinessType.CephProMesure }).ToList();
            foreach (var point in points) point.Id = Ok(PointService.CreatePoint(point));
            Ok(ItemService.CreateOrUpdateItemWithPoints(new ItemVO { NameStr = "SNA", ItemType = (int)CephItemType.Angle3P, BusinessType = 0, Mean = "82", Sd = "3.5", MeanT = "82", SdT = "3.5", MeanMale = "82", SdMale = "3.5", MeanTMale = "82", SdTMale = "3.5", Reference = "82", Points = points }));
            Ok(ItemService.CreateOrUpdateItemWithPoints(new ItemVO { NameStr = "S-N", ItemType = (int)CephItemType.PointToPointDistance, BusinessType = 0, Mean = "70", Sd = "3", MeanT = "70", SdT = "3", MeanMale = "70", SdMale = "3", MeanTMale = "70", SdTMale = "3", Reference = "70", Points = points.Take(2).ToList() }));
            Ok(MethodService.CreateMethod(new MethodVO { NameStr = "Steiner", BusinessType = 0, Items = Ok(ItemService.GetItems(0)) }));
            MeasurementMethodHelper.Instance.LoadMeasurementCache();
            string methodId = MeasurementMethodHelper.Instance.CephMethods.Single(m => m.NameStr == "Steiner").Id;
            string history = History(("S", 0, 0), ("N", 700, 0), ("A", 700, 700)), excel = Path.Combine(folder, "excel");

            Assert.True(Field<ReportControl>(form, "reportControl").ExportMeasurementEvenHandler("张三", "Start", methodId, history, 2, excel, 2, false));

            using (var stream = File.OpenRead(Directory.GetFiles(excel, "*.xlsx").Single()))
            {
                var sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                Assert.Equal("Steiner", sheet.GetRow(0).GetCell(0).StringCellValue);
                var rows = Enumerable.Range(2, 2).Select(i => sheet.GetRow(i)).ToDictionary(r => r.GetCell(0).StringCellValue, r => r.GetCell(4).StringCellValue);
                Assert.Equal(new[] { "S-N", "SNA" }, rows.Keys.OrderBy(k => k, StringComparer.Ordinal));
                Assert.Equal(90f, float.Parse(rows["SNA"]), 1);
                Assert.Equal(70f, float.Parse(rows["S-N"]), 1);
            }
        }

        [Fact]
        public void TheQrSortFilesThePicturesAfterASheetUnderThePatientOfItsCode()
        {
            ProgramMapper.Ensure();
            Start();
            string patientId = NewPatient("Q001");
            GlobalConfig.GetInstance(false).SystemConfig.ServerImagePath = Path.Combine(folder, "images");
            Directory.CreateDirectory(Path.Combine(folder, "batch"));
            string before = Png("batch/before.png", 50), first = Png("batch/first.png", 60), second = Png("batch/second.png", 70);
            // The sheet: a page with the patient's code in a corner.
            string sheet = Path.Combine(folder, "batch", "sheet.png");
            using (var page = new Bitmap(620, 880))
            using (var code = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.QR_CODE, Options = { Width = 150, Height = 150 } }.Write("Q001"))
            {
                using (var g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    g.DrawImage(code, 420, 60);
                }
                page.Save(sheet, ImageFormat.Png);
            }
            // The batch is sorted by the pictures' dates: one before the sheet (no patient), the sheet, two after it.
            var files = new[] { before, sheet, first, second };
            for (int i = 0; i < files.Length; i++) File.SetLastWriteTime(files[i], DateTime.Now.AddMinutes(i - 10));

            MainFormBusinessLogic.Instance.QRLoad(Path.Combine(folder, "batch"), "-2");

            var filed = Ok(FileInfoService.GetImagesByPatientID(patientId));
            Assert.Equal(new[] { File.ReadAllBytes(first), File.ReadAllBytes(second) }, filed.Select(f => File.ReadAllBytes(f.Path)).OrderBy(b => b.Length));
        }

        private class FileRows : DataBaseContext<TordaVan.Entity.FileInfo>
        {
            public void Synced(string id) => DB.Updateable<TordaVan.Entity.FileInfo>().SetColumns(f => f.FileSyncState == 3).Where(f => f.Id == id).ExecuteCommand();
        }

        /// <summary>What another process sends with WM_COPYDATA (74).</summary>
        private static void CopyData(Main form, string text)
        {
            var data = new WindowsAPI.COPYDATASTRUCT { lpData = text, cbData = text.Length + 1 };
            IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(data));
            try
            {
                Marshal.StructureToPtr(data, pointer, false);
                var args = new object[] { Message.Create(form.Handle, 74, IntPtr.Zero, pointer) };
                typeof(Main).GetMethod("DefWndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            }
            finally
            {
                Marshal.DestroyStructure(pointer, typeof(WindowsAPI.COPYDATASTRUCT));
                Marshal.FreeHGlobal(pointer);
            }
        }

        [Fact]
        public void TheWebWakeUpOpensALocalImageAndHandsACloudPatientToTheSync()
        {
            var form = Start();
            string patientId = NewPatient("W001"), stageId = NewStage(patientId, "Start");
            var image = NewImage(patientId, stageId, ImageTypeEnum.CephImage);
            new FileRows().Synced(image.Id);

            CopyData(form, JsonConvert.SerializeObject(new UrlInputParaVO { LogInNo = Phone, PatientId = patientId, StageId = stageId, FileId = image.Id }));
            Assert.Equal(image.Id, Field<Ceph2DContainer>(form, "ceph2DControl").CurrentImage.Id);

            // A patient only the cloud holds: the file's record comes from the gateway, and the patient goes to the sync.
            string cloudPatient = "cloud-" + Guid.NewGuid().ToString("N"), cloudFile = "file-" + Guid.NewGuid().ToString("N");
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                web.Headers[HttpRequestHeader.Authorization] = "Bearer " + server.Token();
                web.UploadString(server.BaseUrl + "api/CephNEXService/UpdateFileData",
                    JsonConvert.SerializeObject(new[] { new { FileInfo = new { id = cloudFile, Path = "cloud/ceph.png", Type = (int)ImageTypeEnum.CephImage, FileGroup = (int)FileGroup.Image } } }));
            }
            CopyData(form, JsonConvert.SerializeObject(new UrlInputParaVO { LogInNo = Phone, PatientId = cloudPatient, StageId = "s", FileId = cloudFile }));
            var waited = Stopwatch.StartNew();
            var dao = new SyncExtensionInfoDao();
            while (!dao.GetMustSyncPatientIds(ServerFixture.UserId).Any(i => i.Contains(cloudPatient)) && waited.Elapsed < TimeSpan.FromSeconds(20)) Thread.Sleep(100);
            Assert.Contains(dao.GetMustSyncPatientIds(ServerFixture.UserId), i => i.Contains(cloudPatient) && i.Contains(cloudFile));
        }

        [Fact]
        public void LocalLicenseReadsAFreshTrialRecordAsThirtyDaysAndNoneAsZero()
        {
            var field = typeof(LocalLicense).GetField("SystemDriveRoot", BindingFlags.NonPublic | BindingFlags.Static);
            var previous = field.GetValue(null);
            string root = Path.Combine(folder, "drive");
            try
            {
                field.SetValue(null, root);
                int used = -1;
                Assert.Equal(0, LocalLicense.CheckValidTime(ref used));

                // The installer's step writes the record under the root of its own config.
                string installer = Path.Combine(folder, "InitializeRegistry");
                foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InitializeRegistry")))
                    File.Copy(file, Path.Combine(Directory.CreateDirectory(installer).FullName, Path.GetFileName(file)));
                string config = Path.Combine(installer, "InitializeRegistry.exe.config");
                File.WriteAllText(config, File.ReadAllText(config).Replace("/var/lib/QuanoVio", root));
                using (var run = Process.Start(new ProcessStartInfo("mono", "InitializeRegistry.exe") { WorkingDirectory = installer, UseShellExecute = false }))
                    Assert.True(run.WaitForExit(60000));

                Assert.Equal(30, LocalLicense.CheckValidTime(ref used));
                Assert.Equal(0, used);
            }
            finally
            {
                field.SetValue(null, previous);
            }
        }
    }
}

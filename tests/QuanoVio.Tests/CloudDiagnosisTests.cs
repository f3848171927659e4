using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Util;
using System.Windows.Forms;
using AutoMapper;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraTab;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json.Linq;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudDiagnosis;
using QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm;
using QuanoVio.CephPro.CloudDiagnosis.Common;
using QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.DBRecordLib;
using QuanoVio.CephPro.DBRecordLib.AutoMapper;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.Online;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephPro.Utility.ImageTool;
using QuanoVio.CephPro.UtilityTool.SignalR;
using Xunit;
using CloudHttp = QuanoVio.CephPro.CloudDiagnosis.WebApi.HttpHelper;
using GatewayHttp = QuanoVio.CephPro.UserCenter.WebApi.HttpHelper;

namespace QuanoVio.Tests
{
    /// <summary>
    /// The cloud consultation (016) against the server stand-in's cloud and AI routes: the doctor
    /// 13800000001 asks, the expert 13800000002 answers; the local store (040) and the data layer
    /// in a temp folder.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class CloudDiagnosisTests : LocalDatabaseTest
    {
        private const long Doctor = 1001, Expert = 1002;
        private const string DoctorPhone = "13800000001", DoctorPassword = "doctor123", ExpertPhone = "13800000002", ExpertPassword = "expert123";
        private readonly ServerFixture server;
        private readonly GlobalConfig config;
        private readonly string cloud;
        private readonly List<string> messageBoxes = new List<string>();
        private readonly List<IDisposable> timers = new List<IDisposable>();

        public CloudDiagnosisTests(ServerFixture server)
        {
            this.server = server;
            cloud = server.BaseUrl + "cloud/";
            HttpEncoder.Current = HttpEncoder.Default;
            GlobalVariable.CerphNexUserId = ServerFixture.UserId;
            GlobalConfig.ResetGlobalConfig();
            config = GlobalConfig.GetInstance(false);
            config.SystemConfig.CloudImagePath = Path.Combine(folder, "cloud");
            config.SystemConfig.ServerImagePath = Path.Combine(folder, "images");
            config.AccessToken = config.EncryptedAccessToken = null;
            config.OnlineUserId = 0;
            config.CurrentOnlineUser = null;
            config.CurrentNexUser = null;
            config.NetworkAvailable = true;
            config.FileLibraryConfig = new FileLibraryVO { Id = "library-1", LibraryRoot = server.BaseUrl.TrimEnd('/'), LibraryBucket = "tordavan", LibraryType = 0 };
            // The addresses the program reads from its config, here the stand-in's free port.
            foreach (var type in new[] { typeof(CloudHttp), typeof(OnlineHelper), typeof(OnlineLazyLoadHelper) })
                Set(type, "BaseUri", cloud);
            Set(typeof(OnlineHelper), "SocketUrl", cloud + "signalr-cephHub");
            foreach (var type in new[] { typeof(OnlineHelper), typeof(OnlineLazyLoadHelper) })
            {
                Set(type, "basePath", config.SystemConfig.CloudImagePath);
                Set(type, "avatarPath", Path.Combine(folder, "CloudAvatar"));
            }
            Set(typeof(LvMosaicHelper), "ServiceAddress", server.BaseUrl + "ai/eyes/mosaicCephNEX");
            Set(typeof(AlgorithmDispatchHelper), "aiResultUrl", server.BaseUrl + "ai/");
            server.UseAsGateway();
            GatewayHttp.UserAccessToken = GatewayHttp.RefreshToken = null;
            GatewayHttp.TokenExpirationTime = DateTime.MinValue;
            OnlineHelper.CloudMessageAction = null;
            // EF makes the store's tables once a process for a connection string: this test's new file gets them here.
            using (var db = new SQliteDbContext()) db.Database.Initialize(true);
            ProgramMapper.Ensure();
        }

        public override void Dispose()
        {
            timers.ForEach(t => t.Dispose());
            OnlineHelper.StopSocketService();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            base.Dispose();
        }

        private static void Set(Type type, string name, object value) =>
            type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);

        private static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); ; type = type.BaseType)
                if (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) is FieldInfo field) return (T)field.GetValue(owner);
        }

        private static void Click(object owner, string handler) =>
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });

        /// <summary>Runs the window loop until the condition holds, closing the message boxes it
        /// shows (their texts are kept in messageBoxes).</summary>
        private void WaitFor(Func<bool> condition, int seconds = 30)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Closes each message box the next actions show, from inside its modal loop.</summary>
        private void CloseMessageBoxes()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messageBoxes.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                    box.Close();
                }
            };
            timer.Start();
        }

        /// <summary>Picks a file in the next open-file dialog: Mono's dialog window, its file view, its
        /// file name box and its Open button. The view is moved to the folder above the file's,
        /// where it finds no pictures to make thumbnails of (its thread for them outlives the dialog).</summary>
        private static void ChooseFile(string path)
        {
            var above = Path.GetDirectoryName(Path.GetDirectoryName(path));
            var name = Path.Combine(Path.GetFileName(Path.GetDirectoryName(path)), Path.GetFileName(path));
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    var open = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                    if (open == null) continue;
                    timer.Dispose();
                    var view = dialog.Controls.Cast<Control>().First(c => c.GetType().Name == "MWFFileView");
                    view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, above });
                    dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = name;
                    open.PerformClick();
                }
            };
            timer.Start();
        }

        private static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>The program's cloud sign-in (OnlineHelper.Login), which keeps the token for the calls after it.</summary>
        private void LogIn(string phone, string password)
        {
            var response = OnlineHelper.Login(phone, password);
            Assert.True(response.LoginStatus == LoginStatusEnum.LoginSuccess, response.Message);
        }

        /// <summary>The gateway's sign-in (user center), whose token the AI services take.</summary>
        private void SignInToGateway()
        {
            var md5 = QuanoVio.CephPro.UserCenter.WebApi.Md5Helper.Md5By32(ServerFixture.Password);
            var result = GatewayHttp.Instance.LoginNew(ServerFixture.UserName, md5);
            Assert.True(result.Success, result.Error?.message);
            config.CurrentNexUser = new NexuserVO { UserId = result.ResultInfo, UserName = ServerFixture.UserName, Password = md5 };
        }

        /// <summary>The other party's client: its own token and a JSON call of the cloud API.</summary>
        private string CloudToken(string phone, string password) =>
            (string)Call(null, "api/TokenAuth/Authenticate", new { userNameOrPhone = phone, password })["result"]["accessToken"];

        private JObject Call(string token, string route, object body)
        {
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                if (token != null) web.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
                return JObject.Parse(web.UploadString(cloud + route, JObject.FromObject(body).ToString()));
            }
        }

        private string Picture(string name, int width, int height, int seed = 1)
        {
            var path = Path.Combine(folder, name);
            var random = new Random(seed);
            using (var image = new Bitmap(width, height))
            {
                for (int x = 0; x < width; x += 4)
                    for (int y = 0; y < height; y += 4)
                        using (var g = Graphics.FromImage(image))
                        using (var brush = new SolidBrush(Color.FromArgb(random.Next(256), random.Next(256), random.Next(256))))
                            g.FillRectangle(brush, x, y, 4, 4);
                image.Save(path, name.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>A question of the doctor's to the expert on the cloud, with a photo uploaded as the program uploads.</summary>
        private JObject AskOnTheCloud(string doctorToken, string patientName, string note)
        {
            var photo = CloudHttp.PostChunkUploadAndGetPath(Picture(patientName + ".jpg", 300, 200), CloudHttp.CephQuestionChunkUploadApi);
            Assert.StartsWith("files/", photo);
            var id = Guid.NewGuid().ToString();
            var patientId = Guid.NewGuid().ToString();
            var question = JObject.FromObject(new
            {
                ID = id, PatientID = patientId, RefOnlineExpertID = Expert, QuestionNote = note, Phase = 0,
                CreateTime = DateTime.Now, LatestReplyTime = DateTime.Now, VisitTime = DateTime.Today, RecordCreateTime = DateTime.Today,
                RefPatient = new { ID = patientId, Code = "C" + patientName, Name = patientName, Gender = "男", Age = 12, Complaint = "牙不齐", TagsStr = "[]" },
                Images = new[] { new { ID = Guid.NewGuid().ToString(), QuestionID = id, PatientID = patientId, ImageType = (int)ImageTypeEnum.Face, DataType = (int)FileGroup.Image, ImagePath = photo, Thumbnail = photo, CreateTime = DateTime.Now } }
            });
            Assert.True((bool)Call(doctorToken, "api/services/app/CephProQaHelper/InsertQuestion", question)["success"]);
            return question;
        }

        [Fact]
        public void RegistersWithTheSmsCodeAndLicencePhotoAndLogsIn()
        {
            var phone = "138" + new Random().Next(10000000, 99999999);
            var form = Shown(new FrmOnlineRegister());
            Field<TextEdit>(form, "txtPhoneNumber").Text = phone;
            Click(form, "btnGetVerificationCode_Click");
            var code = (string)server.Stored("codes")[phone];
            Assert.NotNull(code);
            Field<TextEdit>(form, "txtVerificationCode").Text = code;
            Field<TextEdit>(form, "txtPassword").Text = Field<TextEdit>(form, "txtRepeatPassword").Text = "secret99";
            Field<TextEdit>(form, "txtRealName").Text = "Wang Fang";
            Field<TextEdit>(form, "txtHospitalName").Text = "Sunny Clinic";
            Field<TextEdit>(form, "txtHospitalAddress").Text = "1 Main Road";
            Field<RadioGroup>(form, "rdgSex").SelectedIndex = 1;
            Field<CheckEdit>(form, "chkAgreeProtocol").Checked = true;
            form.GetType().GetField("localCertificationImagePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Picture("licence.png", 200, 120));

            CloseMessageBoxes();
            Click(form, "btnRegister_Click");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            var registered = server.Stored("onlineUsers").Properties().Select(p => (JObject)p.Value).Single(u => (string)u["PhoneNumber"] == phone);
            Assert.Equal("Wang Fang", (string)registered["RealName"]);
            Assert.Equal(2, (int)registered["Gender"]);
            // The licence photo is on the server under the path the registration names.
            using (var web = new WebClient())
                Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "licence.png")), web.DownloadData(cloud + (string)registered["UserImage"]));
            var local = new OnlineUserAdapter().GetOnlineUserById((long)registered["OnLineUserId"]);
            Assert.Equal(phone, local.UserName);
            Assert.Equal(UserStateEnum.Disable, local.UserState);
            Assert.False(string.IsNullOrEmpty(config.AccessToken));

            // Signed in again, the account waits for its review.
            var login = OnlineHelper.Login(phone, "secret99");
            Assert.Equal(LoginStatusEnum.Uncertified, login.LoginStatus);
            Assert.Equal((long)registered["OnLineUserId"], config.OnlineUserId);
            Assert.Equal("Wang Fang", config.CurrentOnlineUser.RealName);
        }

        [Fact]
        public void LoginIsRefusedWithAWrongPassword()
        {
            var login = OnlineHelper.Login(DoctorPhone, "wrong");

            Assert.Equal(LoginStatusEnum.Error, login.LoginStatus);
            Assert.Equal("用户名或密码错误", login.Message);
            Assert.Null(config.AccessToken);
        }

        [Fact]
        public void ReceivesAPushedQuestionAndReplyAndStoresThemLocally()
        {
            var doctorToken = CloudToken(DoctorPhone, DoctorPassword);
            LogIn(ExpertPhone, ExpertPassword);
            var messages = new List<Tuple<string, AnswerStateEnum, string>>();
            OnlineHelper.CloudMessageAction = (message, type, state, id) => { lock (messages) messages.Add(Tuple.Create(message, state, id)); };
            OnlineHelper.StartSocketService();
            // The hub adds the connection to the expert's group just after it starts.
            Thread.Sleep(1500);

            var question = AskOnTheCloud(doctorToken, "Push", "Open bite?");
            var id = (string)question["ID"];
            WaitFor(() => { lock (messages) return messages.Count > 0; });

            Assert.Equal(Tuple.Create("收到Doctor Demo一条新的提问", AnswerStateEnum.UnChecked, id), messages[0]);
            var image = new OnlineImageAdapter().GetImagesByQuestionID(id).Single();
            Assert.True(File.Exists(image.ImagePath));
            Assert.StartsWith(Path.Combine(folder, "cloud", "PushCPush", "image"), image.ImagePath);
            Assert.Equal("Push", new OnlinePatientAdapter().GetPatientByQuestionID(id).Name);
            // Downloaded, the question is no longer waiting for the expert on the server.
            WaitFor(() => !(server.Stored("unread")[Expert.ToString()] ?? new JArray()).Any(u => (string)u["qaId"] == id));

            var photo = CloudHttp.PostChunkUploadAndGetPath(Picture("reply.jpg", 120, 90), CloudHttp.CephQuestionChunkUploadApi);
            var replyId = Guid.NewGuid().ToString();
            Call(doctorToken, "api/services/app/CephProQaHelper/InsertReply", new
            {
                ID = replyId, QuestionID = id, ReceiverID = Expert, ReplyNote = "Also crowding", CreateTime = DateTime.Now, UserType = 0,
                Images = new[] { new { ID = Guid.NewGuid().ToString(), ReplyID = replyId, ImagePath = photo, Thumbnail = photo, CreateTime = DateTime.Now } }
            });
            WaitFor(() => { lock (messages) return messages.Count > 1; });

            // The expert is the other party to the question: the reply waits in their list.
            Assert.Equal(AnswerStateEnum.Asking, messages[1].Item2);
            var reply = new OnlineReplyAdapter().GetReplyList(id).Single();
            Assert.Equal("Also crowding", reply.ReplyNote);
            Assert.True(File.Exists(reply.Images.Single().Thumbnail));
        }

        [Fact]
        public void PullsPendingQuestionsAndTheExpertList()
        {
            var id = (string)AskOnTheCloud(CloudToken(DoctorPhone, DoctorPassword), "Pull", "Deep bite?")["ID"];
            LogIn(ExpertPhone, ExpertPassword);

            OnlineHelper.GetUnDownloadedData();

            WaitFor(() => new OnlineImageAdapter().GetImagesByQuestionID(id).Count == 1);
            WaitFor(() => !(server.Stored("unread")[Expert.ToString()] ?? new JArray()).Any(u => (string)u["qaId"] == id));
            Assert.Equal("Pull", new OnlinePatientAdapter().GetPatientByQuestionID(id).Name);
            var expert = new OnlineUserAdapter().GetAuthenticatedExperts().Single();
            Assert.Equal(Expert, expert.OnLineUserId);
            Assert.Equal("Expert Demo", expert.RealName);
        }

        /// <summary>The login window (FrmOnlineLogin) filled and its button pressed.</summary>
        private void SignInThroughTheLoginWindow(string phone, string password)
        {
            var form = Shown(new FrmOnlineLogin());
            Field<TextEdit>(form, "teUserName").Text = phone;
            Field<TextEdit>(form, "tePassword").Text = password;
            Click(form, "btnLogin_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        private static HubConnection Hub() => (HubConnection)typeof(OnlineHelper).GetField("_hubProxy", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        [Fact]
        public void ASignInThroughTheLoginWindowPullsWhatCameWhileSignedOutAndTakesPushesUntilTheNextSignIn()
        {
            var doctorToken = CloudToken(DoctorPhone, DoctorPassword);
            var pending = (string)AskOnTheCloud(doctorToken, "Away", "Crossbite?")["ID"];

            SignInThroughTheLoginWindow(ExpertPhone, ExpertPassword);

            WaitFor(() => new OnlineImageAdapter().GetImagesByQuestionID(pending).Count == 1);
            WaitFor(() => !(server.Stored("unread")[Expert.ToString()] ?? new JArray()).Any(u => (string)u["qaId"] == pending));
            var expertHub = Hub();
            WaitFor(() => expertHub.State == HubConnectionState.Connected);
            // The hub adds the connection to the expert's group just after it starts.
            Thread.Sleep(1500);
            var pushed = (string)AskOnTheCloud(doctorToken, "Here", "Overbite?")["ID"];
            WaitFor(() => new OnlineImageAdapter().GetImagesByQuestionID(pushed).Count == 1);

            // Another user's sign-in leaves no connection of the expert's.
            SignInThroughTheLoginWindow(DoctorPhone, DoctorPassword);
            WaitFor(() => expertHub.State == HubConnectionState.Disconnected);
            Assert.NotSame(expertHub, Hub());
        }

        /// <summary>A patient of the data layer with a first visit holding a lateral cephalogram, a face photo and an intraoral photo.</summary>
        private PatientVO PatientWithImages()
        {
            var patientId = PatientService.CreatePatient(new PatientVO { Code = "P100", PatientName = "Zhang San", Sex = 1, Birthday = DateTime.Today.AddYears(-12), Tegistrationtime = DateTime.Today, Visittime = DateTime.Today }).ResultInfo;
            var stageId = StageService.CreateRecord(new StageVO { PatientId = patientId, Name = "初诊", StageType = (int)PhaseEnum.Before, VisitTime = DateTime.Today }).ResultInfo;
            foreach (var image in new[] { Tuple.Create(ImageTypeEnum.LateralHead, 400, 300), Tuple.Create(ImageTypeEnum.Face, 1200, 900), Tuple.Create(ImageTypeEnum.TopTooth, 300, 200) })
            {
                var path = Picture(image.Item1 + ".jpg", image.Item2, image.Item3, (int)image.Item1);
                Assert.True(FileInfoService.CreateImage(new FileInfoVO
                {
                    PatientId = patientId, StageId = stageId, Path = path, Thumbnail = path, Filename = Path.GetFileName(path), Md5 = ImageUtils.GetHashString(path),
                    Type = (int)image.Item1, FileGroup = (int)FileGroup.ImagesFile, FileIpsExpansionVO = new FileIpsExpansionVO { Is3d = false }
                }, false).Success);
            }
            return PatientService.GetPatientById(patientId).ResultInfo;
        }

        [Fact]
        public void AsksAnExpertThroughTheQuestionWizard()
        {
            SignInToGateway();
            LogIn(DoctorPhone, DoctorPassword);
            OnlineHelper.GetCloudExperts();
            var patient = PatientWithImages();
            var notices = new List<string>();
            var released = new ManualResetEventSlim();
            var form = Shown(new FrmCloudQuestion(patient) { NotifyMessageHandler = (m, t) => notices.Add(m), ReleaseAskQuestionAction = released.Set });
            var id = config.CurrentQuestion.ID;

            // Step 1: the expert.
            Field<TileView>(form, "tileViewExpertInfo").FocusedRowHandle = 0;
            Click(form, "btnExpertNextStep_Click");
            // Step 2: the first visit's images fill their slots.
            Assert.NotNull(Field<PictureEdit>(form, "peLateralHead").Image);
            Assert.NotNull(Field<PictureEdit>(form, "peFace").Image);
            // An empty slot takes a photo from the disk into the visit.
            var smile = Field<PictureEdit>(form, "peFaceSmile");
            Assert.Null(smile.Image);
            CloseMessageBoxes();
            var chosen = Path.Combine(folder, "import", "photos", "smile.jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(chosen));
            File.Move(Picture("smile.jpg", 600, 450), chosen);
            ChooseFile(chosen);
            form.GetType().GetMethod("Control_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { smile, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Assert.True(smile.Image != null, string.Join("|", messageBoxes));
            var imported = FileInfoService.GetImagesByRecordID(StageService.GetRecords(patient.Id).ResultInfo.Single().Id).ResultInfo
                .Single(f => f.Type == (int)ImageTypeEnum.FaceSmile);
            Assert.Equal(Path.Combine(folder, "images", "Zhang SanP100", "image"), Path.GetDirectoryName(imported.Path));
            Click(form, "btnImageNextStep_Click");
            // Step 3: the exam pages; the question is written on the last.
            var pages = Field<List<CloudQuestionBaseControl>>(form, "userControlList");
            Field<MemoEdit>(pages.OfType<QuestionsControl>().Single(), "mmeQuestion").Text = "Extraction needed?";
            Field<MemoEdit>(pages.OfType<DiagnoseControl>().Single(), "mmeDiagnose").Text = "Class II";
            Click(form, "btnConfirm_Click");
            Assert.True(released.Wait(TimeSpan.FromSeconds(60)));

            Assert.Equal(new[] { "发送提问成功！" }, notices);
            var sent = (JObject)server.Stored("questions")[id];
            Assert.Equal("Extraction needed?", (string)sent["QuestionNote"]);
            Assert.Equal("Class II", (string)sent["DiagnoseNote"]);
            Assert.Equal(Expert, (long)sent["RefOnlineExpertID"]);
            Assert.Equal("Zhang San", (string)sent["RefPatient"]["Name"]);
            Assert.Equal(4, sent["Images"].Count());
            Assert.All(sent["Images"], i => Assert.StartsWith("files/", (string)i["ImagePath"]));
            Assert.Contains(server.Stored("unread")[Expert.ToString()], u => (string)u["qaId"] == id);
            // Kept in the local store, the face photo as its masked copy.
            var images = new OnlineImageAdapter().GetImagesByQuestionID(id);
            Assert.Equal(4, images.Count);
            Assert.All(images.Where(i => i.ImageType == ImageTypeEnum.Face || i.ImageType == ImageTypeEnum.FaceSmile), i => Assert.StartsWith("Mosaic", Path.GetFileName(i.ImagePath)));
            Assert.Equal(id, new OnlineQuestionAdapter().GetQuestionDisplayLists(Doctor, 1, 10, out _, "", AnswerStateEnum.Unanswered).Single().QuestionList.Single().ID);
        }

        [Fact]
        public void APictureOfTheQuestionIsTakenOutByItsMenu()
        {
            SignInToGateway();
            LogIn(DoctorPhone, DoctorPassword);
            OnlineHelper.GetCloudExperts();
            var form = Shown(new FrmCloudQuestion(PatientWithImages()));
            Field<TileView>(form, "tileViewExpertInfo").FocusedRowHandle = 0;
            Click(form, "btnExpertNextStep_Click");
            var face = Field<PictureEdit>(form, "peFace");
            var image = (FileInfoVO)face.Tag;

            // A right click on the photo, its menu's item pressed with the mouse, and Yes.
            ShownWindows.OnShown<Form>(box => box.DialogResult = DialogResult.Yes, f => f.GetType().Name == "MessageBoxForm");
            UserMouse.ClickMenuItem(() => UserMouse.Click(face, button: 3), Field<DevExpress.XtraBars.BarItem>(form, "buttonDelete").Caption);

            Assert.Null(face.Image);
            var kept = FileInfoService.GetImageById(image.Id).ResultInfo;
            Assert.Equal((int)ImageTypeEnum.OtherImage, kept.Type);
            Assert.True(string.IsNullOrEmpty(kept.StageId));
        }

        [Fact]
        public void AFileOverTwoMegabytesIsUploadedInChunksAndJoined()
        {
            var file = Path.Combine(folder, "big.raw");
            var bytes = new byte[5 * 1024 * 1024 + 123];
            new Random(7).NextBytes(bytes);
            File.WriteAllBytes(file, bytes);

            var path = CloudHttp.PostChunkUploadAndGetPath(file, CloudHttp.CephQuestionChunkUploadApi);

            Assert.EndsWith(".raw", path);
            using (var web = new WebClient())
                Assert.Equal(bytes, web.DownloadData(cloud + path));
        }

        private static List<LocalQuestionDisplay> Rows(ExpertViewListControl list) =>
            ((IEnumerable<LocalQuestionDisplay>)Field<GridControl>(list, "gridDiagnosis").DataSource ?? new LocalQuestionDisplay[0]).ToList();

        /// <summary>The cloud tab as the main window hosts it.</summary>
        private CloudDiagnosisControl CloudTab()
        {
            var control = new CloudDiagnosisControl { Dock = DockStyle.Fill };
            var form = new Form { ClientSize = new Size(1400, 900) };
            form.Controls.Add(control);
            Shown(form);
            control.SetPatients();
            Application.DoEvents();
            return control;
        }

        [Fact]
        public void BrowsesAndSearchesTheDoctorsQuestionsOnlineAndOffline()
        {
            var doctorToken = CloudToken(DoctorPhone, DoctorPassword);
            var tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            AskOnTheCloud(doctorToken, "Alpha" + tag, "Crossbite?");
            var answered = (string)AskOnTheCloud(doctorToken, "Beta" + tag, "Spacing?")["ID"];
            Call(CloudToken(ExpertPhone, ExpertPassword), "api/services/app/CephProQaHelper/InsertReply",
                new { ID = Guid.NewGuid().ToString(), QuestionID = answered, ReceiverID = Doctor, ReplyNote = "Close the spaces", CreateTime = DateTime.Now, UserType = 2 });
            LogIn(DoctorPhone, DoctorPassword);

            var control = CloudTab();

            // A doctor has no replies page; the unanswered questions are listed first.
            Assert.False(Field<XtraTabPage>(control, "xtraTabPage2").PageVisible);
            var unanswered = Field<DiagnosisListControl>(control, "questionUnansweredControl");
            var answeredList = Field<DiagnosisListControl>(control, "questionAnswerdControl");
            Assert.NotEmpty(Rows(unanswered));
            Field<TextEdit>(control, "teQInput").Text = tag;
            Click(control, "peQSearch_Click");
            Assert.Equal(new[] { "Alpha" + tag }, Rows(unanswered).Select(r => r.RefPatient.Name));
            Assert.Equal("Expert Demo", Rows(unanswered).Single().RefOnlineUser.RealName);
            Click(control, "btnAnsweredQ_Click");
            Field<TextEdit>(control, "teQInput").Text = tag;
            Click(control, "peQSearch_Click");
            Assert.Equal(new[] { "Beta" + tag }, Rows(answeredList).Select(r => r.RefPatient.Name));

            // Signed out, the list comes from the local store, which keeps what was listed (the reply was never downloaded).
            config.AccessToken = null;
            Click(control, "btnUnansweredQ_Click");
            Field<TextEdit>(control, "teQInput").Text = "Alpha" + tag;
            Click(control, "peQSearch_Click");
            Assert.Equal(new[] { "Alpha" + tag }, Rows(unanswered).Select(r => r.RefPatient.Name));
        }

        [Fact]
        public void OpensAQuestionAndItsPhotoInTheImageTool()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            var question = AskOnTheCloud(CloudToken(DoctorPhone, DoctorPassword), "Delta" + tag, "Overjet?");
            LogIn(DoctorPhone, DoctorPassword);
            var control = CloudTab();
            Field<TextEdit>(control, "teQInput").Text = tag;

            // The search lists the question's patient and opens its first stage.
            Click(control, "peQSearch_Click");

            Assert.Equal((string)question["ID"], Field<OnlineQuestion>(control, "currentQuestion").ID);
            Assert.Equal(1, Field<XtraTabControl>(control, "xtpTreatmentStageQ").TabPages.Count);
            var exam = Field<CheckAndAnalysisControl>(Field<TreatmentStageControl>(control, "questionControl"), "checkAndAnalysisControl1");
            var photo = Field<PictureEdit>(exam, "peExtraoralExamination1");
            Assert.NotNull(photo.Image);
            ImageToolForm shown = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                shown = Application.OpenForms.OfType<ImageToolForm>().FirstOrDefault(f => f.Visible);
                if (shown == null) return;
                timer.Dispose();
                shown.Close();
            };
            timer.Start();

            // A double-click downloads the original and shows it in the image tool.
            exam.PictureEdit_MouseDoubleClick(photo, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));

            Assert.NotNull(shown);
            var server = (string)question["Images"][0]["ImagePath"];
            var original = Path.Combine(folder, "cloud", "Delta" + tag + "CDelta" + tag, "image", Path.GetFileName(server));
            using (var web = new WebClient())
                Assert.Equal(web.DownloadData(cloud + server), File.ReadAllBytes(original));
            Assert.Equal(original, new OnlineImageAdapter().GetImagesByQuestionID((string)question["ID"]).Single().ImagePath);
        }

        [Fact]
        public void TheExpertRepliesWithAPicture()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            var id = (string)AskOnTheCloud(CloudToken(DoctorPhone, DoctorPassword), "Gamma" + tag, "Retainer?")["ID"];
            LogIn(ExpertPhone, ExpertPassword);
            var control = CloudTab();

            // An expert is taken to the replies page, with the questions waiting for them.
            Assert.Same(Field<XtraTabPage>(control, "xtraTabPage2"), Field<XtraTabControl>(control, "xtcMain").SelectedTabPage);
            Field<TextEdit>(control, "teAInput").Text = tag;
            Click(control, "peASearch_Click");
            Assert.Equal(id, Field<OnlineQuestion>(control, "currentQuestion").ID);
            var editor = Field<DevExpress.XtraRichEdit.RichEditControl>(control, "recQustionInputA");
            editor.Text = "Wear it at night";
            control.InsertImgEventHandler(new Bitmap(Picture("answer.png", 320, 240)));
            CloseMessageBoxes();
            Click(control, "btnSendA_Click");
            WaitFor(() => messageBoxes.Count > 0);

            Assert.Contains("发送回复成功！", messageBoxes.Single());
            var sent = server.Stored("replies").Properties().Select(p => (JObject)p.Value).Single(r => (string)r["QuestionID"] == id);
            Assert.Contains("Wear it at night", (string)sent["ReplyNote"]);
            Assert.Equal(Expert, (long)sent["SenderID"]);
            Assert.Equal(Doctor, (long)sent["ReceiverID"]);
            var picture = (string)sent["Images"].Single()["ImagePath"];
            Assert.StartsWith("files/", picture);
            Assert.Contains(server.Stored("unread")[Doctor.ToString()], u => (string)u["qaId"] == (string)sent["ID"]);
            var local = new OnlineReplyAdapter().GetReplyList(id).Single();
            Assert.Equal((string)sent["ID"], local.ID);
            Assert.True(File.Exists(local.Images.Single().ImagePath));
            Assert.Equal(0, editor.Document.Shapes.Count());
        }

        [Fact]
        public void AReplyThatCannotReachTheCloudIsReportedAndCanBeSentAgain()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            var id = (string)AskOnTheCloud(CloudToken(DoctorPhone, DoctorPassword), "Theta" + tag, "Retainer?")["ID"];
            LogIn(ExpertPhone, ExpertPassword);
            var control = CloudTab();
            Field<TextEdit>(control, "teAInput").Text = tag;
            Click(control, "peASearch_Click");
            Assert.Equal(id, Field<OnlineQuestion>(control, "currentQuestion").ID);
            Field<DevExpress.XtraRichEdit.RichEditControl>(control, "recQustionInputA").Text = "Wear it at night";

            // The network drops before the text-only reply goes: nothing listens at the cloud's address.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Set(typeof(CloudHttp), "BaseUri", $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/");
            listener.Stop();
            CloseMessageBoxes();
            Click(control, "btnSendA_Click");
            WaitFor(() => messageBoxes.Count > 0);

            Assert.Contains("发送回复失败", messageBoxes.Single());
            Assert.True(Field<SimpleButton>(control, "btnSendA").Enabled);
        }

        private static int Colours(Bitmap image, Rectangle area) =>
            (from x in Enumerable.Range(area.X, area.Width) from y in Enumerable.Range(area.Y, area.Height) select image.GetPixel(x, y).ToArgb()).Distinct().Count();

        [Fact]
        public void FaceMosaicPixelatesTheEyesTheServiceFinds()
        {
            SignInToGateway();
            var source = Picture("face.jpg", 1200, 900);
            var target = Path.Combine(folder, "masked.png");

            Assert.True(new CloudQuestionDataHelper().MosaicProcess(source, target, ImageUtils.GetHashString(source)));

            // The service finds the eyes on a 480-wide copy: boxes of 80 x 30 at (118, 121) and
            // (281, 121), here 2.5 times as large.
            using (var before = new Bitmap(source))
            using (var after = new Bitmap(target))
            {
                foreach (var eye in new[] { new Rectangle(295, 302, 200, 75), new Rectangle(702, 302, 200, 75) })
                {
                    Assert.True(Colours(before, eye) > 500);
                    Assert.True(Colours(after, eye) <= 32, Colours(after, eye).ToString());
                }
                var cheek = new Rectangle(500, 600, 100, 60);
                Assert.Equal(Colours(before, cheek), Colours(after, cheek));
                Assert.Equal(before.GetPixel(550, 620), after.GetPixel(550, 620));
            }
        }

        [Fact]
        public void AlgorithmResultComesBackOverTheHub()
        {
            SignInToGateway();
            var hub = SignalRHelper.GetInstrance();
            hub.connection?.StopAsync().Wait();
            hub.ConnectAsync(server.BaseUrl + "socket?userId=" + config.CurrentNexUser.UserId).Wait();
            var picture = Picture("profile.png", 800, 600);
            var md5 = ImageUtils.GetHashString(picture);
            long sent = 0;

            Result<string> result;
            try
            {
                result = new AlgorithmDispatchHelper().SyncCallAlgorithm(server.BaseUrl + "ai/face/faceanalyseautopoint", picture,
                    "faceanalyseautopoint/" + md5 + "/profile.png", md5, "FaceAnalyseAutoPoint", ref sent);
            }
            finally
            {
                // The program's one hub connection is left closed for the next user of it.
                hub.connection.StopAsync().Wait();
            }

            Assert.True(result.Success, result.Error?.message);
            Assert.Equal(new FileInfo(picture).Length, sent);
            // The landmarks of the face the service found, at the image's size.
            Assert.Equal(new[] { 336f, 360f }, JObject.Parse(result.ResultInfo)["points"]["6"].ToObject<float[]>());
        }
    }
}

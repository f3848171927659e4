using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using FileServer.SDK.Config;
using IPCChannel.Clinent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar.Sync;
using QuanoVio.CephNex.Service;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.WebApi;
using TaskCenter.Data.Tasks;
using TaskCenter.Service;
using TaskCenter.Service.Helper;
using TaskCenterAPI;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>Cloud sync (037) against the server stand-in: table sync, file sync through the
    /// in-process task center, the periodic sync and the membership gate. Each test signs in as a
    /// doctor of its own (so the gateway holds only its rows), on local databases in a temp folder.</summary>
    [Collection(ServerCollection.Name)]
    public class SyncTests : LocalDatabaseTest
    {
        private const string Bucket = "tordavan";
        private readonly ServerFixture server;
        private readonly GlobalConfig config;
        private readonly string userId;
        private readonly string storage;
        private readonly bool autoDownload;

        public SyncTests(ServerFixture server)
        {
            this.server = server;
            // The gateway address the program reads from its config, here the stand-in's free port.
            server.UseAsGateway();
            HttpHelper.UserAccessToken = HttpHelper.RefreshToken = null;
            HttpHelper.TokenExpirationTime = DateTime.MinValue;
            config = GlobalConfig.GetInstance(false);
            config.AuthorityManagement = UserCenterHelper.jurisdictionManagementType = AuthorityManagementType.TordaVan;
            config.NetworkAvailable = true;
            (storage, autoDownload) = (config.SystemConfig.ServerImagePath, config.SystemConfig.IsAutoSyncDownload);
            // What InitializeAfterLogin loads from the configuration service before sync starts.
            config.FileLibraryConfig = new FileLibraryVO { Id = "library-1", LibraryRoot = server.BaseUrl.TrimEnd('/'), LibraryBucket = Bucket, LibraryType = (int)LibraryEnum.FileServer };
            foreach (var type in new[] { typeof(DataSync), typeof(SyncToTaskCenter) })
                type.GetField("baseUri", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, server.BaseUrl);

            var phone = "137" + new Random().Next(10000000, 99999999);
            var password = Md5Helper.Md5By32("sync123");
            PostJson("idsApi/AccountService/SendCode", new { phoneNumber = phone });
            PostJson("idsApi/AccountService/Register", new { phoneNumber = phone, code = (string)server.Stored("codes")[phone], password });
            var login = HttpHelper.Instance.LoginNew(phone, password);
            Assert.True(login.Success, login.Error?.message);
            userId = login.ResultInfo;
            config.CurrentNexUser = new NexuserVO { UserId = userId, UserName = phone, Password = password };
            GlobalVariable.CerphNexUserId = userId;
            KeepLogin();
        }

        public override void Dispose()
        {
            server.SetMember(userId, null);
            UserCenterHelper.Instance.Init();
            config.SystemConfig.ServerImagePath = storage;
            config.SystemConfig.IsAutoSyncDownload = autoDownload;
            base.Dispose();
        }

        /// <summary>The login control keeps the signed-in doctor in this install's local database
        /// (which makes its tables, the sync records among them).</summary>
        private void KeepLogin() => Assert.True(NexuserService.KeepPassword(config.CurrentNexUser).Success);

        private void PostJson(string route, object body)
        {
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                web.UploadString(server.BaseUrl + route, JObject.FromObject(body).ToString());
            }
        }

        /// <summary>A plan with cloud storage, which sync's gate asks the user center for.</summary>
        private void BecomeMember()
        {
            server.SetMember(userId, JObject.FromObject(new
            {
                id = "member-sync", memberName = "Pro", expirationTime = DateTime.Now.AddDays(30),
                permissionInfoVOs = new[] { new { id = "p-cloud", permissionKey = (int)JurisdictionEnum.CloudStorage, permissionName = "数据云端存储", isEnable = true, expansionInfoVOs = new object[0] } }
            }));
            UserCenterHelper.Instance.Init();
        }

        /// <summary>A patient the doctor has turned sync on for, as the patient screen saves it.</summary>
        private string SyncedPatient(string code)
        {
            var created = PatientService.CreatePatient(new PatientVO
            {
                Code = code, PatientName = "Patient " + code, Tegistrationtime = DateTime.Today, Visittime = DateTime.Today, Birthday = DateTime.Today.AddYears(-12), IsSynchro = true
            });
            Assert.True(created.Success, created.Error?.message);
            return created.ResultInfo;
        }

        /// <summary>Another install of the program where the same doctor signs in.</summary>
        private void OtherInstall()
        {
            var other = Path.Combine(folder, "other");
            Directory.CreateDirectory(other);
            AppDomain.CurrentDomain.SetData("DataDirectory", other + Path.DirectorySeparatorChar);
            GlobalVariable.InitDataBase = false;
            GlobalVariable.InitLocalDataBase = false;
            KeepLogin();
        }

        /// <summary>A picture of the patient saved as the import screen saves it, to be uploaded automatically.</summary>
        private string NewImage(string patientId)
        {
            string path = Path.Combine(folder, "face.jpg");
            using (var picture = new Bitmap(64, 48))
                picture.Save(path, ImageFormat.Jpeg);
            var image = FileInfoService.CreateImage(new FileInfoVO
            {
                PatientId = patientId, Path = path, Filename = "face.jpg", Thumbnail = path, Md5 = MD5Helper.MD5File(path),
                Type = (int)ImageTypeEnum.IMAGE_TYPE_FACE, PhotingTime = DateTime.Now, FileIpsExpansionVO = new FileIpsExpansionVO(), IsSynchro = true
            }, true);
            Assert.True(image.Success, image.Error?.message);
            return image.ResultInfo;
        }

        private List<PatientVO> CloudPatients(string code) =>
            HttpWebHelper.HttpWebRequestGet<List<PatientVO>>(server.BaseUrl + "api/CephNEXService/QueryPatientList",
                new Dictionary<string, string> { { "code", code } }, HttpHelper.Instance.GetToken()).ResultInfo ?? new List<PatientVO>();

        private static bool WaitFor(Func<bool> done, int seconds = 30)
        {
            for (var watch = Stopwatch.StartNew(); watch.Elapsed.TotalSeconds < seconds; Thread.Sleep(100))
            {
                if (done()) return true;
            }
            return done();
        }

        /// <summary>The task center's side as App.OnStartup starts it (App is WPF, which Mono lacks):
        /// a fresh in-process channel, the store MainWindow makes with the file library sync hands it,
        /// and App's handling of the commands sync sends.</summary>
        private void StartTaskCenter()
        {
            TaskCenterTests.NewInProcessChannel();
            TaskCenterStoreManager.CreateInstance(CallbackHelper.TaskCancelCallback,
                new ClientConfig { LibraryRoot = server.BaseUrl.TrimEnd('/'), LibraryBucket = Bucket, LibraryType = LibraryEnum.FileServer });
            TaskCenterManager.CreateServerInstance(new IPCClinent((info, toName) =>
            {
                var fields = info.ToString().Substring(5).Split(new[] { "*,*" }, StringSplitOptions.RemoveEmptyEntries);
                if (fields[0] == "AddTaskList")
                {
                    foreach (var task in JsonConvert.DeserializeObject<List<TaskInfo>>(fields[1]))
                        TaskCenterStoreManager.CreateInstance().AddTask(task, CallbackHelper.TransferDataCallback, CallbackHelper.TransferDataErrorCallback,
                            CallbackHelper.TransferTaskCallback, CallbackHelper.TransferTaskErrorCallback);
                }
                else if (fields[0] == "TaskDataWriteSuccess")
                {
                    CallbackHelper.WriteTaskDataSuccess(fields[1], int.Parse(fields[2]));
                }
            }, exit => { }));
        }

        [Fact]
        public void TableSyncSendsLocalRowsToTheGatewayAndWritesItsRowsIntoAnotherInstall()
        {
            BecomeMember();
            var code = "T-" + userId;
            var patientId = SyncedPatient(code);

            DataSync.GetInstance().StructAutoSync(DateTime.Now);

            Assert.Equal(patientId, Assert.Single(CloudPatients(code)).Id);

            // Another install of the same doctor: its first sync brings the patient down.
            OtherInstall();
            Assert.Null(PatientService.GetPatientById(patientId).ResultInfo);

            DataSync.GetInstance().StructAutoSync(DateTime.Now);

            Assert.Equal("Patient " + code, PatientService.GetPatientById(patientId).ResultInfo?.PatientName);
            Assert.Contains("patient", new TableSyncRecordDao().GetSyncRecordByUserId(userId).Select(r => r.TableName));
        }

        [Fact]
        public void FileSyncUploadsTheImageThroughTheTaskCenterAndAnotherInstallDownloadsIt()
        {
            BecomeMember();
            var image = NewImage(SyncedPatient("F-" + userId));
            string path = Path.Combine(folder, "face.jpg");
            // The table sync sends the image's rows and leaves its file waiting for the file sync.
            SyncCommon.QueueAllDequeue(DataSync.WaitSyncQueue);
            DataSync.GetInstance().StructAutoSync(DateTime.Now);
            var upload = Assert.Single(DataSync.WaitSyncQueue);
            StartTaskCenter();
            Assert.NotEqual(3, FileInfoService.GetFileInfoById(image).ResultInfo.FileSyncState);

            DataSync.GetInstance().FileAutoSync(DateTime.Now);

            Assert.True(WaitFor(() => FileInfoService.GetFileInfoById(image).ResultInfo.FileSyncState == 3), "the local image was not marked synced");
            var cloudRow = server.Stored("tables")["file_detail_info"][upload.DataId];
            Assert.Equal(upload.CloudPath, (string)cloudRow["path"]);
            Assert.Equal(upload.CloudPath, (string)cloudRow["fileservice_id"]);

            // Another install that downloads synced images: the file comes down into its storage folder.
            OtherInstall();
            config.SystemConfig.ServerImagePath = Path.Combine(folder, "storage");
            config.SystemConfig.IsAutoSyncDownload = true;
            Assert.Null(FileInfoService.GetFileInfoById(image).ResultInfo);
            DataSync.GetInstance().StructAutoSync(DateTime.Now);
            var download = Assert.Single(DataSync.WaitSyncQueue);

            DataSync.GetInstance().FileAutoSync(DateTime.Now);

            Assert.True(WaitFor(() => FileInfoService.GetFileInfoById(image).ResultInfo.FileSyncState == 3), "the downloaded image was not marked synced");
            var downloaded = FileInfoService.GetFileInfoById(image).ResultInfo;
            Assert.Equal(download.localPath, downloaded.Path);
            Assert.StartsWith(Path.Combine(folder, "storage"), downloaded.Path.Replace('\\', '/'));
            Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes(downloaded.Path));
            Assert.Empty(SyncToTaskCenter.TaskCenterSyncFileCache);
        }

        [Fact]
        public void AFileCancelledBeforeItsTaskIsLeftOutOfTheAutomaticFileSync()
        {
            BecomeMember();
            var patientId = SyncedPatient("C-" + userId);
            var imageId = NewImage(patientId);
            var records = SyncToTaskCenter.FileDetailToFileSync(FileDetailInfoService.GetIpsFilesInfo(new List<string> { imageId }).ResultInfo, patientId, (int)SyncDirectionEnum.UploadUpdate);
            var sync = new SyncToTaskCenter();

            sync.CancelTask(imageId);
            sync.SyncFile(records, 1);

            Assert.Empty(SyncToTaskCenter.TaskCenterSyncFileCache);
            Assert.DoesNotContain(imageId, SyncToTaskCenter.CancelSyncFileIdCache);
        }

        [Fact]
        public void StartSyncRunsAPeriodicRound()
        {
            BecomeMember();
            var code = "P-" + userId;
            SyncedPatient(code);
            // One round on each thread, then they sleep for the rest of the test run.
            SyncQueue.SyncIntervalForData = SyncQueue.SyncIntervalForFile = int.MaxValue;

            DataSync.GetInstance().StartSync();

            Assert.True(WaitFor(() => new TableSyncRecordDao().GetSyncRecordByUserId(userId).Count > 0), "no sync round ran");
            Assert.Single(CloudPatients(code));
        }

        [Fact]
        public void UnpaidDoctorIsRefusedWithTheRenewalReminderAndNothingIsSent()
        {
            var code = "U-" + userId;
            SyncedPatient(code);
            SyncCommon.IsLackCloudSpacShowFrm = false;
            UserCenterHelper.Instance.Init();

            using (var dialogs = new UserCenterTests.Dialogs())
            {
                Assert.False(new SyncCommon().VerifySync());
                Assert.Contains(dialogs.Texts, t => t.Contains("存储空间已满"));
            }
            DataSync.GetInstance().StructAutoSync(DateTime.Now);

            Assert.Empty(CloudPatients(code));
            Assert.Empty(new TableSyncRecordDao().GetSyncRecordByUserId(userId));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.UserCenter.HomePage;
using QuanoVio.CephPro.UserCenter.PayCenter;
using QuanoVio.CephPro.UserCenter.UserAccount;
using QuanoVio.CephPro.UserCenter.WebApi;
using Xunit;

namespace QuanoVio.Tests
{
    /// <summary>The user center (033) against the server stand-in: sign-in, registration, password
    /// reset, membership and quotas, the doctor's profile, activation codes and cloud files; the
    /// local database in a temp folder.</summary>
    [Collection(ServerCollection.Name)]
    public class UserCenterTests : LocalDatabaseTest
    {
        private const string Bucket = "tordavan";
        private readonly ServerFixture server;
        private readonly GlobalConfig config;

        public UserCenterTests(ServerFixture server)
        {
            this.server = server;
            GlobalVariable.CerphNexUserId = ServerFixture.UserId;
            GlobalConfig.ResetGlobalConfig();
            // The gateway address the program reads from its config, here the stand-in's free port.
            server.UseAsGateway();
            HttpHelper.UserAccessToken = HttpHelper.RefreshToken = null;
            HttpHelper.TokenExpirationTime = DateTime.MinValue;
            config = GlobalConfig.GetInstance(false);
            config.AuthorityManagement = UserCenterHelper.jurisdictionManagementType = AuthorityManagementType.TordaVan;
            config.NetworkAvailable = true;
            config.CurrentNexUser = null;
            config.FileLibraryConfig = new FileLibraryVO { Id = "library-1", LibraryRoot = server.BaseUrl.TrimEnd('/'), LibraryBucket = Bucket, LibraryType = 0 };
            UserCenterHelper.ExpansionTypeToIdDic.Clear();
        }

        public override void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            server.SetMember(ServerFixture.UserId, null);
            base.Dispose();
        }

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        private static void Click(object owner, string handler) =>
            owner.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });

        /// <summary>A control in a shown window, as the program hosts it.</summary>
        private static T Shown<T>(T control) where T : Control
        {
            var form = new Form { ClientSize = control.Size };
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        /// <summary>Signs in with the password grant as the login control does, and keeps the user.</summary>
        private void SignIn(string user = ServerFixture.UserName, string password = ServerFixture.Password)
        {
            var md5 = Md5Helper.Md5By32(password);
            var result = HttpHelper.Instance.LoginNew(user, md5);
            Assert.True(result.Success, result.Error?.message);
            config.CurrentNexUser = new NexuserVO { UserId = result.ResultInfo, UserName = user, Password = md5 };
            GlobalVariable.CerphNexUserId = result.ResultInfo;
        }

        private void PostJson(string route, object body)
        {
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                web.UploadString(server.BaseUrl + route, JObject.FromObject(body).ToString());
            }
        }

        private static string NewPhone() => "139" + new Random().Next(10000000, 99999999);

        /// <summary>An account registered on the server with a code it sent, for the tests that need one of their own.</summary>
        private string NewAccount(string password)
        {
            var phone = NewPhone();
            PostJson("idsApi/AccountService/SendCode", new { phoneNumber = phone });
            PostJson("idsApi/AccountService/Register", new { phoneNumber = phone, code = SmsCode(phone), password = Md5Helper.Md5By32(password) });
            return phone;
        }

        private string SmsCode(string phone) => (string)server.Stored("codes")[phone];

        /// <summary>A member of the gateway's member service: its plan's permissions, the transfer
        /// permission with its quota.</summary>
        private static JObject Member(DateTime expiration, double transferTotal = 10, double transferUsage = 3) => JObject.FromObject(new
        {
            id = "member-1", memberName = "Pro", expirationTime = expiration,
            permissionInfoVOs = new object[]
            {
                new { id = "p-ct", permissionKey = (int)JurisdictionEnum.CT, permissionName = "CT模块", isEnable = true, expansionInfoVOs = new object[0] },
                new { id = "p-transfer", permissionKey = (int)JurisdictionEnum.影像传输, permissionName = "影像传输", isEnable = true,
                      expansionInfoVOs = new[] { new { id = "transfer-1", total = transferTotal, usage = transferUsage } } }
            }
        });

        /// <summary>Answers the dialogs the code shows (message boxes, the renewal reminder) from
        /// inside their modal loop, keeping what each said.</summary>
        internal sealed class Dialogs : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

            public Dialogs()
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        Texts.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string
                            ?? string.Join(" ", All(form).Select(c => c.Text)));
                        form.Close();
                    }
                };
                timer.Start();
            }

            private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

            public void Dispose() => timer.Dispose();
        }

        [Fact]
        public void PasswordLoginSignsInKeepsThePasswordAndLogsTheMachine()
        {
            NexUserLoginControl.jurisdictionManagementType = AuthorityManagementType.IntranetPortal;
            int Logs() => server.Stored("loginLogs").Properties().Count(p => (string)p.Value["UserId"] == ServerFixture.UserId);
            var logsBefore = Logs();
            var login = Shown(new NexUserLoginControl());
            var closed = false;
            login.CloseAction = () => closed = true;
            Field<TextEdit>(login, "teAccount").Text = ServerFixture.UserName;
            Field<TextEdit>(login, "tePassword").Text = ServerFixture.Password;
            Field<CheckEdit>(login, "chkRemembPassword").Checked = true;

            login.btnLogin_Click(null, EventArgs.Empty);

            Assert.True(closed);
            Assert.Equal(ServerFixture.UserId, config.CurrentNexUser.UserId);
            var kept = NexuserService.GetLastLogin().ResultInfo;
            Assert.Equal(ServerFixture.UserName, kept.UserName);
            Assert.True(kept.KeepPassword);
            Assert.Equal(Md5Helper.Md5By32(ServerFixture.Password), kept.Password);
            for (var i = 0; i < 100 && Logs() == logsBefore; i++) Thread.Sleep(50);
            Assert.Equal(logsBefore + 1, Logs());
            var log = server.Stored("loginLogs").Properties().Select(p => p.Value).Last(v => (string)v["UserId"] == ServerFixture.UserId);
            Assert.False(string.IsNullOrEmpty((string)log["Mac"]));
            Assert.False(string.IsNullOrEmpty((string)log["Version"]));
        }

        [Fact]
        public void IntranetLoginRefusesAnAccountWithoutTheEditDataRole()
        {
            NexUserLoginControl.jurisdictionManagementType = AuthorityManagementType.IntranetPortal;
            var phone = NewAccount("secret1");
            var login = Shown(new NexUserLoginControl());
            var closed = false;
            login.CloseAction = () => closed = true;
            Field<TextEdit>(login, "teAccount").Text = phone;
            Field<TextEdit>(login, "tePassword").Text = "secret1";

            using (var dialogs = new Dialogs())
            {
                login.btnLogin_Click(null, EventArgs.Empty);
                Assert.Contains(dialogs.Texts, t => t.Contains("没有编辑数据的权限"));
            }
            Assert.False(closed);
        }

        [Fact]
        public void ExpiredTokenIsRefreshedAndARefusedRefreshSignsInAgain()
        {
            SignIn();
            var refresh = HttpHelper.RefreshToken;
            HttpHelper.TokenExpirationTime = DateTime.Now.AddSeconds(-1);

            Assert.False(string.IsNullOrEmpty(HttpHelper.Instance.GetToken()));
            Assert.NotEqual(refresh, HttpHelper.RefreshToken);
            Assert.True(HttpHelper.TokenExpirationTime > DateTime.Now);

            // The server no longer knows the used refresh token: the kept user signs in again.
            HttpHelper.RefreshToken = refresh;
            HttpHelper.TokenExpirationTime = DateTime.Now.AddSeconds(-1);
            HttpHelper.UserAccessToken = null;
            Assert.False(string.IsNullOrEmpty(HttpHelper.Instance.GetToken()));
            Assert.True((bool)JObject.Parse(HttpHelper.Instance.Get(HttpHelper.GetDoctorInfo))["success"]);
        }

        [Fact]
        public void RegisterWithTheSmsCodeTheServerSent()
        {
            var register = Shown(new NexRegisterControl());
            string loginWith = null;
            register.LoginAction = phone => loginWith = phone;
            var newPhone = NewPhone();
            Field<TextEdit>(register, "txtPhoneNumber").Text = newPhone;
            Click(register, "btnGetVerificationCode_Click");
            Field<System.Timers.Timer>(register, "reGetTimer").Stop();
            var code = SmsCode(newPhone);
            Field<TextEdit>(register, "txtPassword").Text = Field<TextEdit>(register, "txtRepeatPassword").Text = "secret1";
            Field<CheckEdit>(register, "chkAgreeProtocol").Checked = true;

            using (var dialogs = new Dialogs())
            {
                Field<TextEdit>(register, "txtVerificationCode").Text = code == "1234" ? "4321" : "1234";
                register.btnRegister_Click(null, EventArgs.Empty);
                Assert.Contains(dialogs.Texts, t => t.Contains("验证码错误"));
                Assert.Null(loginWith);

                Field<TextEdit>(register, "txtVerificationCode").Text = code;
                register.btnRegister_Click(null, EventArgs.Empty);
            }

            Assert.Equal(newPhone, loginWith);
            Assert.True(HttpHelper.Instance.LoginNew(newPhone, Md5Helper.Md5By32("secret1")).Success);
        }

        [Fact]
        public void RegisteringWhileTheServerIsUnreachableFailsWithAMessage()
        {
            var register = Shown(new NexRegisterControl());
            Field<TextEdit>(register, "txtPhoneNumber").Text = NewPhone();
            Field<TextEdit>(register, "txtVerificationCode").Text = "1234";
            Field<TextEdit>(register, "txtPassword").Text = Field<TextEdit>(register, "txtRepeatPassword").Text = "secret1";
            Field<CheckEdit>(register, "chkAgreeProtocol").Checked = true;
            // The network drops after the code came: nothing listens at the server's address.
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            foreach (var name in new[] { "BaseUri", "IDS4Uri" })
                typeof(AppConfigHelper).GetField(name).SetValue(null, $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/");
            listener.Stop();

            using (var dialogs = new Dialogs())
            {
                register.btnRegister_Click(null, EventArgs.Empty);
                Assert.Contains(dialogs.Texts, t => t.Contains("注册失败"));
            }
        }

        [Fact]
        public void PasswordIsResetWithACode()
        {
            var phone = NewAccount("secret1");
            var reset = Shown(new NexModifyPasswordControl());
            string loginWith = null;
            reset.LoginAction = p => loginWith = p;
            Field<TextEdit>(reset, "txtPhoneNumber").Text = phone;
            Click(reset, "btnGetVerificationCode_Click");
            Field<System.Timers.Timer>(reset, "reGetTimer").Stop();
            var code = SmsCode(phone);
            Field<TextEdit>(reset, "txtPassword").Text = Field<TextEdit>(reset, "txtRepeatPassword").Text = "secret2";

            using (var dialogs = new Dialogs())
            {
                Field<TextEdit>(reset, "txtVerificationCode").Text = code == "1234" ? "4321" : "1234";
                reset.btnConfirm_Click(null, EventArgs.Empty);
                Assert.Equal("验证码错误", dialogs.Texts.Single());
                Assert.Null(loginWith);

                Field<TextEdit>(reset, "txtVerificationCode").Text = code;
                reset.btnConfirm_Click(null, EventArgs.Empty);
            }

            Assert.Equal(phone, loginWith);
            Assert.True(HttpHelper.Instance.LoginNew(phone, Md5Helper.Md5By32("secret2")).Success);
            Assert.False(HttpHelper.Instance.LoginNew(phone, Md5Helper.Md5By32("secret1")).Success);
        }

        [Fact]
        public void NewAccountsProfileLoadsWithItsDefaults()
        {
            var phone = NewAccount("secret1");
            SignIn(phone, "secret1");

            var doctor = UserCenterHelper.Instance.GetDoctorInfo();

            Assert.Equal(phone, doctor.PhoneNumber);
            Assert.Equal((int)PatientGender.Unknown, doctor.Sex);
        }

        [Fact]
        public void PaymentCenterListsThePlansAndAnOrderOfOneStaysUnpaid()
        {
            SignIn();
            var payment = Shown(new PaymentControl());
            payment.Refresh(true);
            var plans = Field<ListBox>(payment, "lstMembers");
            Assert.True(plans.Items.Count > 1);

            plans.SelectedIndex = 0;
            Click(payment, "btnBuy_Click");
            var codeUrl = Field<DevExpress.XtraEditors.BarCodeControl>(payment, "barCodeOrder").Text;
            Assert.Contains("outTradeNo=", codeUrl);
            using (var dialogs = new Dialogs())
            {
                Click(payment, "btnPaid_Click");
                Assert.Equal("订单尚未支付，请扫码支付后再试！", dialogs.Texts.Single());
            }
        }

        [Fact]
        public void ActivationCodeIsCheckedAndAnUnknownOneIsRefused()
        {
            SignIn();
            var exchange = Shown(new ActivationCodeExchangeControl());
            var code = Field<TextEdit>(exchange, "txtActivationCode");

            using (var dialogs = new Dialogs())
            {
                code.Text = "12345";
                Click(exchange, "btnActivate_Click");
                code.Text = Guid.NewGuid().ToString("N");
                Click(exchange, "btnActivate_Click");
                Assert.Equal(new[] { "请输入正确的激活码！", "激活码无效" }, dialogs.Texts);
            }
            Assert.False(UserCenterHelper.Instance.IsMember);
        }

        [Fact]
        public void MemberMayUseTheFeaturesOfItsPlanOnly()
        {
            SignIn();
            server.SetMember(ServerFixture.UserId, Member(DateTime.Now.AddDays(30)));
            var userCenter = UserCenterHelper.Instance;
            userCenter.Init();

            Assert.True(userCenter.IsMember);
            Assert.True(userCenter.CheckJurisdiction(JurisdictionEnum.CT, out var passed, out _, false));
            Assert.Equal(CheckJurisdictionResultEnum.管理权限全部通过, passed);
            Assert.False(userCenter.CheckJurisdiction(JurisdictionEnum.AIMosaic, out var refused, out var message, false));
            Assert.Equal(CheckJurisdictionResultEnum.管理权限不含有对应权限不通过, refused);
            Assert.Contains("AI一键打码", message);
        }

        [Fact]
        public void ExpiredMemberAndNonMemberAreRefusedWithTheRenewalReminder()
        {
            SignIn();
            var userCenter = UserCenterHelper.Instance;
            server.SetMember(ServerFixture.UserId, Member(DateTime.Now.AddDays(-1)));
            userCenter.Init();
            Assert.False(userCenter.IsMember);
            Assert.False(userCenter.CheckJurisdiction(JurisdictionEnum.CT, out var expired, out _, false));
            Assert.Equal(CheckJurisdictionResultEnum.会员已到期不通过, expired);

            server.SetMember(ServerFixture.UserId, null);
            userCenter.Init();
            Assert.False(userCenter.CheckJurisdiction(JurisdictionEnum.CT, out var none, out _, false));
            Assert.Equal(CheckJurisdictionResultEnum.未开通会员不通过, none);
            using (var dialogs = new Dialogs())
            {
                Assert.False(userCenter.CheckJurisdiction(JurisdictionEnum.CT));
                Assert.Contains(dialogs.Texts, t => t.Contains("您还未开通会员服务"));
            }
        }

        [Fact]
        public void TransferQuotaIsReadAndUsedUpUntilTheCheckRefuses()
        {
            SignIn();
            server.SetMember(ServerFixture.UserId, Member(DateTime.Now.AddDays(30), 10, 3));
            var userCenter = UserCenterHelper.Instance;
            userCenter.Init();

            Assert.Equal(7, userCenter.GetSurplus(JurisdictionEnum.影像传输).Surplus);
            Assert.True(userCenter.UpdateSurplus((int)ExpansionType.影像传输扩容, 2));
            Assert.Equal(5, userCenter.GetSurplus(JurisdictionEnum.影像传输).Surplus);
            Assert.True(userCenter.CheckJurisdiction(JurisdictionEnum.影像传输, out _, out _, false));

            Assert.True(userCenter.UpdateSurplus((int)ExpansionType.影像传输扩容, 5));
            Assert.False(userCenter.CheckJurisdiction(JurisdictionEnum.影像传输, out var used, out _, false));
            Assert.Equal(CheckJurisdictionResultEnum.影像传输次数不足不通过, used);
            // A quota type the member has none of is not sent.
            Assert.False(userCenter.UpdateSurplus((int)ExpansionType.标注预览扩容, 1));
        }

        [Fact]
        public void UserCenterWindowShowsTheDoctorAndSavesAnEditedProfile()
        {
            SignIn();
            var certificate = Path.Combine(folder, "certificate.jpg");
            using (var bitmap = new Bitmap(64, 48)) bitmap.Save(certificate, ImageFormat.Jpeg);
            var name = "Dr " + Guid.NewGuid().ToString("N").Substring(0, 6);

            using (var dialogs = new Dialogs())
            using (var window = new FrmMain())
            {
                window.Show();
                Application.DoEvents();
                var personal = window.Controls.Find("pcMain", true)[0].Controls.OfType<PersonalCenterControl>().Single();
                var shownName = personal.Controls.Find("lblName", true)[0];
                Assert.Equal("个人设置", window.Text);
                Assert.Equal(UserCenterHelper.Instance.GetDoctorInfo().Name, shownName.Text);

                Click(personal, "btnEdit_Click");
                personal.Controls.Find("txtName", true)[0].Text = name;
                UserCenterHelper.Instance.Doctor.CertificatePath = certificate;   // as the certificate picker sets it
                personal.btnSave_Click(null, EventArgs.Empty);

                Assert.Contains(dialogs.Texts, t => t.Contains("保存成功"));
                Assert.Equal(name, shownName.Text);
                Click(personal, "btnRenewal_Click");
                Assert.Equal("支付中心", window.Text);
            }
            var saved = JObject.Parse(HttpHelper.Instance.Get(HttpHelper.GetDoctorInfo))["resultInfo"];
            Assert.Equal(name, (string)saved["name"]);
            Assert.NotNull(HttpHelper.Instance.GetImage(HttpHelper.GetDownLoad, new Dictionary<string, string> { { "fileId", (string)saved["certificate"] } }));
        }

        [Fact]
        public void CloudFileIsUploadedDownloadedAndShownAsAThumbnail()
        {
            SignIn();
            var token = HttpHelper.Instance.GetToken();
            var picture = Path.Combine(folder, "photo.png");
            using (var bitmap = new Bitmap(400, 300)) bitmap.Save(picture, ImageFormat.Png);
            var cloudPath = Guid.NewGuid().ToString("N") + "\\photo.png";
            var transfer = new CloudFileTransfer();
            long bytes = 0;

            var uploaded = transfer.UploadFile(Bucket, picture, cloudPath, Md5Helper.MD5File(picture), ref bytes, false, 0, token);

            Assert.True(uploaded.Success && uploaded.ResultInfo.Complete, uploaded.Error?.Message);
            Assert.Equal(cloudPath.Replace('\\', '/'), uploaded.ResultInfo.Id);
            Assert.Equal(new FileInfo(picture).Length, bytes);
            var copy = Path.Combine(folder, "copy", "photo.png");
            Assert.True(transfer.DownLoadFile(Bucket, copy, cloudPath, false, uploaded.ResultInfo.Id, token, true));
            Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(copy));
            using (var thumbnail = Image.FromStream(transfer.DownLoadThumbnail(Bucket, uploaded.ResultInfo.Id, uploaded.ResultInfo.Id, token, false, false)))
                Assert.Equal(CloudFileTransfer.ThumbnailWidth, thumbnail.Width);
            Assert.False(transfer.DownLoadFile(Bucket, copy, "missing/photo.png", false, "", token, false));
        }

        [Fact]
        public void CloudFileWithAnUnknownIdIsNotDownloaded()
        {
            // The file server answers an unknown id with a success status and an error text.
            var copy = Path.Combine(folder, "unknown.png");

            Assert.False(CommonTests.Serve(_ => "The File Is Error", url =>
            {
                config.FileLibraryConfig.LibraryRoot = url.TrimEnd('/');
                return new CloudFileTransfer().DownLoadFile(Bucket, copy, "unknown.png", false, "unknown-id", "token", true);
            }));
        }

        [Fact]
        public void CloudFileWithAnAmpersandHashAndPlusInItsNameIsDownloadedByItsId()
        {
            SignIn();
            var token = HttpHelper.Instance.GetToken();
            var local = Path.Combine(folder, "note.txt");
            File.WriteAllText(local, "note");
            var cloudPath = Guid.NewGuid().ToString("N") + "/a&b #1+2.txt";
            long bytes = 0;
            var uploaded = new CloudFileTransfer().UploadFile(Bucket, local, cloudPath, null, ref bytes, false, 0, token);
            var copy = Path.Combine(folder, "copy.txt");

            Assert.True(new CloudFileTransfer().DownLoadFile(Bucket, copy, cloudPath, false, uploaded.ResultInfo.Id, token, true));
            Assert.Equal("note", File.ReadAllText(copy));
        }

        [Fact]
        public void CloudFolderKeepsItsLayoutBothWays()
        {
            SignIn();
            var token = HttpHelper.Instance.GetToken();
            var local = Path.Combine(folder, "ct");
            Directory.CreateDirectory(Path.Combine(local, "series"));
            File.WriteAllText(Path.Combine(local, "info.txt"), "info");
            File.WriteAllText(Path.Combine(local, "series", "1.dcm"), "slice");
            var cloudPath = ServerFixture.UserId + "/" + Guid.NewGuid().ToString("N");
            long bytes = 0;

            Assert.True(new CloudFileTransfer().UploadFile(Bucket, local, cloudPath, null, ref bytes, true, 2, token).Success);
            var back = Path.Combine(folder, "back");
            Assert.True(new CloudFileTransfer().DownLoadFile(Bucket, back, cloudPath, true, null, token, true));

            Assert.Equal(9, bytes);
            Assert.Equal("info", File.ReadAllText(Path.Combine(back, "info.txt")));
            Assert.Equal("slice", File.ReadAllText(Path.Combine(back, "series", "1.dcm")));
            Assert.Equal(cloudPath + "/series/1.dcm", CloudFileTransfer.LocalPathToCloudPath(Path.Combine(local, "series", "1.dcm"), local, cloudPath));
        }
    }
}

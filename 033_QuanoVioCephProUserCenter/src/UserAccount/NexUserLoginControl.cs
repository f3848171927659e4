/*
 * Provides a login panel that signs in with an account number or a mobile number, and it shows or
 * hides the WeChat, register and forgot-password links according to the configured authority mode.
 * On load it fills in the account from a Base64 JSON parameter or from the last saved login. On
 * the login button it validates the input, hashes the password with MD5 unless a remembered hash
 * is reused, and calls the login API; in account mode it also checks the role jurisdictions. A
 * successful login stores the user in global state and config, persists it through NexuserService,
 * resets NLog, posts a background login statistic and raises CloseAction. The host wires
 * ModifyPasswordAction, RegisterAction, CloseAction and FrmShowHide to the links, to a successful
 * login and to the WeChat dialog.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Extension;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.CommonLogging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BaseControl = DevExpress.XtraEditors.BaseControl;
using QuanoVio.CephPro.Utility;

namespace QuanoVio.CephPro.UserCenter.UserAccount
{
    using I18N = QuanoVio.I18N.I18N;

    public class NexUserLoginControl : XtraUserControl
    {

        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private static readonly GlobalConfig config = GlobalConfig.GetInstance(false);
        /// <summary>
        /// Holds the last login loaded in Load. Its stored password hash is reused when the
        /// password box still shows defaultPassword, and ResetUser clears it.
        /// </summary>
        private NexuserVO currentUser = null;
        /// <summary>
        /// This placeholder is shown in the password box when a remembered password exists, so the
        /// real hash never goes into the box. Typed text equal to it counts as the placeholder only
        /// while currentUser is set.
        /// </summary>
        private const string defaultPassword = "********";

        /// <summary>
        /// Read from config once, when the type is first used. btnLogin_Click validates against
        /// this copy, while the constructor reads config.AuthorityManagement directly.
        /// </summary>
        public static AuthorityManagementType jurisdictionManagementType = config.AuthorityManagement;

        private static readonly string baseUri = ConfigurationManager.AppSettings["GatewayAddress"];
        public string CmdParaStr { get; set; }//从web传过来的参数，base64

        public System.Action ModifyPasswordAction;
        public System.Action RegisterAction;
        public System.Action CloseAction;

        public NexUserLoginControl()
        {
            InitializeComponent();
            // Empty menus replace the editors' default context menus, so right-click offers no
            // edit commands; keyboard Ctrl+C and Ctrl+V still pass teAccount_KeyDown.
            teAccount.ContextMenu = new ContextMenu();
            tePassword.ContextMenu = new ContextMenu();
            simpleBtn_WeChat.BorderStyle = BorderStyles.NoBorder;
            // Mobile mode shows the WeChat login, registration and forgot-password controls, and
            // any other mode hides them.
            if (config.AuthorityManagement == AuthorityManagementType.Mobile)
            {
                simpleBtn_WeChat.Visible = true;
                lvLabelControl3.Visible = true;
                hlkRegister.Visible = true;
                hlkForgetPassword.Visible = true;
            }
            else
            {
                simpleBtn_WeChat.Visible = false;
                lvLabelControl3.Visible = false;
                hlkRegister.Visible = false;
                hlkForgetPassword.Visible = false;
            }
            if (config.AuthorityManagement == AuthorityManagementType.Account)
            {
                // Overrides the designer prompt, which asks for a phone number.
                teAccount.Properties.NullValuePrompt = "请输入帐号";
            }
        }

        public System.Action LoginWechat;
        public System.Action<bool> FrmShowHide;

        //登录
        public void btnLogin_Click(object sender, EventArgs e)
        {
            // Network state is refreshed on every click before any input check, and the stored
            // flag is what blocks the request further down.
            config.NetworkAvailable = InternetConnetedStatusHelper.LocalConnectionStatus();
            logger.Info($"修改网络状态6：{config.NetworkAvailable}");

            if (jurisdictionManagementType == AuthorityManagementType.Account)
            {
                // Only the length is checked here. Typed digits are enforced by teAccount_KeyDown,
                // but pasted text can hold other characters, and the designer's MaxLength of 11
                // already caps the upper end.
                if (teAccount.Text.Length < 4 || teAccount.Text.Length > 11)//采用帐号
                {
                    XtraMessageBox.Show(I18N._("请输入4-11位数字！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else if (jurisdictionManagementType == AuthorityManagementType.Mobile)//采用手机号
            {
                // The number must be eleven digits, starting with 1 and with a second digit of 3,
                // 4, 5, 7, 8 or 9. For example, 13812345678 passes, while 12812345678 and
                // 1381234567 fail.
                if (!Regex.IsMatch(teAccount.Text, @"^1[345789]\d{9}$"))
                {
                    XtraMessageBox.Show(I18N._("请输入正确的手机号！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            if (string.IsNullOrEmpty(teAccount.Text))
            {
                XtraMessageBox.Show(LookAndFeel, I18N._("帐号不能为空！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                teAccount.Focus();
                return;
            }

            if (string.IsNullOrEmpty(tePassword.Text))
            {
                XtraMessageBox.Show(LookAndFeel, I18N._("密码不能为空！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tePassword.Focus();
                return;
            }

            if (config.NetworkAvailable == false)
            {
                XtraMessageBox.Show(LookAndFeel, I18N._("网络不可用！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var password = string.Empty;
            // Example: the saved user had KeepPassword, so Load put ******** in the box, and
            // clicking login sends currentUser.Password unchanged instead of hashing the
            // placeholder. Any other text is hashed by Md5Helper.Md5By32.
            if (tePassword.Text == defaultPassword && currentUser != null)
            {
                password = currentUser.Password;
            }
            else
            {
                password = Md5Helper.Md5By32(tePassword.Text);
            }

            // The button is disabled during the blocking HTTP calls to stop repeated submits, and
            // each return after this point re-enables it.
            this.btnLogin.Enabled = false;

            var userInfo = HttpHelper.Instance.LoginNew(teAccount.Text, password);
            // Success needs both the API flag and a non-empty ResultInfo, which becomes the user
            // id. Anything else falls through to the wrong-credentials message at the end.
            if (userInfo.Success && !string.IsNullOrEmpty(userInfo.ResultInfo))
            {
                if (jurisdictionManagementType == AuthorityManagementType.Account)
                {
                    List<JurisdictionInfoVO> jurisdictionInfoList = new List<JurisdictionInfoVO>();//首先判断当前登录用户是否具备创建编辑数据的权限
                    // Account mode only: roles are fetched from QueryRoles and every role's
                    // JurisdictionList is merged, with a role whose list is null adding nothing.
                    JObject roleResonse = JObject.Parse(HttpHelper.Instance.Get(HttpHelper.QueryRoles, null));
                    if ((bool)roleResonse["success"])
                    {
                        if (!string.IsNullOrEmpty(roleResonse["resultInfo"].ToString()) && !string.IsNullOrEmpty(roleResonse["resultInfo"].ToString()))
                        {
                            foreach (var item in JsonConvert.DeserializeObject<List<RoleJurisdictionInfoVO>>(roleResonse["resultInfo"].ToString()))
                            {
                                if (item.JurisdictionList != null)
                                {
                                    jurisdictionInfoList.AddRange(item.JurisdictionList);
                                }
                            }
                            // The login is refused unless some merged jurisdiction has Id "5". An
                            // empty resultInfo skips this check and the login goes on.
                            if (jurisdictionInfoList.Find(p => p.Id == "5") == null)
                            {
                                this.btnLogin.Enabled = true;
                                XtraMessageBox.Show(I18N._("该登录用户没有编辑数据的权限，请切换帐号。"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                    else
                    {
                        this.btnLogin.Enabled = true;
                        // When the role query fails, the server's error message is shown and the
                        // login stops.
                        XtraMessageBox.Show(I18N._(roleResonse["error"]["message"].ToString()), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // UserId comes from the login response, and Password is set here only when
                // remembering is checked.
                var nexuserVO = new NexuserVO
                {
                    UserId = userInfo.ResultInfo,
                    UserName = teAccount.Text,
                    KeepPassword = chkRemembPassword.Checked
                };
                if (chkRemembPassword.Checked)
                {
                    nexuserVO.Password = password;
                }
                // The user is published globally before the NLog reset and persistence below.
                GlobalVariable.CerphNexUserId = nexuserVO.UserId;
                GlobalVariable.CerphNexUserName = nexuserVO.UserName;

                #region 统计登录次数

                StatisticsLogInTimes();

                #endregion

                //通过历史日志文件份数，大小，以及级别，配置默认nlog设置。
                var nlogMinLevel = GlobalConfig.GetInstance(false).SystemConfig.NlogMinLevel;
                // Invoke runs the NLog reset on the control's UI thread, taking the minimum level
                // from SystemConfig.
                Invoke(new System.Action(() => QuanovioNlogManager.UseDefaultConfig("TordaVan", nlogMinLevel)));

                config.CurrentNexUser = nexuserVO;
                // config.CurrentNexUser is the same object as nexuserVO, so this line also puts
                // the hash on nexuserVO before KeepPassword receives it, whether or not
                // remembering is checked.
                if (chkRemembPassword.Checked == false)
                {
                    config.CurrentNexUser.Password = password;
                }
                // Persists the user record. On failure the error is shown and CloseAction is not
                // raised, although global variables and config already hold the new user.
                var result = NexuserService.KeepPassword(nexuserVO);
                if (result.Success == false)
                {
                    this.btnLogin.Enabled = true;
                    XtraMessageBox.Show(LookAndFeel, I18N._(result.Error.message), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                this.btnLogin.Enabled = true;
                CloseAction?.Invoke();//登录关闭该界面
                return;

            }
            this.btnLogin.Enabled = true;
            XtraMessageBox.Show(LookAndFeel, I18N._("帐户名或密码错误，请重试！"), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Queues a fire-and-forget POST of the MAC address and assembly version to LoginLogs on
        /// the thread pool. The login does not wait for it, and any exception is only logged.
        /// </summary>
        private void StatisticsLogInTimes()
        {
            //统计登录频次
            ThreadPool.QueueUserWorkItem(p =>
            {
                try

                {
                    var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    var localMachine = LocalMachine.GetInstance;
                    var macInfo = JsonConvert.SerializeObject(new { MAC = localMachine.Mac, VERSION = version });//放置MAC地址和版本信息
                    HttpHelper.Instance.Post(macInfo, HttpHelper.LoginLogs, true, "POST");
                }
                catch (Exception ex)
                {
                    logger.Error("将客户端的登录信息传递到后端（统计登录频次）存在异常，具体为：" + ex.Message);
                }
            });

        }
        private void hlkForgetPassword_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            ModifyPasswordAction?.Invoke();
        }

        private void hlkRegister_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            RegisterAction?.Invoke();
        }

        private void NexUserLoginControl_Load(object sender, EventArgs e)
        {

            #region 增加本地安装客户端根据url唤醒逻辑处理
            // A Base64-encoded UTF-8 JSON parameter takes priority: if it decodes to a
            // UrlInputParaVO, its LogInNo fills the account, the password is cleared and the
            // last-login restore is skipped, leaving currentUser null. Bad Base64 or JSON is
            // logged, and the restore then runs.
            if (!string.IsNullOrEmpty(CmdParaStr))
            {
                try
                {
                    var decode = Convert.FromBase64String(CmdParaStr);
                    var urlInputParaVO = JsonConvert.DeserializeObject<UrlInputParaVO>(Encoding.UTF8.GetString(decode));
                    if (urlInputParaVO != null)
                    {
                        teAccount.Text = urlInputParaVO.LogInNo;
                        tePassword.Text = string.Empty;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    logger.Info("本次操作非Web唤醒TordaVan操作,具体信息为：" + ex.Message);
                }
            }
            #endregion

            #region 设置初始化账号信息
            // Restores the last login: with KeepPassword the box shows the placeholder while the
            // hash stays in currentUser. A failed lookup shows the error and leaves the fields
            // empty.
            var result = NexuserService.GetLastLogin();
            if (result.Success == false)
            {
                XtraMessageBox.Show(LookAndFeel, I18N._(result.Error.message), I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            currentUser = result.ResultInfo;
            if (currentUser != null)
            {
                teAccount.Text = currentUser.UserName;
                chkRemembPassword.Checked = currentUser.KeepPassword;
                if (currentUser.KeepPassword)
                {
                    tePassword.Text = defaultPassword;
                }
            }
            #endregion

        }

        /// <summary>
        /// 注册界面调用该接口，重设注册界面；
        /// </summary>
        /// <param name="phoneNum"></param>
        public void ResetUser(string phoneNum)
        {
            // Dropping currentUser keeps a later placeholder match from reusing the previous
            // user's stored hash, and focus moves to the password for the new account.
            currentUser = null;
            teAccount.Text = phoneNum;
            chkRemembPassword.Checked = false;
            tePassword.Text = string.Empty;
            tePassword.Focus();
        }

        private void teAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue < 48 || (e.KeyValue < 96 && e.KeyValue > 57) || e.KeyValue > 105) && e.KeyValue != 8)//小键盘代码在96-105之间，键盘区域小键代码在48-57之间.退格键代码是8
            {
                // Ctrl+V and Ctrl+C pass through this filter, so pasted text is not limited to
                // digits.
                if (e.KeyCode != Keys.V || !e.Control)//ctrl+V
                {
                    if (e.KeyCode != Keys.C || !e.Control)//ctrl+C
                    {
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        private void simpleBtn_WeChat_Click(object sender, EventArgs e)
        {
            // The host is hidden while the modal QR dialog runs and shown again when it closes,
            // and the using block disposes the dialog.
            FrmShowHide?.Invoke(false);
            using (var loginWechatForm = new NexUserLoginWechatQR())
            {
                loginWechatForm.StartPosition = FormStartPosition.CenterScreen;
                loginWechatForm.ShowDialog();
            }
            FrmShowHide?.Invoke(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a ten-row table panel stacks the logo and title, the account, the
        /// password, the remember/forget row, the login button and the WeChat/register row.
        /// teAccount is capped at 11 characters and wired to teAccount_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NexUserLoginControl));
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.simpleBtn_WeChat = new DevExpress.XtraEditors.SimpleButton();
            this.lvLabelControl3 = new TelteRel.CommonControls.LvLabelControl();
            this.hlkRegister = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.btnLogin = new TelteRel.CommonControls.LvSimpleButton();
            this.hlkForgetPassword = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.chkRemembPassword = new TelteRel.CommonControls.LvCheckEdit();
            this.tePassword = new TelteRel.CommonControls.LvTextEdit();
            this.teAccount = new TelteRel.CommonControls.LvTextEdit();
            this.lvLabelControl2 = new TelteRel.CommonControls.LvLabelControl();
            this.lvPictureEdit2 = new TelteRel.CommonControls.LvPictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemembPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvPictureEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 47.54F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 53.57F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 27.29F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F)});
            this.tablePanel2.Controls.Add(this.tablePanel1);
            this.tablePanel2.Controls.Add(this.lvLabelControl3);
            this.tablePanel2.Controls.Add(this.hlkRegister);
            this.tablePanel2.Controls.Add(this.btnLogin);
            this.tablePanel2.Controls.Add(this.hlkForgetPassword);
            this.tablePanel2.Controls.Add(this.chkRemembPassword);
            this.tablePanel2.Controls.Add(this.tePassword);
            this.tablePanel2.Controls.Add(this.teAccount);
            this.tablePanel2.Controls.Add(this.lvLabelControl2);
            this.tablePanel2.Controls.Add(this.lvPictureEdit2);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(0, 0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 48F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 48F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F)});
            this.tablePanel2.Size = new System.Drawing.Size(425, 389);
            this.tablePanel2.TabIndex = 1;
            // 
            // tablePanel1
            // 
            this.tablePanel2.SetColumn(this.tablePanel1, 0);
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 53.44F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 51.56F)});
            this.tablePanel1.Controls.Add(this.simpleBtn_WeChat);
            this.tablePanel1.Location = new System.Drawing.Point(0, 349);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel2.SetRow(this.tablePanel1, 9);
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(135, 40);
            this.tablePanel1.TabIndex = 9;
            // 
            // simpleBtn_WeChat
            // 
            this.simpleBtn_WeChat.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.simpleBtn_WeChat.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.simpleBtn_WeChat, 0);
            this.tablePanel1.SetColumnSpan(this.simpleBtn_WeChat, 2);
            this.simpleBtn_WeChat.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleBtn_WeChat.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleBtn_WeChat.ImageOptions.SvgImage")));
            this.simpleBtn_WeChat.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.simpleBtn_WeChat.Location = new System.Drawing.Point(3, 3);
            this.simpleBtn_WeChat.Name = "simpleBtn_WeChat";
            this.tablePanel1.SetRow(this.simpleBtn_WeChat, 0);
            this.simpleBtn_WeChat.Size = new System.Drawing.Size(105, 34);
            this.simpleBtn_WeChat.TabIndex = 0;
            this.simpleBtn_WeChat.Text = "微信登录";
            this.simpleBtn_WeChat.Click += new System.EventHandler(this.simpleBtn_WeChat_Click);
            // 
            // lvLabelControl3
            // 
            this.lvLabelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lvLabelControl3.Appearance.Options.UseFont = true;
            this.lvLabelControl3.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.lvLabelControl3, 1);
            this.lvLabelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl3.Location = new System.Drawing.Point(138, 352);
            this.lvLabelControl3.Name = "lvLabelControl3";
            this.tablePanel2.SetRow(this.lvLabelControl3, 9);
            this.lvLabelControl3.Size = new System.Drawing.Size(146, 34);
            this.lvLabelControl3.TabIndex = 8;
            this.lvLabelControl3.Text = "还没有帐号？";
            // 
            // hlkRegister
            // 
            this.hlkRegister.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.hlkRegister.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.hlkRegister, 2);
            this.hlkRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlkRegister.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.hlkRegister.Location = new System.Drawing.Point(290, 352);
            this.hlkRegister.Name = "hlkRegister";
            this.tablePanel2.SetRow(this.hlkRegister, 9);
            this.hlkRegister.Size = new System.Drawing.Size(72, 34);
            this.hlkRegister.TabIndex = 7;
            this.hlkRegister.Text = "立即注册";
            this.hlkRegister.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hlkRegister_HyperlinkClick);
            // 
            // btnLogin
            // 
            this.btnLogin.Appearance.BackColor = System.Drawing.Color.FromArgb(113, 175, 204);
            this.btnLogin.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnLogin.Appearance.Options.UseBackColor = true;
            this.btnLogin.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnLogin, 0);
            this.tablePanel2.SetColumnSpan(this.btnLogin, 3);
            this.btnLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLogin.Location = new System.Drawing.Point(3, 292);
            this.btnLogin.Name = "btnLogin";
            this.tablePanel2.SetRow(this.btnLogin, 8);
            this.btnLogin.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnLogin.Size = new System.Drawing.Size(359, 54);
            this.btnLogin.TabIndex = 6;
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // hlkForgetPassword
            // 
            this.hlkForgetPassword.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.hlkForgetPassword.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.hlkForgetPassword, 2);
            this.hlkForgetPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlkForgetPassword.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.hlkForgetPassword.Location = new System.Drawing.Point(290, 229);
            this.hlkForgetPassword.Name = "hlkForgetPassword";
            this.tablePanel2.SetRow(this.hlkForgetPassword, 6);
            this.hlkForgetPassword.Size = new System.Drawing.Size(72, 34);
            this.hlkForgetPassword.TabIndex = 5;
            this.hlkForgetPassword.Text = "忘记密码?";
            this.hlkForgetPassword.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hlkForgetPassword_HyperlinkClick);
            // 
            // chkRemembPassword
            // 
            this.tablePanel2.SetColumn(this.chkRemembPassword, 0);
            this.chkRemembPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRemembPassword.Location = new System.Drawing.Point(3, 229);
            this.chkRemembPassword.Name = "chkRemembPassword";
            this.chkRemembPassword.Properties.AllowFocused = false;
            this.chkRemembPassword.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkRemembPassword.Properties.Appearance.Options.UseFont = true;
            this.chkRemembPassword.Properties.Caption = "记住密码";
            this.tablePanel2.SetRow(this.chkRemembPassword, 6);
            this.chkRemembPassword.Size = new System.Drawing.Size(129, 34);
            this.chkRemembPassword.TabIndex = 4;
            // 
            // tePassword
            // 
            this.tablePanel2.SetColumn(this.tePassword, 0);
            this.tablePanel2.SetColumnSpan(this.tePassword, 3);
            this.tePassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tePassword.Location = new System.Drawing.Point(3, 171);
            this.tePassword.Name = "tePassword";
            this.tePassword.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.tePassword.Properties.Appearance.Options.UseFont = true;
            this.tePassword.Properties.AutoHeight = false;
            this.tePassword.Properties.NullValuePrompt = "请输入密码";
            this.tePassword.Properties.UseSystemPasswordChar = true;
            this.tablePanel2.SetRow(this.tePassword, 4);
            this.tePassword.Size = new System.Drawing.Size(359, 42);
            this.tePassword.TabIndex = 3;
            // 
            // teAccount
            // 
            this.tablePanel2.SetColumn(this.teAccount, 0);
            this.tablePanel2.SetColumnSpan(this.teAccount, 3);
            this.teAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teAccount.Location = new System.Drawing.Point(3, 103);
            this.teAccount.Name = "teAccount";
            this.teAccount.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.teAccount.Properties.Appearance.Options.UseFont = true;
            this.teAccount.Properties.AutoHeight = false;
            this.teAccount.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            this.teAccount.Properties.Mask.IgnoreMaskBlank = false;
            this.teAccount.Properties.Mask.SaveLiteral = false;
            this.teAccount.Properties.Mask.ShowPlaceHolders = false;
            this.teAccount.Properties.MaxLength = 11;
            this.teAccount.Properties.NullValuePrompt = "请输入手机号";
            this.tablePanel2.SetRow(this.teAccount, 2);
            this.teAccount.Size = new System.Drawing.Size(359, 42);
            this.teAccount.TabIndex = 2;
            this.teAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teAccount_KeyDown);
            // 
            // lvLabelControl2
            // 
            this.lvLabelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lvLabelControl2.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.lvLabelControl2, 1);
            this.lvLabelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl2.Location = new System.Drawing.Point(150, 3);
            this.lvLabelControl2.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.lvLabelControl2.Name = "lvLabelControl2";
            this.tablePanel2.SetRow(this.lvLabelControl2, 0);
            this.lvLabelControl2.Size = new System.Drawing.Size(134, 44);
            this.lvLabelControl2.TabIndex = 1;
            this.lvLabelControl2.Text = "登录";
            // 
            // lvPictureEdit2
            // 
            this.tablePanel2.SetColumn(this.lvPictureEdit2, 0);
            this.lvPictureEdit2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lvPictureEdit2.EditValue = global::QuanoVio.CephPro.UserCenter.Properties.Resources.Fofinallogoblack;
            this.lvPictureEdit2.Location = new System.Drawing.Point(3, 3);
            this.lvPictureEdit2.Name = "lvPictureEdit2";
            this.lvPictureEdit2.Properties.AllowFocused = false;
            this.lvPictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lvPictureEdit2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lvPictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.lvPictureEdit2.Properties.Appearance.Options.UseFont = true;
            this.lvPictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lvPictureEdit2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.lvPictureEdit2.Properties.ShowMenu = false;
            this.lvPictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel2.SetRow(this.lvPictureEdit2, 0);
            this.lvPictureEdit2.Size = new System.Drawing.Size(129, 44);
            this.lvPictureEdit2.TabIndex = 0;
            // 
            // NexUserLoginControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel2);
            this.Name = "NexUserLoginControl";
            this.Size = new System.Drawing.Size(425, 389);
            this.Load += new System.EventHandler(this.NexUserLoginControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkRemembPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvPictureEdit2.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These controls are created and placed by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl3;
        private DevExpress.XtraEditors.HyperlinkLabelControl hlkRegister;
        private TelteRel.CommonControls.LvSimpleButton btnLogin;
        private DevExpress.XtraEditors.HyperlinkLabelControl hlkForgetPassword;
        private TelteRel.CommonControls.LvCheckEdit chkRemembPassword;
        private TelteRel.CommonControls.LvTextEdit tePassword;
        private TelteRel.CommonControls.LvTextEdit teAccount;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl2;
        private TelteRel.CommonControls.LvPictureEdit lvPictureEdit2;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton simpleBtn_WeChat;
    }
}

/*
 * Drives a sign-up panel that either registers a new account by phone number and SMS code or, when
 * an external id is set, registers or binds an account to that id. The host calls
 * SwitchRegisterOrBind to pick the mode; the stored Unionid then decides which branch the get-code
 * and register handlers take. Requesting a code checks the number with the server, sends the code
 * and starts a one-second timer that counts the static Times down and restores the button at zero.
 * A successful registration passes the phone number to LoginAction so the host can switch to
 * login.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephPro.UserCenter.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuanoVio.CephPro.UserCenter.UserAccount
{
    public partial class NexRegisterControl : XtraUserControl
    {

        private static readonly NLog.Logger logger = LogManager.GetCurrentClassLogger();


        /// <summary>
        /// 计时
        /// </summary>
        private System.Timers.Timer reGetTimer;


        /// <summary>
        /// 跳转到登录界面时回调
        /// </summary>
        public Action<string> LoginAction;

        public NexRegisterControl()
        {
            InitializeComponent();



            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, which
            // is why the tick handler marshals every control change through Invoke. It stays
            // disabled until a code has been sent.
            this.reGetTimer = new System.Timers.Timer();
            this.reGetTimer.Elapsed += this.ReGetTimer_Elapsed;
            this.reGetTimer.Interval = 1000;
            this.reGetTimer.Enabled = false;

        }


        /// <summary>
        /// 计时
        /// </summary>
        public static int Times = 60;


        #region 计数器

        /// <summary>
        /// 计数器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReGetTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Any exception thrown during a tick is swallowed, for example Invoke failing once the
            // control's handle no longer exists.
            try
            {
                // Times is static, so every instance of this control shares one countdown. After
                // the click resets it to 60, ticks 1 to 60 show 60 down to 1. On tick 61 Times is
                // 0, so the timer stops and the button comes back about 61 seconds after the
                // click.
                if (Times >= 1)
                {
                    this.Invoke((EventHandler)((a, m) =>
                    {
                        this.btnGetVerificationCode.Text = string.Format(I18N.I18N._("已发送{0}S"), Times);
                    }));
                    // The decrement runs on the timer thread after the synchronous Invoke returns,
                    // so the label always shows the value before it is decremented.
                    Times--;
                }
                else
                {
                    this.reGetTimer.Enabled = false;

                    this.Invoke((EventHandler)((a, p) =>
                    {
                        this.btnGetVerificationCode.Text = I18N.I18N._("获取验证码");
                        this.btnGetVerificationCode.Enabled = true;

                        this.btnGetVerificationCode.Appearance.BackColor = Color.Transparent;
                    }));
                }
            }
            catch
            {
            }
        }


        #endregion


        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetVerificationCode_Click(object sender, EventArgs e)
        {
            // Accepts exactly 11 digits: a leading 1, then one of 3, 4, 5, 7, 8 or 9, then nine
            // more. For example, 13812345678 passes and 12812345678 fails.
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtPhoneNumber.Text, "^1[345789]\\d{9}$"))
            {
                XtraMessageBox.Show(I18N.I18N._("请输入正确的手机号！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                // The number is checked with the server before any code is sent. If "success" is
                // missing or not a boolean, the cast throws and the catch below re-enables the
                // button.
                JObject result = JObject.Parse(HttpHelper.Instance.VerifyUsername(this.txtPhoneNumber.Text));
                if ((bool)result["success"] != true)
                {
                    XtraMessageBox.Show(result["error"]?.ToString(), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The countdown and the disabled, greyed look are set before the send request.
                // Each failure path below therefore has to undo them.
                Times = 60;
                this.txtVerificationCode.Focus();
                this.btnGetVerificationCode.Appearance.BackColor = Color.FromArgb(204, 204, 204);
                this.btnGetVerificationCode.Enabled = false;


                string jsonStr = JsonConvert.SerializeObject(new Dictionary<string, string>
                {
                    { "phoneNumber", this.txtPhoneNumber.Text }
                });
                // The code is only requested after the username check passes; the body carries
                // just the phone number.
                JObject result1 = JObject.Parse(HttpHelper.Instance.Post(jsonStr, HttpHelper.SendCodeNew));
                if ((bool)result1["success"] == true)
                {
                    // The timer starts only after a successful send, so the countdown reflects a
                    // code that was actually dispatched.
                    this.reGetTimer.Enabled = true;
                    this.btnGetVerificationCode.Enabled = false;
                    //绑定微信
                    if (!string.IsNullOrWhiteSpace(Unionid))
                    {
                        // In bind mode, the code asks a second endpoint whether the phone number
                        // already has an account. The form switches between binding an existing
                        // user and registering a new one.
                        var userexist = HttpWebHelper.HttpWebRequestGet<string>(CephPro.Config.ServiceApiConfig.BaseUri + CephPro.Config.ServiceApiConfig.IdsServiceThirdCheckUsername, new Dictionary<string, string>()
                    {
                         { "userName", txtPhoneNumber.Text}
                    });
                        // Only this exact result text selects bind mode. The password boxes are
                        // then filled with a fixed value and locked, which later makes
                        // btnRegister_Click skip password validation and send that value.
                        if (userexist.Success && userexist.ResultInfo == "用户名已存在")
                        {
                            XtraMessageBox.Show(I18N.I18N._("用户已存在，请直接绑定"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtPassword.Text = "123456";
                            this.txtRepeatPassword.Text = "123456";
                            this.txtPassword.Enabled = false;
                            this.txtRepeatPassword.Enabled = false;
                            this.btnRegister.Text = "绑定";
                        }
                        else
                        {
                            this.txtPassword.Text = "";
                            this.txtRepeatPassword.Text = "";
                            this.txtPassword.Enabled = true;
                            this.txtRepeatPassword.Enabled = true;
                            this.btnRegister.Text = "注册";
                        }
                    }
                }
                else
                {
                    // Reads error.message directly. A failure response without an error object
                    // makes the indexer throw, and the catch block below handles it.
                    logger.Error($"获取验证码失败：{result1["error"]["message"]}");
                    XtraMessageBox.Show(I18N.I18N._($"获取验证码失败：{result1["error"]["message"]}！"), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.btnGetVerificationCode.Enabled = true;
                    this.btnGetVerificationCode.Appearance.BackColor = Color.Transparent;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取验证码异常");
                XtraMessageBox.Show(I18N.I18N._("获取验证码异常！"), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.btnGetVerificationCode.Enabled = true;
                this.btnGetVerificationCode.Appearance.BackColor = Color.Transparent;
            }
        }


        /// <summary>
        /// 注册用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnRegister_Click(object sender, EventArgs e)
        {
            // The verification code must be exactly 4 characters. The key filter restricts typed
            // input to digits, but pasted text is not checked here.
            if (this.txtVerificationCode.Text.Length != 4)
            {
                XtraMessageBox.Show(I18N.I18N._("请输入正确的验证码！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // txtPassword is disabled only in the existing-user bind case, so password rules apply
            // only when the user actually chose a password.
            if (this.txtPassword.Enabled)
            {
                // Rejects passwords shorter than 6 or longer than 20 characters, and any
                // containing a character in the CJK range U+4E00 to U+9FA5.
                if (this.txtPassword.Text.Length < 6 ||
                   this.txtPassword.Text.Length > 20 ||
                  System.Text.RegularExpressions.Regex.IsMatch(this.txtPassword.Text, @"[\u4e00-\u9fa5]"))
                {
                    XtraMessageBox.Show(I18N.I18N._("请输入6-20位数字、字母、字符密码！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (this.txtPassword.Text != this.txtRepeatPassword.Text)
                {
                    XtraMessageBox.Show(I18N.I18N._("两次输入密码不一致，请重新输入！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (string.IsNullOrWhiteSpace(this.txtPassword.Text) || string.IsNullOrWhiteSpace(this.txtRepeatPassword.Text))
                {
                    XtraMessageBox.Show(I18N.I18N._("请检查注册信息是否完整！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if (string.IsNullOrWhiteSpace(this.txtPhoneNumber.Text) || string.IsNullOrWhiteSpace(this.txtVerificationCode.Text))
            {
                XtraMessageBox.Show(I18N.I18N._("请检查注册信息是否完整！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!this.chkAgreeProtocol.Checked)
            {
                XtraMessageBox.Show(I18N.I18N._("请先阅读并同意朗视注册协议！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            bool success = false;
            string error = "";

            // With no external id, this is a plain registration with the SMS code. Otherwise it is
            // the third-party register-or-bind call.
            if (String.IsNullOrWhiteSpace(Unionid))
            {
                string jsonStr = JsonConvert.SerializeObject(new CephNexDoctorInfo
                {
                    PhoneNumber = this.txtPhoneNumber.Text,
                    Code = this.txtVerificationCode.Text,
                    Password = Md5Helper.Md5By32(this.txtPassword.Text)
                });
                try
                {
                    // If the request or parse throws, the exception is only logged. success stays
                    // false and error stays empty, so the user sees just the generic failure text.
                    JObject result = JObject.Parse(HttpHelper.Instance.Post(jsonStr, HttpHelper.RegisterWithCode));
                    success = (bool)result["success"];
                    if (!String.IsNullOrWhiteSpace(result["error"]?.ToString()))
                    {
                        error = System.Text.RegularExpressions.Regex.Unescape(result["error"]["message"]?.ToString() ?? "");
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "注册异常");
                }
            }
            else
            {
                var url = CephPro.Config.ServiceApiConfig.BaseUri + CephPro.Config.ServiceApiConfig.IdsServiceThirdPartyRegister;
                // A user-chosen password is sent as its 32-character MD5 hash. The locked bind
                // case sends the fixed placeholder text as is.
                var pwd = txtPassword.Enabled ? QuanoVio.CephPro.UserCenter.WebApi.Md5Helper.Md5By32(this.txtPassword.Text) : "123456";
                var par = new Dictionary<string, string>() {
                        {"phoneNumber",this.txtPhoneNumber.Text},
                        {"password",pwd},
                        {"scheme","weChat"},
                        {"externalId",this.Unionid},
                        {"nickName" , this.NickName}};

                // This branch reads Success and Error from the wrapper object returned by
                // HttpWebHelper rather than parsing JSON.
                var request = HttpWebHelper.Post<string>(url, JsonConvert.SerializeObject(par));

                success = request.Success;
                if (!request.Success)
                {
                    error = request.Error.Message;
                }
            }

            if (success)
            {
                XtraMessageBox.Show(I18N.I18N._("注册成功！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The host receives the registered phone number, unlike the back link, which
                // passes null.
                this.LoginAction?.Invoke(this.txtPhoneNumber.Text);
            }
            else
            {
                XtraMessageBox.Show(error + I18N.I18N._("注册失败！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 返回登录页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hlkLogin_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // A null argument tells the LoginAction handler that there is no number to prefill.
            LoginAction?.Invoke(null);
        }

        /// <summary>
        /// 用户协议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hlcRegistrationProtocol_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // The dialog is modal, and the using block disposes it once it is closed.
            using (FrmNexProtocol frmProtocol = new FrmNexProtocol(1))
            {
                frmProtocol.ShowDialog();
            }
        }

        /// <summary>
        /// 隐私协议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hlcSecretProtocol_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            using (FrmNexProtocol frmProtocol = new FrmNexProtocol(2))
            {
                frmProtocol.ShowDialog();
            }
        }

        /// <summary>
        /// 电话号码输入框限制输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPhoneNumber_KeyDown(object sender, KeyEventArgs e)
        {
            txtKeyDown(sender, e);
        }

        /// <summary>
        /// 验证码输入框限制输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtVerificationCode_KeyDown(object sender, KeyEventArgs e)
        {
            txtKeyDown(sender, e);
        }

        private void txtKeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 48–57 are the top-row digits, 96–105 the keypad digits and 8 is Backspace;
            // only these pass unconditionally. For example, 'A' (65) falls between 57 and 96 and
            // is blocked, as are Delete (46) and the arrow keys.
            if ((e.KeyValue < 48 || (e.KeyValue < 96 && (e.KeyValue > 57)) || (e.KeyValue > 105)) & e.KeyValue != 8)
            {
                // Ctrl+V and Ctrl+C are let through so copy and paste still work in the digit-only
                // boxes.
                if (e.KeyCode != Keys.V || !e.Control)
                {
                    if (e.KeyCode != Keys.C || !e.Control)
                    {
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        /// <summary>
        /// Set by SwitchRegisterOrBind. A non-blank Unionid puts both button handlers into bind
        /// mode, and NickName is sent only in that mode.
        /// </summary>
        public string Unionid = "";
        public string NickName = "";

        /// <summary>
        /// 切换用户注册还是绑定
        /// </summary>
        public void SwitchRegisterOrBind(string unionid = "", string nickName = "")
        {
            // A blank or whitespace id means plain registration, which shows the back-to-login
            // link and lvLabelControl3. Any other id hides them and changes the title. The
            // password fields are not reset here.
            var isRegister = string.IsNullOrWhiteSpace(unionid);
            this.hlkLogin.Visible = isRegister;
            this.lvLabelControl3.Visible = isRegister;
            this.Unionid = unionid;
            this.NickName = nickName;
            if (isRegister)
            {
                this.lvLabelControl2.Text = "注册";
                return;
            }
            this.lvLabelControl2.Text = "绑定/注册";
        }
    }
}

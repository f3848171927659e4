/*
 * Runs the registration dialog for an online account. Clicking the picture box stores a chosen
 * image path in localCertificationImagePath, which btnRegister_Click later reads. The code button
 * sends the phone number to HttpHelper.GetCodeApi and, on success, starts reGetTimer, whose ticks
 * count down the static Times field and then re-enable the button. Registration checks the fields
 * in a fixed order and uploads the image with the phone number and code. It then posts the form
 * data and, on success, stores a local OnlineUser, opens a session, starts the socket service and
 * closes with DialogResult.OK.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QuanoVio.CephPro.CloudDiagnosis.WebApi;
using QuanoVio.CephPro.DBRecordLib.OnlineAdapter;
using QuanoVio.CephPro.Entity;

namespace QuanoVio.CephPro.CloudDiagnosis
{
    public partial class FrmOnlineRegister : XtraForm
    {
        /// <summary>
        /// Stays null until a file is picked in pctCertificationImage_MouseUp. File.Exists returns
        /// false for null, so registration stops at the "certificate required" check until an image
        /// is chosen.
        /// </summary>
        private string localCertificationImagePath;

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Used only after a successful server registration, to save the matching local OnlineUser
        /// record.
        /// </summary>
        private OnlineUserAdapter userAdapter = new OnlineUserAdapter();
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, so its
        /// handler changes the button only through Invoke.
        /// </summary>
        private System.Timers.Timer reGetTimer;

        /// <summary>
        /// DesignerI18N has to run after InitializeComponent, because it writes to controls that
        /// InitializeComponent creates. The timer starts disabled with a one-second interval and is
        /// switched on only by a successful code request.
        /// </summary>
        public FrmOnlineRegister()
        {
            InitializeComponent();
            DesignerI18N();
            reGetTimer = new System.Timers.Timer();
            reGetTimer.Elapsed += ReGetTimer_Elapsed;
            reGetTimer.Interval = 1000;
            reGetTimer.Enabled = false;
        }

        /// <summary>
        /// Replaces each designer text with the I18N translation of the same Chinese source string.
        /// Items[0] and Items[1] depend on the designer adding the radio items in the order 1 then
        /// 2.
        /// </summary>
        private void DesignerI18N()
        {
            this.labelControl3.Text = I18N.I18N._("已有帐号,");
            this.lblLogin.Text = I18N.I18N._("直接登录");
            this.lblSecretProtocol.Text = I18N.I18N._("《隐私协议》");
            this.lblRegistrationProtocol.Text = I18N.I18N._("《用户协议》");
            this.chkAgreeProtocol.Properties.Caption = I18N.I18N._("我已阅读并同意");
            btnRegister.Text = I18N.I18N._("立即注册");
            labelControl5.Text = I18N.I18N._("医师资格证");
            pctCertificationImage.Properties.NullText = I18N.I18N._("上传医师资格证");
            labelControl1.Text = I18N.I18N._("证件资料");

            btnGetVerificationCode.Text = I18N.I18N._("获取验证码");
            txtVerificationCode.Properties.NullText = I18N.I18N._("请输入验证码");
            txtVerificationCode.Properties.NullValuePrompt = I18N.I18N._("请输入验证码");
            rdgSex.Properties.Items[0].Description = I18N.I18N._("男");
            rdgSex.Properties.Items[1].Description = I18N.I18N._("女");
            labelControl2.Text = I18N.I18N._("性别");
            txtHospitalAddress.Properties.NullText = I18N.I18N._("请输入医院地址");
            txtHospitalAddress.Properties.NullValuePrompt = I18N.I18N._("请输入医院地址");
            txtHospitalName.Properties.NullText = I18N.I18N._("请输入医院名称");
            txtHospitalName.Properties.NullValuePrompt = I18N.I18N._("请输入医院名称");
            txtRealName.Properties.NullText = I18N.I18N._("请输入真实姓名");
            txtRealName.Properties.NullValuePrompt = I18N.I18N._("请输入真实姓名");
            txtRepeatPassword.Properties.NullValuePrompt = I18N.I18N._("请确认密码");
            txtPassword.Properties.NullValuePrompt = I18N.I18N._("请输入密码(6-20位)");
            txtPhoneNumber.Properties.NullText = I18N.I18N._("请输入手机号");
            txtPhoneNumber.Properties.NullValuePrompt = I18N.I18N._("请输入手机号");

            this.Text = I18N.I18N._("注册");
        }
        //验证码是1分钟一次
        public static int Times = 60;
        /// <summary>
        /// Times is static, so every instance of this form shares one countdown. Worked example:
        /// Times = 60 gives ticks showing 60S, 59S, … 1S, then Times reaches 0. The 61st tick turns
        /// the timer off and restores the button's text, Enabled state and colour. Any exception,
        /// such as Invoke failing after the form's handle is gone, is swallowed by the empty catch.
        /// </summary>
        private void ReGetTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (Times >= 1)
                {
                    this.Invoke(new EventHandler(delegate (object d, EventArgs p) { this.btnGetVerificationCode.Text = string.Format(I18N.I18N._("已发送{0}S"),Times); }));
                    Times -= 1;
                }
                else
                {
                    reGetTimer.Enabled = false;
                    this.Invoke(new EventHandler(delegate (object d, EventArgs t) { 
                        this.btnGetVerificationCode.Text = I18N.I18N._("获取验证码");
                        this.btnGetVerificationCode.Enabled = true;
                        this.btnGetVerificationCode.Appearance.BackColor = Color.FromArgb(11, 162, 232);
                    }));
                }
            }
            catch { }
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns Cancel to the
        /// caller.
        /// </summary>
        private void lblLogin_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnGetVerificationCode_Click(object sender, EventArgs e)
        {
            // The pattern has no anchors, but the designer mask limits the field to at most 11
            // digits. An 11-digit match is therefore the whole text. For example, 13800001111
            // passes, while 12800001111 fails on its second digit.
            if (!Regex.IsMatch(txtPhoneNumber.Text, "1[34578]\\d{9}"))
            {
                XtraMessageBox.Show(I18N.I18N._("请输入正确的手机号码！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Dictionary<string, string> getCodePostInfo = new Dictionary<string, string> { { "phone", txtPhoneNumber.Text } };
                // The countdown is reset before the request, and the button is disabled and greyed
                // before the blocking Post. The UI thread waits inside Post, and the button cannot
                // be pressed again meanwhile.
                Times = 60;
                txtVerificationCode.Focus();
                this.btnGetVerificationCode.Appearance.BackColor = Color.FromArgb(204, 204, 204);
                btnGetVerificationCode.Enabled = false;
                // The reply must be JSON with result.status. A missing key or unparsable text
                // throws, and the catch below re-enables the button.
                JObject getCodeJObj = JObject.Parse(HttpHelper.Post(JsonConvert.SerializeObject(getCodePostInfo), HttpHelper.GetCodeApi));
                if (getCodeJObj["result"]["status"].ToString() == "success")
                {                    
                    reGetTimer.Enabled = true;
                    this.btnGetVerificationCode.Enabled = false;
                }
                else
                {
                    logger.Error("获取验证码失败");
                    XtraMessageBox.Show(I18N.I18N._("获取验证码失败！"), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.btnGetVerificationCode.Enabled = true;
                    this.btnGetVerificationCode.Appearance.BackColor = Color.FromArgb(11, 162, 232);
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex,"获取验证码异常");
                XtraMessageBox.Show(I18N.I18N._("获取验证码异常！"), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.btnGetVerificationCode.Enabled = true;
                this.btnGetVerificationCode.Appearance.BackColor = Color.FromArgb(11, 162, 232);
            }
        }

        /// <summary>
        /// Each check shows a message and returns at the first failure, so later checks assume
        /// earlier ones passed. MaxLength caps the password at 20, so only the lower bound of 6 is
        /// tested here.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (!Regex.IsMatch(txtPhoneNumber.Text, "1[34578]\\d{9}"))
            {
                XtraMessageBox.Show(I18N.I18N._("请输入正确的手机号码！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtVerificationCode.Text.Length != 6)
            {
                XtraMessageBox.Show(I18N.I18N._("请输入正确的验证码！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtPassword.Text.Length < 6)
            {
                XtraMessageBox.Show(I18N.I18N._("请输入不小于6位密码！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtPassword.Text != txtRepeatPassword.Text)
            {
                XtraMessageBox.Show(I18N.I18N._("两次输入密码不一致，请重新输入！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!chkAgreeProtocol.Checked)
            {
                XtraMessageBox.Show(I18N.I18N._("请先阅读并同意朗视注册协议！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This catches what the length checks allow through, such as a password of six spaces
            // or empty name and hospital fields.
            if (String.IsNullOrWhiteSpace(txtPhoneNumber.Text) ||
                String.IsNullOrWhiteSpace(txtVerificationCode.Text) ||
                String.IsNullOrWhiteSpace(txtPassword.Text) ||
                String.IsNullOrWhiteSpace(txtRepeatPassword.Text) ||
                String.IsNullOrWhiteSpace(txtRealName.Text) ||
                String.IsNullOrWhiteSpace(txtHospitalName.Text) ||
                String.IsNullOrWhiteSpace(txtHospitalAddress.Text)
                )
            {
                XtraMessageBox.Show(I18N.I18N._("请检查注册信息是否完整！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!File.Exists(localCertificationImagePath))
            {
                XtraMessageBox.Show(I18N.I18N._("证件资料不能为空！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var registerInfo = new LvCephProRegister();
            registerInfo.PhoneNumber = txtPhoneNumber.Text;
            registerInfo.Password = txtPassword.Text;
            registerInfo.VerificationCode = txtVerificationCode.Text;
            registerInfo.RealName = txtRealName.Text;
            registerInfo.HospitalName = txtHospitalName.Text;
            registerInfo.HospitalAddress = txtHospitalAddress.Text;
            // Stays empty unless the upload reply has success = true. If success is false, the
            // registration is still posted with no path.
            registerInfo.CertificationImagePath = String.Empty;
            // Index 0 maps to 1 and index 1 maps to 2, matching the radio item values. With no
            // selection, the index is -1 and 0 is sent.
            registerInfo.Gender = rdgSex.SelectedIndex + 1;
            registerInfo.UserType = UserTypeEnum.CloudDiagnosis;
            try
            {
                if (!String.IsNullOrWhiteSpace(localCertificationImagePath) && File.Exists(localCertificationImagePath))
                {
                    // The upload sends the phone number and verification code with the file. A
                    // null result is reported to the user as a bad code or file.
                    var uploadResult = HttpHelper.UploadFile(txtPhoneNumber.Text, txtVerificationCode.Text, localCertificationImagePath);
                    if(uploadResult == null)
                    {
                        XtraMessageBox.Show(I18N.I18N._("验证码或文件错误!"),I18N.I18N._("提示"), MessageBoxButtons.OK,MessageBoxIcon.Information);
                        return;
                    }
                    var uploadJObj = JObject.Parse(uploadResult);
                    if ((bool)uploadJObj["success"])
                    {
                        registerInfo.CertificationImagePath = uploadJObj["result"]["filePath"].ToString();
                    }
                }
                var registerResult = HttpHelper.Post(JsonConvert.SerializeObject(registerInfo), HttpHelper.CephRegisterApi);

                // An empty reply is treated as a network problem, before any JSON parsing happens.
                if (string.IsNullOrEmpty(registerResult))
                {
                    XtraMessageBox.Show(I18N.I18N._("注册异常，请检查网络状态后重试！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                JObject jObj = JObject.Parse(registerResult);
                if ((bool)jObj["success"])
                {
                    OnlineUser onlineUser = new OnlineUser();
                    
                    // The server's result.onlineUserId is cast to long. If the key is missing, an
                    // exception is thrown and handled by the catch below.
                    onlineUser.OnLineUserId = (long)jObj["result"]["onlineUserId"];


                    onlineUser.UserName = txtPhoneNumber.Text;
                    // The local record keeps only the AES-encrypted Base64 form of the password,
                    // but LoginSession receives the plain text. UserState is Disable, matching the
                    // "pending review" message shown afterwards.
                    onlineUser.Password = QuanoVio.CephPro.Utility.Cipher.AesHelper.AesEncryptorBase64(txtPassword.Text);
                    onlineUser.RealName = txtRealName.Text;
                    onlineUser.UserType = UserTypeEnum.CloudDiagnosis;
                    onlineUser.IsActive = true;
                    onlineUser.CreationTime = DateTime.Now;
                    onlineUser.UpdateTime = DateTime.Now;
                    onlineUser.UserState = UserStateEnum.Disable;
                    userAdapter.CreateOnlineUser(onlineUser);
                    OnlineHelper.LoginSession(txtPhoneNumber.Text, txtPassword.Text, onlineUser);
                    OnlineHelper.StartSocketService();

                    XtraMessageBox.Show(I18N.I18N._("帐户信息已提交成功，我们将尽快进行审核，通过后将为您开通云会诊功能"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // On failure, the server's own error.message text is shown, without
                    // translation.
                    XtraMessageBox.Show(jObj["error"]["message"].ToString(), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex, "注册异常");
                XtraMessageBox.Show(I18N.I18N._("注册异常"), I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pctCertificationImage_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-click does nothing, so only other buttons open the file picker.
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Image Files|*.bmp;*.jpeg;*.jpg;*.png;";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    using (FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read))
                    {
                        this.pctCertificationImage.Image = Image.FromStream(fs);
                    }
                    // The path is updated only when the dialog returns OK, so cancelling keeps the
                    // earlier image and path.
                    localCertificationImagePath = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// Only warns, without moving focus back. btnRegister_Click repeats the same comparison
        /// before submitting.
        /// </summary>
        private void txtRepeatPassword_Properties_Leave(object sender, EventArgs e)
        {
            if (txtPassword.Text != txtRepeatPassword.Text)
            {
                XtraMessageBox.Show(I18N.I18N._("两次输入密码不一致，请重新输入！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void lblRegistrationProtocol_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The argument 0 comes from the user-agreement label, and the privacy label passes
                // 1. Only a left click opens the modal window.
                FrmRegistrationProtocol form = new FrmRegistrationProtocol(0);
                form.ShowDialog();
            }
            
        }

        private void lblSecretProtocol_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FrmRegistrationProtocol form = new FrmRegistrationProtocol(1);
                form.ShowDialog();
            }
            
        }
    }
}

/*
 * Resets a user's password by phone verification. A valid mobile number requests an SMS code from
 * the server, and a one-second timer then counts down before another request is allowed. The
 * confirm handler checks the code and new password locally before posting them. Both requests
 * serialize a small object to JSON, post it through HttpHelper.Instance and read the boolean
 * "success" field of the reply. LoginAction is the only outlet to the host: it gets null when the
 * user goes back, and the phone number after a successful change.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QuanoVio.CephPro.UserCenter.WebApi;
using QuanoVio.I18N;
using NLog;
using System.Collections.Generic;

namespace QuanoVio.CephPro.UserCenter.UserAccount
{
    public class NexModifyPasswordControl : XtraUserControl
    {
        /// <summary>
        /// Seconds left in the resend countdown. It is static, so every instance of this control
        /// reads and writes the same counter; each code request resets it to 60.
        /// </summary>
        public static int Times = 60;
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread, not the UI thread, which is why its
        /// handler goes through Invoke to touch the button.
        /// </summary>
        private System.Timers.Timer reGetTimer;
        /// <summary>
        /// Set by the host; called with null to go back, or with the phone number once the password
        /// has been changed.
        /// </summary>
        public Action<string> LoginAction;

        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.Utils.Layout.TablePanel tablePanel5;
        private TelteRel.CommonControls.LvPictureEdit pcbReturnLogin;
        private DevExpress.XtraEditors.HyperlinkLabelControl hlcLogin;
        private DevExpress.Utils.Layout.TablePanel tablePanel4;
        private TelteRel.CommonControls.LvSimpleButton btnGetVerificationCode;
        private TelteRel.CommonControls.LvTextEdit txtVerificationCode;
        private TelteRel.CommonControls.LvTextEdit txtRepeatPassword;
        private TelteRel.CommonControls.LvSimpleButton btnConfirm;
        private TelteRel.CommonControls.LvTextEdit txtPassword;
        private TelteRel.CommonControls.LvTextEdit txtPhoneNumber;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl2;
        private TelteRel.CommonControls.LvPictureEdit lvPictureEdit2;

        /// <summary>
        /// The timer ticks every 1000 ms but starts disabled; only a successful code request turns
        /// it on.
        /// </summary>
        public NexModifyPasswordControl()
        {
            InitializeComponent();
            reGetTimer = new System.Timers.Timer();
            reGetTimer.Elapsed += ReGetTimer_Elapsed;
            reGetTimer.Interval = 1000d;
            reGetTimer.Enabled = false;
        }

        /// <summary>
        /// Each tick shows the current count and then decrements it. Starting from 60, the button
        /// reads 60S down to 1S over 60 ticks, and the 61st tick, seeing 0, stops the timer and
        /// restores the button. Any exception from these calls is discarded.
        /// </summary>
        private void ReGetTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (Times >= 1)
                {
                    Invoke(new EventHandler(delegate
                    {
                        btnGetVerificationCode.Text = string.Format(I18N.I18N._("已发送{0}S"), Times);
                    }));
                    Times -= 1;
                }
                else
                {
                    reGetTimer.Enabled = false;
                    Invoke(new EventHandler(delegate
                    {
                        btnGetVerificationCode.Text = I18N.I18N._("获取验证码");
                        btnGetVerificationCode.Enabled = true;
                        btnGetVerificationCode.Appearance.BackColor = System.Drawing.Color.Transparent;
                    }));
                }
            }
            catch { }
        }

        private void btnGetVerificationCode_Click(object sender, EventArgs e)
        {
            // Requires exactly 11 digits, a leading 1 and a second digit of 3, 4, 5, 7, 8 or 9:
            // "13812345678" passes, while "12812345678" and any 10-digit number fail.
            if (!Regex.IsMatch(txtPhoneNumber.Text, @"^1[345789]\d{9}$"))
            {
                XtraMessageBox.Show(I18N.I18N._("请输入正确的手机号！"), I18N.I18N._("提示"),
                  MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }
            try
            {
                // The button is disabled and greyed before the request so a second click can't
                // send another request while waiting; both failure paths below re-enable it.
                Times = 60;
                txtVerificationCode.Focus();
                btnGetVerificationCode.Appearance.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                btnGetVerificationCode.Enabled = false;
                var dic = new Dictionary<string, string>();
                dic.Add("phoneNumber", txtPhoneNumber.Text);
                var sendParam = JsonConvert.SerializeObject(dic);

                // The reply string is parsed as a JSON object at once; a reply that isn't JSON or
                // has no boolean "success" throws and lands in the catch below.
                JObject json1 = JObject.Parse(HttpHelper.Instance.Post(
                        sendParam,
                        HttpHelper.SendCodeNew,
                        false,
                        "POST"));
                if ((bool)json1["success"])
                {
                    // The countdown starts only when the server reports success; the button stays
                    // disabled until the timer reaches zero.
                    reGetTimer.Enabled = true;
                    btnGetVerificationCode.Enabled = false;
                }
                else
                {
                    logger.Error($"获取验证码失败");

                    XtraMessageBox.Show(I18N.I18N._("获取验证码失败！"), I18N.I18N._("提示"),
                      MessageBoxButtons.OK, MessageBoxIcon.Information);

                    btnGetVerificationCode.Enabled = true;
                    btnGetVerificationCode.Appearance.BackColor = System.Drawing.Color.FromArgb(11, 162, 232);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"获取验证码异常");

                XtraMessageBox.Show(I18N.I18N._("获取验证码异常！"), I18N.I18N._("提示"),
                  MessageBoxButtons.OK, MessageBoxIcon.Information);

                btnGetVerificationCode.Enabled = true;
                btnGetVerificationCode.Appearance.BackColor = System.Drawing.Color.Transparent;
            }
        }

        private void hlcLogin_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LoginAction?.Invoke(null);
        }


        private void pcbReturnLogin_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                LoginAction?.Invoke(null);
            }
        }

        public void btnConfirm_Click(object sender, EventArgs e)
        {
            // Checks run in this order and stop at the first failure: the code must be exactly 4
            // characters (its MaxLength), the password at least 6, both password fields equal,
            // then no field blank or whitespace only.
            if (txtVerificationCode.Text.Length != 4)
            {
                XtraMessageBox.Show(I18N.I18N._("请输入正确的验证码！"), I18N.I18N._("提示"),
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtPassword.Text.Length < 6)
            {
                XtraMessageBox.Show(I18N.I18N._("请输入不小于6位密码！"), I18N.I18N._("提示"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            if (txtPassword.Text != txtRepeatPassword.Text)
            {
                XtraMessageBox.Show(I18N.I18N._("两次输入密码不一致，请重新输入！"), I18N.I18N._("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            if (string.IsNullOrWhiteSpace(txtPhoneNumber.Text) ||
                string.IsNullOrWhiteSpace(txtVerificationCode.Text) ||
                string.IsNullOrWhiteSpace(txtPassword.Text) ||
                string.IsNullOrWhiteSpace(txtRepeatPassword.Text))
            {
                XtraMessageBox.Show(I18N.I18N._("请检查信息是否完整！"), I18N.I18N._("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                // Only the Md5By32 result of the new password goes into the payload; the phone
                // number and code are sent as typed.
                var dic = new CephNexDoctorInfo
                {
                    PhoneNumber = txtPhoneNumber.Text,
                    Code = txtVerificationCode.Text,
                    NewPassword = Md5Helper.Md5By32(txtPassword.Text)
                };
                var sendParam = JsonConvert.SerializeObject(dic);

                JObject json1 = JObject.Parse(HttpHelper.Instance.Post(
                        sendParam,
                        HttpHelper.ChangePassword,
                        false,
                        "POST"));
                if ((bool)json1["success"])
                {
                    XtraMessageBox.Show(I18N.I18N._("修改成功！"), I18N.I18N._("提示"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Passes the phone number back through LoginAction, the same callback the
                    // back-to-login link and arrow call with null.
                    LoginAction?.Invoke(txtPhoneNumber.Text);
                }
                else
                {
                    XtraMessageBox.Show(Regex.Unescape(json1["error"]?.ToString()), I18N.I18N._("错误"),
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, I18N.I18N._("修改异常"), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void txtPhoneNumber_KeyDown(object sender, KeyEventArgs e)
        {
            txtKeyDown(sender, e);
        }

        private void txtVerificationCode_KeyDown(object sender, KeyEventArgs e)
        {
            txtKeyDown(sender, e);
        }

        /// <summary>
        /// Shared by the phone and code fields. Key values 48–57 are the top-row digit keys and
        /// 96–105 the keypad digits; those, Backspace (8), Ctrl+V and Ctrl+C pass, and any other
        /// key, such as a letter, has its key press suppressed.
        /// </summary>
        private void txtKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue < 48 || (e.KeyValue < 96 && e.KeyValue > 57) || e.KeyValue > 105) && !(e.KeyValue == 8))
            {
                if ((e.KeyCode != Keys.V || !e.Control) && (e.KeyCode != Keys.C || !e.Control))
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Releases the designer's component container, when present, before the base control
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: tablePanel2 fills the control with eleven rows. The phone field sits
        /// in row 1, the code panel (text box and get-code button) in row 3, the new password in
        /// row 5, the repeat field in row 7, the confirm button in row 9 and the back-to-login
        /// arrow and link in row 10, with 8-pixel spacer rows between inputs. The MaxLength values
        /// of 11 and 4 on the phone and code fields match the lengths the handlers check; both
        /// password fields mask input and cap it at 20 characters. All event handlers are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            this.pcbReturnLogin = new TelteRel.CommonControls.LvPictureEdit();
            this.hlcLogin = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            this.btnGetVerificationCode = new TelteRel.CommonControls.LvSimpleButton();
            this.txtVerificationCode = new TelteRel.CommonControls.LvTextEdit();
            this.txtRepeatPassword = new TelteRel.CommonControls.LvTextEdit();
            this.btnConfirm = new TelteRel.CommonControls.LvSimpleButton();
            this.txtPassword = new TelteRel.CommonControls.LvTextEdit();
            this.txtPhoneNumber = new TelteRel.CommonControls.LvTextEdit();
            this.lvLabelControl2 = new TelteRel.CommonControls.LvLabelControl();
            this.lvPictureEdit2 = new TelteRel.CommonControls.LvPictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).BeginInit();
            this.tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbReturnLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).BeginInit();
            this.tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerificationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeatPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvPictureEdit2.Properties)).BeginInit();
            this.SuspendLayout();

            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 47.54F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 64.59F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 21.59F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F)});
            this.tablePanel2.Controls.Add(this.tablePanel5);
            this.tablePanel2.Controls.Add(this.tablePanel4);
            this.tablePanel2.Controls.Add(this.txtRepeatPassword);
            this.tablePanel2.Controls.Add(this.btnConfirm);
            this.tablePanel2.Controls.Add(this.txtPassword);
            this.tablePanel2.Controls.Add(this.txtPhoneNumber);
            this.tablePanel2.Controls.Add(this.lvLabelControl2);
            this.tablePanel2.Controls.Add(this.lvPictureEdit2);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(0, 0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 48F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 8F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 48F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 8F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 48F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 8F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 48F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F)});
            this.tablePanel2.Size = new System.Drawing.Size(425, 402);
            this.tablePanel2.TabIndex = 1;

            this.tablePanel2.SetColumn(this.tablePanel5, 0);
            this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 61.02F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11.78F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F)});
            this.tablePanel2.SetColumnSpan(this.tablePanel5, 3);
            this.tablePanel5.Controls.Add(this.pcbReturnLogin);
            this.tablePanel5.Controls.Add(this.hlcLogin);
            this.tablePanel5.Location = new System.Drawing.Point(0, 362);
            this.tablePanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel5.Name = "tablePanel5";
            this.tablePanel2.SetRow(this.tablePanel5, 10);
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel5.Size = new System.Drawing.Size(365, 40);
            this.tablePanel5.TabIndex = 11;

            this.tablePanel5.SetColumn(this.pcbReturnLogin, 1);
            this.pcbReturnLogin.Cursor = System.Windows.Forms.Cursors.Default;
            this.pcbReturnLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcbReturnLogin.EditValue = global::QuanoVio.CephPro.UserCenter.Properties.Resources.IconArrow;
            this.pcbReturnLogin.Location = new System.Drawing.Point(243, 3);
            this.pcbReturnLogin.Name = "pcbReturnLogin";
            this.pcbReturnLogin.Properties.AllowFocused = false;
            this.pcbReturnLogin.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pcbReturnLogin.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pcbReturnLogin.Properties.Appearance.Options.UseBackColor = true;
            this.pcbReturnLogin.Properties.Appearance.Options.UseFont = true;
            this.pcbReturnLogin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcbReturnLogin.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pcbReturnLogin.Properties.ShowMenu = false;
            this.pcbReturnLogin.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel5.SetRow(this.pcbReturnLogin, 0);
            this.pcbReturnLogin.Size = new System.Drawing.Size(40, 34);
            this.pcbReturnLogin.TabIndex = 7;
            this.pcbReturnLogin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pcbReturnLogin_MouseDown);

            this.hlcLogin.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlcLogin.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.hlcLogin, 2);
            this.hlcLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlcLogin.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.hlcLogin.Location = new System.Drawing.Point(289, 3);
            this.hlcLogin.Name = "hlcLogin";
            this.tablePanel5.SetRow(this.hlcLogin, 0);
            this.hlcLogin.Size = new System.Drawing.Size(73, 34);
            this.hlcLogin.TabIndex = 6;
            this.hlcLogin.Text = "返回登录";
            this.hlcLogin.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hlcLogin_HyperlinkClick);

            this.tablePanel2.SetColumn(this.tablePanel4, 0);
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 48.84F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16.92F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44.24F)});
            this.tablePanel2.SetColumnSpan(this.tablePanel4, 3);
            this.tablePanel4.Controls.Add(this.btnGetVerificationCode);
            this.tablePanel4.Controls.Add(this.txtVerificationCode);
            this.tablePanel4.Location = new System.Drawing.Point(0, 106);
            this.tablePanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel4.Name = "tablePanel4";
            this.tablePanel2.SetRow(this.tablePanel4, 3);
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel4.Size = new System.Drawing.Size(365, 48);
            this.tablePanel4.TabIndex = 10;

            this.btnGetVerificationCode.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnGetVerificationCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnGetVerificationCode.Appearance.Options.UseBackColor = true;
            this.btnGetVerificationCode.Appearance.Options.UseFont = true;
            this.tablePanel4.SetColumn(this.btnGetVerificationCode, 2);
            this.btnGetVerificationCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGetVerificationCode.Location = new System.Drawing.Point(221, 3);
            this.btnGetVerificationCode.Name = "btnGetVerificationCode";
            this.tablePanel4.SetRow(this.btnGetVerificationCode, 0);
            this.btnGetVerificationCode.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnGetVerificationCode.Size = new System.Drawing.Size(141, 42);
            this.btnGetVerificationCode.TabIndex = 9;
            this.btnGetVerificationCode.Text = "获取验证码";
            this.btnGetVerificationCode.Click += new System.EventHandler(this.btnGetVerificationCode_Click);

            this.tablePanel4.SetColumn(this.txtVerificationCode, 0);
            this.txtVerificationCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVerificationCode.Location = new System.Drawing.Point(3, 3);
            this.txtVerificationCode.Name = "txtVerificationCode";
            this.txtVerificationCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.txtVerificationCode.Properties.Appearance.Options.UseFont = true;
            this.txtVerificationCode.Properties.AutoHeight = false;
            this.txtVerificationCode.Properties.Mask.IgnoreMaskBlank = false;
            this.txtVerificationCode.Properties.Mask.SaveLiteral = false;
            this.txtVerificationCode.Properties.MaxLength = 4;
            this.txtVerificationCode.Properties.NullValuePrompt = "请输入短信验证码";
            this.tablePanel4.SetRow(this.txtVerificationCode, 0);
            this.txtVerificationCode.Size = new System.Drawing.Size(156, 42);
            this.txtVerificationCode.TabIndex = 8;
            this.txtVerificationCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVerificationCode_KeyDown);

            this.tablePanel2.SetColumn(this.txtRepeatPassword, 0);
            this.tablePanel2.SetColumnSpan(this.txtRepeatPassword, 3);
            this.txtRepeatPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRepeatPassword.Location = new System.Drawing.Point(3, 221);
            this.txtRepeatPassword.Name = "txtRepeatPassword";
            this.txtRepeatPassword.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.txtRepeatPassword.Properties.Appearance.Options.UseFont = true;
            this.txtRepeatPassword.Properties.AutoHeight = false;
            this.txtRepeatPassword.Properties.MaxLength = 20;
            this.txtRepeatPassword.Properties.NullValuePrompt = "请确认新密码";
            this.txtRepeatPassword.Properties.UseSystemPasswordChar = true;
            this.tablePanel2.SetRow(this.txtRepeatPassword, 7);
            this.txtRepeatPassword.Size = new System.Drawing.Size(359, 42);
            this.txtRepeatPassword.TabIndex = 9;

            this.btnConfirm.Appearance.BackColor = System.Drawing.Color.FromArgb(113, 175, 204);
            this.btnConfirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnConfirm.Appearance.Options.UseBackColor = true;
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnConfirm, 0);
            this.tablePanel2.SetColumnSpan(this.btnConfirm, 3);
            this.btnConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConfirm.Location = new System.Drawing.Point(3, 305);
            this.btnConfirm.Name = "btnConfirm";
            this.tablePanel2.SetRow(this.btnConfirm, 9);
            this.btnConfirm.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnConfirm.Size = new System.Drawing.Size(359, 54);
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Text = "确定修改";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);

            this.tablePanel2.SetColumn(this.txtPassword, 0);
            this.tablePanel2.SetColumnSpan(this.txtPassword, 3);
            this.txtPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPassword.Location = new System.Drawing.Point(3, 165);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.AutoHeight = false;
            this.txtPassword.Properties.MaxLength = 20;
            this.txtPassword.Properties.NullValuePrompt = "请输入新密码";
            this.txtPassword.Properties.UseSystemPasswordChar = true;
            this.tablePanel2.SetRow(this.txtPassword, 5);
            this.txtPassword.Size = new System.Drawing.Size(359, 42);
            this.txtPassword.TabIndex = 3;

            this.tablePanel2.SetColumn(this.txtPhoneNumber, 0);
            this.tablePanel2.SetColumnSpan(this.txtPhoneNumber, 3);
            this.txtPhoneNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPhoneNumber.Location = new System.Drawing.Point(3, 53);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.txtPhoneNumber.Properties.Appearance.Options.UseFont = true;
            this.txtPhoneNumber.Properties.AutoHeight = false;
            this.txtPhoneNumber.Properties.Mask.IgnoreMaskBlank = false;
            this.txtPhoneNumber.Properties.Mask.SaveLiteral = false;
            this.txtPhoneNumber.Properties.MaxLength = 11;
            this.txtPhoneNumber.Properties.NullValuePrompt = "请输入手机号";
            this.tablePanel2.SetRow(this.txtPhoneNumber, 1);
            this.txtPhoneNumber.Size = new System.Drawing.Size(359, 42);
            this.txtPhoneNumber.TabIndex = 2;
            this.txtPhoneNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPhoneNumber_KeyDown);

            this.lvLabelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvLabelControl2.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.lvLabelControl2, 1);
            this.lvLabelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl2.Location = new System.Drawing.Point(145, 3);
            this.lvLabelControl2.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.lvLabelControl2.Name = "lvLabelControl2";
            this.tablePanel2.SetRow(this.lvLabelControl2, 0);
            this.lvLabelControl2.Size = new System.Drawing.Size(158, 44);
            this.lvLabelControl2.TabIndex = 1;
            this.lvLabelControl2.Text = "修改密码";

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
            this.lvPictureEdit2.Size = new System.Drawing.Size(124, 44);
            this.lvPictureEdit2.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel2);
            this.Name = "NexModifyPasswordControl";
            this.Size = new System.Drawing.Size(425, 402);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).EndInit();
            this.tablePanel5.ResumeLayout(false);
            this.tablePanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbReturnLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).EndInit();
            this.tablePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtVerificationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeatPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvPictureEdit2.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

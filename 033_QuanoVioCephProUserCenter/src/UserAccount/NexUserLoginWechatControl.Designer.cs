namespace QuanoVio.CephPro.UserCenter.UserAccount
{
    partial class NexUserLoginWechatControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lvPictureEdit2 = new TelteRel.CommonControls.LvPictureEdit();
            this.lvLabelControl2 = new TelteRel.CommonControls.LvLabelControl();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.lvLabelControl3 = new TelteRel.CommonControls.LvLabelControl();
            this.hlkLogin = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lvPictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvPictureEdit2
            // 
            this.tablePanel2.SetColumn(this.lvPictureEdit2, 0);
            this.tablePanel2.SetColumnSpan(this.lvPictureEdit2, 2);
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
            this.lvPictureEdit2.Size = new System.Drawing.Size(116, 44);
            this.lvPictureEdit2.TabIndex = 0;
            // 
            // lvLabelControl2
            // 
            this.lvLabelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lvLabelControl2.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.lvLabelControl2, 2);
            this.lvLabelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl2.Location = new System.Drawing.Point(137, 3);
            this.lvLabelControl2.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.lvLabelControl2.Name = "lvLabelControl2";
            this.tablePanel2.SetRow(this.lvLabelControl2, 0);
            this.lvLabelControl2.Size = new System.Drawing.Size(143, 44);
            this.lvLabelControl2.TabIndex = 1;
            this.lvLabelControl2.Text = "微信登录";
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30.54F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 53.57F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 27.29F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F)});
            this.tablePanel2.Controls.Add(this.webBrowser1);
            this.tablePanel2.Controls.Add(this.lvLabelControl3);
            this.tablePanel2.Controls.Add(this.hlkLogin);
            this.tablePanel2.Controls.Add(this.labelControl1);
            this.tablePanel2.Controls.Add(this.lvLabelControl2);
            this.tablePanel2.Controls.Add(this.lvPictureEdit2);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(0, 0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 80F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40.8F)});
            this.tablePanel2.Size = new System.Drawing.Size(425, 402);
            this.tablePanel2.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.tablePanel2.SetColumn(this.webBrowser1, 1);
            this.tablePanel2.SetColumnSpan(this.webBrowser1, 3);
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(95, 53);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.tablePanel2.SetRow(this.webBrowser1, 1);
            this.tablePanel2.SetRowSpan(this.webBrowser1, 2);
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(267, 306);
            this.webBrowser1.TabIndex = 9;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
            // 
            // lvLabelControl3
            // 
            this.lvLabelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lvLabelControl3.Appearance.Options.UseFont = true;
            this.lvLabelControl3.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.lvLabelControl3, 2);
            this.tablePanel2.SetColumnSpan(this.lvLabelControl3, 2);
            this.lvLabelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl3.Location = new System.Drawing.Point(125, 365);
            this.lvLabelControl3.Name = "lvLabelControl3";
            this.tablePanel2.SetRow(this.lvLabelControl3, 3);
            this.lvLabelControl3.Size = new System.Drawing.Size(237, 34);
            this.lvLabelControl3.TabIndex = 8;
            this.lvLabelControl3.Text = "已有帐号 直接";
            // 
            // hlkLogin
            // 
            this.hlkLogin.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.hlkLogin.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.hlkLogin, 4);
            this.hlkLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlkLogin.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.hlkLogin.Location = new System.Drawing.Point(368, 365);
            this.hlkLogin.Name = "hlkLogin";
            this.tablePanel2.SetRow(this.hlkLogin, 3);
            this.hlkLogin.Size = new System.Drawing.Size(54, 34);
            this.hlkLogin.TabIndex = 6;
            this.hlkLogin.Text = "登录";
            this.hlkLogin.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hlkLogin_HyperlinkClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.labelControl1, 2);
            this.tablePanel2.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(125, 330);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.tablePanel2.SetRow(this.labelControl1, 2);
            this.labelControl1.Size = new System.Drawing.Size(237, 29);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "使用微信扫一扫登录";
            // 
            // NexUserLoginWechatControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel2);
            this.Name = "NexUserLoginWechatControl";
            this.Size = new System.Drawing.Size(425, 402);
            this.Load += new System.EventHandler(this.NexUserLoginWechatControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvPictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private TelteRel.CommonControls.LvPictureEdit lvPictureEdit2;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.HyperlinkLabelControl hlkLogin;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl3;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}

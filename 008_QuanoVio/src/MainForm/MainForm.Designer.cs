namespace MainForm
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtpPatientData = new DevExpress.XtraTab.XtraTabPage();
            this.xtp2DImage = new DevExpress.XtraTab.XtraTabPage();
            this.xtpCTImage = new DevExpress.XtraTab.XtraTabPage();
            this.xtpCloud = new DevExpress.XtraTab.XtraTabPage();
            this.xtpReport = new DevExpress.XtraTab.XtraTabPage();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.btnUserCenter = new DevExpress.XtraBars.BarButtonItem();
            this.btnRenewal = new DevExpress.XtraBars.BarButtonItem();
            this.buttonLoginOnline = new DevExpress.XtraBars.BarButtonItem();
            this.buttonChangeUser = new DevExpress.XtraBars.BarButtonItem();
            this.btnExit = new DevExpress.XtraBars.BarButtonItem();
            this.buttonUserManage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSetting = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMethManager = new DevExpress.XtraBars.BarButtonItem();
            this.barbuttonSoftwareUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAbout = new DevExpress.XtraBars.BarButtonItem();
            this.ppmLoginMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppmConfiguration = new DevExpress.XtraBars.PopupMenu(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.timerLogout = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).BeginInit();
            this.MainTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // MainTabControl
            // 
            this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            this.MainTabControl.CustomHeaderButtons.Add(new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "同步状态" });
            this.MainTabControl.CustomHeaderButtons[0].ImageOptions.SvgImage = QuanoVio.CephPro.Properties.Resources.TongbuComplete;
            this.MainTabControl.CustomHeaderButtons.Add(new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "用户" });
            this.MainTabControl.CustomHeaderButtons.Add(new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "网络状态" });
            this.MainTabControl.CustomHeaderButtons[2].ImageOptions.SvgImage = QuanoVio.CephPro.Properties.Resources.zaixian;
            this.MainTabControl.CustomHeaderButtons.Add(new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "设置" });
            this.MainTabControl.Location = new System.Drawing.Point(0, 0);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.Size = new System.Drawing.Size(1280, 800);
            this.MainTabControl.TabPages.Add(this.xtpPatientData);
            this.MainTabControl.TabPages.Add(this.xtp2DImage);
            this.MainTabControl.TabPages.Add(this.xtpCTImage);
            this.MainTabControl.TabPages.Add(this.xtpCloud);
            this.MainTabControl.TabPages.Add(this.xtpReport);
            this.MainTabControl.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(this.MainTabControl_CustomHeaderButtonClick);
            this.MainTabControl.Selecting += new DevExpress.XtraTab.TabPageCancelEventHandler(this.MainTabControl_Selecting);
            this.MainTabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.MainTabControl_SelectedPageChanging);
            this.MainTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.MainTabControl_SelectedPageChanged);
            // 
            // xtpPatientData
            // 
            this.xtpPatientData.Image = QuanoVio.CephPro.Properties.Resources.PatientFocus;
            this.xtpPatientData.Name = "xtpPatientData";
            this.xtpPatientData.Text = "患者资料";
            // 
            // xtp2DImage
            // 
            this.xtp2DImage.Image = QuanoVio.CephPro.Properties.Resources._2DNormal;
            this.xtp2DImage.Name = "xtp2DImage";
            this.xtp2DImage.Text = "2D影像";
            // 
            // xtpCTImage
            // 
            this.xtpCTImage.Image = QuanoVio.CephPro.Properties.Resources.CTNormal;
            this.xtpCTImage.Name = "xtpCTImage";
            this.xtpCTImage.Text = "CT影像";
            // 
            // xtpCloud
            // 
            this.xtpCloud.Image = QuanoVio.CephPro.Properties.Resources.CloudDiagnosisNomal;
            this.xtpCloud.Name = "xtpCloud";
            this.xtpCloud.Text = "云会诊";
            // 
            // xtpReport
            // 
            this.xtpReport.Image = QuanoVio.CephPro.Properties.Resources.ReportNormal;
            this.xtpReport.Name = "xtpReport";
            this.xtpReport.Text = "报告";
            // 
            // barManager1
            // 
            this.barManager1.Form = this;
            this.barManager1.Items.Add(this.btnUserCenter);
            this.barManager1.Items.Add(this.btnRenewal);
            this.barManager1.Items.Add(this.buttonLoginOnline);
            this.barManager1.Items.Add(this.buttonChangeUser);
            this.barManager1.Items.Add(this.btnExit);
            this.barManager1.Items.Add(this.buttonUserManage);
            this.barManager1.Items.Add(this.buttonSetting);
            this.barManager1.Items.Add(this.buttonMethManager);
            this.barManager1.Items.Add(this.barbuttonSoftwareUpdate);
            this.barManager1.Items.Add(this.barButtonHelp);
            this.barManager1.Items.Add(this.barButtonAbout);
            this.barManager1.MaxItemId = 11;
            // 
            // btnUserCenter
            // 
            this.btnUserCenter.Caption = "个人中心";
            this.btnUserCenter.Id = 0;
            this.btnUserCenter.Name = "btnUserCenter";
            this.btnUserCenter.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUserCenter_ItemPress);
            // 
            // btnRenewal
            // 
            this.btnRenewal.Caption = "开通会员";
            this.btnRenewal.Id = 1;
            this.btnRenewal.Name = "btnRenewal";
            this.btnRenewal.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRenewal_ItemPress);
            // 
            // buttonLoginOnline
            // 
            this.buttonLoginOnline.Caption = "登录云用户";
            this.buttonLoginOnline.Id = 2;
            this.buttonLoginOnline.Name = "buttonLoginOnline";
            this.buttonLoginOnline.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonLoginOnline_ItemPress);
            // 
            // buttonChangeUser
            // 
            this.buttonChangeUser.Caption = "切换用户";
            this.buttonChangeUser.Id = 3;
            this.buttonChangeUser.Name = "buttonChangeUser";
            this.buttonChangeUser.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonChangeUser_ItemPress);
            // 
            // btnExit
            // 
            this.btnExit.Caption = "退出";
            this.btnExit.Id = 4;
            this.btnExit.Name = "btnExit";
            this.btnExit.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExit_ItemPress);
            // 
            // buttonUserManage
            // 
            this.buttonUserManage.Caption = "用户管理";
            this.buttonUserManage.Id = 5;
            this.buttonUserManage.Name = "buttonUserManage";
            this.buttonUserManage.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonUserManage_ItemPress);
            // 
            // buttonSetting
            // 
            this.buttonSetting.Caption = "系统设置";
            this.buttonSetting.Id = 6;
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSetting_ItemPress);
            // 
            // buttonMethManager
            // 
            this.buttonMethManager.Caption = "测量方法管理";
            this.buttonMethManager.Id = 7;
            this.buttonMethManager.Name = "buttonMethManager";
            this.buttonMethManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonMethManager_ItemClick);
            // 
            // barbuttonSoftwareUpdate
            // 
            this.barbuttonSoftwareUpdate.Caption = "软件更新";
            this.barbuttonSoftwareUpdate.Id = 8;
            this.barbuttonSoftwareUpdate.Name = "barbuttonSoftwareUpdate";
            this.barbuttonSoftwareUpdate.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.barbuttonSoftwareUpdate_ItemPress);
            // 
            // barButtonHelp
            // 
            this.barButtonHelp.Caption = "帮助";
            this.barButtonHelp.Id = 9;
            this.barButtonHelp.Name = "barButtonHelp";
            this.barButtonHelp.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonHelp_ItemPress);
            // 
            // barButtonAbout
            // 
            this.barButtonAbout.Caption = "关于";
            this.barButtonAbout.Id = 10;
            this.barButtonAbout.Name = "barButtonAbout";
            this.barButtonAbout.ItemPress += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAbout_ItemPress);
            // 
            // ppmLoginMenu
            // 
            this.ppmLoginMenu.AddItem(this.btnUserCenter);
            this.ppmLoginMenu.AddItem(this.btnRenewal);
            this.ppmLoginMenu.AddItem(this.buttonLoginOnline);
            this.ppmLoginMenu.AddItem(this.buttonChangeUser);
            this.ppmLoginMenu.AddItem(this.btnExit);
            this.ppmLoginMenu.Manager = this.barManager1;
            this.ppmLoginMenu.Name = "ppmLoginMenu";
            // 
            // ppmConfiguration
            // 
            this.ppmConfiguration.AddItem(this.buttonUserManage);
            this.ppmConfiguration.AddItem(this.buttonSetting);
            this.ppmConfiguration.AddItem(this.buttonMethManager);
            this.ppmConfiguration.AddItem(this.barbuttonSoftwareUpdate);
            this.ppmConfiguration.AddItem(this.barButtonHelp);
            this.ppmConfiguration.AddItem(this.barButtonAbout);
            this.ppmConfiguration.Manager = this.barManager1;
            this.ppmConfiguration.Name = "ppmConfiguration";
            // 
            // timerLogout
            // 
            this.timerLogout.Interval = 1000;
            this.timerLogout.Tick += new System.EventHandler(this.TimerLogout_Tick);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.MainTabControl);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TordaVan";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).EndInit();
            this.MainTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTab.XtraTabControl MainTabControl;
        private DevExpress.XtraTab.XtraTabPage xtpPatientData;
        private DevExpress.XtraTab.XtraTabPage xtp2DImage;
        private DevExpress.XtraTab.XtraTabPage xtpCTImage;
        private DevExpress.XtraTab.XtraTabPage xtpCloud;
        private DevExpress.XtraTab.XtraTabPage xtpReport;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem btnUserCenter;
        private DevExpress.XtraBars.BarButtonItem btnRenewal;
        private DevExpress.XtraBars.BarButtonItem buttonLoginOnline;
        private DevExpress.XtraBars.BarButtonItem buttonChangeUser;
        private DevExpress.XtraBars.BarButtonItem btnExit;
        private DevExpress.XtraBars.BarButtonItem buttonUserManage;
        private DevExpress.XtraBars.BarButtonItem buttonSetting;
        private DevExpress.XtraBars.BarButtonItem buttonMethManager;
        private DevExpress.XtraBars.BarButtonItem barbuttonSoftwareUpdate;
        private DevExpress.XtraBars.BarButtonItem barButtonHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonAbout;
        private DevExpress.XtraBars.PopupMenu ppmLoginMenu;
        private DevExpress.XtraBars.PopupMenu ppmConfiguration;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private System.Windows.Forms.Timer timerLogout;
    }
}

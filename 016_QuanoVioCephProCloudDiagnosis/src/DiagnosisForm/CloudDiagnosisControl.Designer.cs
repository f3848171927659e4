using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QuanoVio.CephPro.CloudDiagnosis.Properties;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
	public partial class CloudDiagnosisControl : DevExpress.XtraEditors.XtraUserControl
	{
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm.CloudDiagnosisControl));
            this.xtcMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl16 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel13 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel14 = new DevExpress.Utils.Layout.TablePanel();
            this.labelADoctor = new DevExpress.XtraEditors.LabelControl();
            this.labelADoctorDetails = new DevExpress.XtraEditors.LabelControl();
            this.peResponseAvatar = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            this.pteRefreshA = new DevExpress.XtraEditors.PictureEdit();
            this.peASearch = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.btnUnansweredA = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.btnAnsweredA = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            this.teAInput = new DevExpress.XtraEditors.TextEdit();
            this.xtcAnswerList = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage10 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel11 = new DevExpress.Utils.Layout.TablePanel();
            this.labelAEdit = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.btnAShow = new DevExpress.XtraEditors.SimpleButton();
            this.sccADetailInfo = new DevExpress.XtraEditors.SplitContainerControl();
            this.tpTreatmentStageA = new DevExpress.Utils.Layout.TablePanel();
            this.panelTreatmentStageA = new DevExpress.XtraEditors.PanelControl();
            this.xtpTreatmentStageA = new DevExpress.XtraTab.XtraTabControl();
            this.tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            this.btnAHide = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendA = new DevExpress.XtraEditors.SimpleButton();
            this.peImportImageA = new DevExpress.XtraEditors.PictureEdit();
            this.recQustionInputA = new DevExpress.XtraRichEdit.RichEditControl();
            this.labelNameA = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.labelChiefComplaintA = new DevExpress.XtraEditors.LabelControl();
            this.labelMedicalHistoryA = new DevExpress.XtraEditors.LabelControl();
            this.labelAngleTypeA = new DevExpress.XtraEditors.LabelControl();
            this.labelTeethAgeA = new DevExpress.XtraEditors.LabelControl();
            this.labelAgeA = new DevExpress.XtraEditors.LabelControl();
            this.labelGenderA = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl15 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.pteRefreshQ = new DevExpress.XtraEditors.PictureEdit();
            this.peQSearch = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.btnAnsweredQ = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.btnUnansweredQ = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tpSearch = new DevExpress.Utils.Layout.TablePanel();
            this.teQInput = new DevExpress.XtraEditors.TextEdit();
            this.panelControl14 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel12 = new DevExpress.Utils.Layout.TablePanel();
            this.peQuestionAvatar = new DevExpress.XtraEditors.PictureEdit();
            this.labelQDoctorDetails = new DevExpress.XtraEditors.LabelControl();
            this.labelQDoctor = new DevExpress.XtraEditors.LabelControl();
            this.xtcQuestionList = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel10 = new DevExpress.Utils.Layout.TablePanel();
            this.labelQEdit = new DevExpress.XtraEditors.LabelControl();
            this.peQEdit = new DevExpress.XtraEditors.PictureEdit();
            this.btnQShow = new DevExpress.XtraEditors.SimpleButton();
            this.sccQDetailInfo = new DevExpress.XtraEditors.SplitContainerControl();
            this.tpTreatmentStageQ = new DevExpress.Utils.Layout.TablePanel();
            this.panelTreatmentStageQ = new DevExpress.XtraEditors.PanelControl();
            this.xtpTreatmentStageQ = new DevExpress.XtraTab.XtraTabControl();
            this.tablePanel8 = new DevExpress.Utils.Layout.TablePanel();
            this.btnQHide = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendQ = new DevExpress.XtraEditors.SimpleButton();
            this.peImportImageQ = new DevExpress.XtraEditors.PictureEdit();
            this.recQustionInputQ = new DevExpress.XtraRichEdit.RichEditControl();
            this.labelNameQ = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelChiefComplaintQ = new DevExpress.XtraEditors.LabelControl();
            this.labelMedicalHistoryQ = new DevExpress.XtraEditors.LabelControl();
            this.labelAngleTypeQ = new DevExpress.XtraEditors.LabelControl();
            this.labelTeethAgeQ = new DevExpress.XtraEditors.LabelControl();
            this.labelAgeQ = new DevExpress.XtraEditors.LabelControl();
            this.labelGenderQ = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).BeginInit();
            this.xtcMain.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).BeginInit();
            this.tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).BeginInit();
            this.panelControl16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel13)).BeginInit();
            this.tablePanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel14)).BeginInit();
            this.tablePanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peResponseAvatar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).BeginInit();
            this.panelControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).BeginInit();
            this.tablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pteRefreshA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peASearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).BeginInit();
            this.tablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teAInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcAnswerList)).BeginInit();
            this.xtcAnswerList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).BeginInit();
            this.tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel11)).BeginInit();
            this.tablePanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sccADetailInfo)).BeginInit();
            this.sccADetailInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpTreatmentStageA)).BeginInit();
            this.tpTreatmentStageA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTreatmentStageA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtpTreatmentStageA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).BeginInit();
            this.tablePanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peImportImageA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).BeginInit();
            this.panelControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pteRefreshQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peQSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpSearch)).BeginInit();
            this.tpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teQInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).BeginInit();
            this.panelControl14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel12)).BeginInit();
            this.tablePanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peQuestionAvatar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcQuestionList)).BeginInit();
            this.xtcQuestionList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel10)).BeginInit();
            this.tablePanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peQEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sccQDetailInfo)).BeginInit();
            this.sccQDetailInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpTreatmentStageQ)).BeginInit();
            this.tpTreatmentStageQ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTreatmentStageQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtpTreatmentStageQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel8)).BeginInit();
            this.tablePanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peImportImageQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.SuspendLayout();
            // 
            // xtcMain
            // 
            this.xtcMain.Appearance.BackColor = System.Drawing.Color.FromArgb(44, 44, 46);
            this.xtcMain.Appearance.Options.UseBackColor = true;
            this.xtcMain.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.xtcMain.AppearancePage.Header.Options.UseFont = true;
            this.xtcMain.AppearancePage.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.xtcMain.AppearancePage.HeaderActive.Options.UseForeColor = true;
            this.xtcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcMain.Location = new System.Drawing.Point(0, 0);
            this.xtcMain.Margin = new System.Windows.Forms.Padding(4);
            this.xtcMain.Name = "xtcMain";
            this.xtcMain.SelectedTabPage = this.xtraTabPage2;
            this.xtcMain.Size = new System.Drawing.Size(2184, 1428);
            this.xtcMain.TabIndex = 0;
            this.xtcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage1});
            this.xtcMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtcMain_SelectedPageChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(44, 44, 47);
            this.xtraTabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage2.Controls.Add(this.tablePanel4);
            this.xtraTabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.PageVisible = false;
            this.xtraTabPage2.Size = new System.Drawing.Size(2182, 1389);
            this.xtraTabPage2.Text = "我的回复";
            // 
            // tablePanel4
            // 
            this.tablePanel4.Appearance.BackColor = System.Drawing.Color.FromArgb(44, 44, 46);
            this.tablePanel4.Appearance.Options.UseBackColor = true;
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F)});
            this.tablePanel4.Controls.Add(this.panelControl16);
            this.tablePanel4.Controls.Add(this.panelControl12);
            this.tablePanel4.Controls.Add(this.xtcAnswerList);
            this.tablePanel4.Controls.Add(this.panelControl4);
            this.tablePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Location = new System.Drawing.Point(0, 0);
            this.tablePanel4.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel4.Name = "tablePanel4";
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 25F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel4.Size = new System.Drawing.Size(2182, 1389);
            this.tablePanel4.TabIndex = 1;
            // 
            // panelControl16
            // 
            this.tablePanel4.SetColumn(this.panelControl16, 2);
            this.panelControl16.Controls.Add(this.tablePanel13);
            this.panelControl16.Location = new System.Drawing.Point(822, 3);
            this.panelControl16.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl16.Name = "panelControl16";
            this.tablePanel4.SetRow(this.panelControl16, 0);
            this.tablePanel4.SetRowSpan(this.panelControl16, 2);
            this.panelControl16.Size = new System.Drawing.Size(1358, 69);
            this.panelControl16.TabIndex = 26;
            // 
            // tablePanel13
            // 
            this.tablePanel13.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel13.Controls.Add(this.tablePanel14);
            this.tablePanel13.Controls.Add(this.peResponseAvatar);
            this.tablePanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel13.Location = new System.Drawing.Point(2, 2);
            this.tablePanel13.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel13.Name = "tablePanel13";
            this.tablePanel13.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 4F)});
            this.tablePanel13.Size = new System.Drawing.Size(1354, 65);
            this.tablePanel13.TabIndex = 15;
            // 
            // tablePanel14
            // 
            this.tablePanel14.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel14.Controls.Add(this.labelADoctor);
            this.tablePanel14.Controls.Add(this.labelADoctorDetails);
            this.tablePanel13.SetColumn(this.tablePanel14, 2);
            this.tablePanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel14.Location = new System.Drawing.Point(77, 2);
            this.tablePanel14.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel14.Name = "tablePanel14";
            this.tablePanel13.SetRow(this.tablePanel14, 0);
            this.tablePanel14.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel13.SetRowSpan(this.tablePanel14, 2);
            this.tablePanel14.Size = new System.Drawing.Size(1260, 61);
            this.tablePanel14.TabIndex = 0;
            // 
            // labelADoctor
            // 
            this.labelADoctor.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.labelADoctor.Appearance.Options.UseFont = true;
            this.labelADoctor.Appearance.Options.UseTextOptions = true;
            this.labelADoctor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelADoctor.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tablePanel14.SetColumn(this.labelADoctor, 0);
            this.labelADoctor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelADoctor.Location = new System.Drawing.Point(5, 2);
            this.labelADoctor.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelADoctor.Name = "labelADoctor";
            this.tablePanel14.SetRow(this.labelADoctor, 0);
            this.labelADoctor.Size = new System.Drawing.Size(623, 57);
            this.labelADoctor.TabIndex = 0;
            // 
            // labelADoctorDetails
            // 
            this.labelADoctorDetails.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.labelADoctorDetails.Appearance.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labelADoctorDetails.Appearance.Options.UseFont = true;
            this.labelADoctorDetails.Appearance.Options.UseForeColor = true;
            this.labelADoctorDetails.Appearance.Options.UseTextOptions = true;
            this.labelADoctorDetails.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelADoctorDetails.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tablePanel14.SetColumn(this.labelADoctorDetails, 1);
            this.labelADoctorDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelADoctorDetails.Location = new System.Drawing.Point(635, 2);
            this.labelADoctorDetails.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelADoctorDetails.Name = "labelADoctorDetails";
            this.tablePanel14.SetRow(this.labelADoctorDetails, 0);
            this.labelADoctorDetails.Size = new System.Drawing.Size(623, 57);
            this.labelADoctorDetails.TabIndex = 1;
            // 
            // peResponseAvatar
            // 
            this.tablePanel13.SetColumn(this.peResponseAvatar, 1);
            this.peResponseAvatar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peResponseAvatar.Location = new System.Drawing.Point(15, 0);
            this.peResponseAvatar.Margin = new System.Windows.Forms.Padding(0);
            this.peResponseAvatar.Name = "peResponseAvatar";
            this.peResponseAvatar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peResponseAvatar.Properties.Appearance.Options.UseBackColor = true;
            this.peResponseAvatar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peResponseAvatar.Properties.NullText = " ";
            this.peResponseAvatar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peResponseAvatar.Properties.ShowMenu = false;
            this.peResponseAvatar.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel13.SetRow(this.peResponseAvatar, 0);
            this.tablePanel13.SetRowSpan(this.peResponseAvatar, 2);
            this.peResponseAvatar.Size = new System.Drawing.Size(60, 65);
            this.peResponseAvatar.TabIndex = 2;
            // 
            // panelControl12
            // 
            this.tablePanel4.SetColumn(this.panelControl12, 0);
            this.panelControl12.Controls.Add(this.tablePanel6);
            this.panelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl12.Location = new System.Drawing.Point(2, 2);
            this.panelControl12.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl12.Name = "panelControl12";
            this.tablePanel4.SetRow(this.panelControl12, 0);
            this.panelControl12.Size = new System.Drawing.Size(813, 46);
            this.panelControl12.TabIndex = 0;
            // 
            // tablePanel6
            // 
            this.tablePanel6.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.tablePanel6.Appearance.Options.UseBackColor = true;
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1.6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 0.33F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2.5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F)});
            this.tablePanel6.Controls.Add(this.pteRefreshA);
            this.tablePanel6.Controls.Add(this.peASearch);
            this.tablePanel6.Controls.Add(this.panelControl11);
            this.tablePanel6.Controls.Add(this.panelControl9);
            this.tablePanel6.Controls.Add(this.panelControl6);
            this.tablePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Location = new System.Drawing.Point(2, 2);
            this.tablePanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel6.Name = "tablePanel6";
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel6.Size = new System.Drawing.Size(809, 42);
            this.tablePanel6.TabIndex = 0;
            // 
            // pteRefreshA
            // 
            this.tablePanel6.SetColumn(this.pteRefreshA, 3);
            this.pteRefreshA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pteRefreshA.EditValue = ((object)(resources.GetObject("pteRefreshA.EditValue")));
            this.pteRefreshA.Location = new System.Drawing.Point(441, 8);
            this.pteRefreshA.Margin = new System.Windows.Forms.Padding(8);
            this.pteRefreshA.Name = "pteRefreshA";
            this.pteRefreshA.Properties.AllowFocused = false;
            this.pteRefreshA.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.pteRefreshA.Properties.Appearance.Options.UseBackColor = true;
            this.pteRefreshA.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pteRefreshA.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pteRefreshA.Properties.SvgImageSize = new System.Drawing.Size(18, 18);
            this.tablePanel6.SetRow(this.pteRefreshA, 0);
            this.pteRefreshA.Size = new System.Drawing.Size(24, 26);
            this.pteRefreshA.TabIndex = 19;
            this.pteRefreshA.ToolTip = "刷新数据";
            this.pteRefreshA.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pteRefreshA_MouseClick);
            // 
            // peASearch
            // 
            this.tablePanel6.SetColumn(this.peASearch, 5);
            this.peASearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peASearch.EditValue = ((object)(resources.GetObject("peASearch.EditValue")));
            this.peASearch.Location = new System.Drawing.Point(776, 2);
            this.peASearch.Margin = new System.Windows.Forms.Padding(2);
            this.peASearch.Name = "peASearch";
            this.peASearch.Properties.AllowFocused = false;
            this.peASearch.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peASearch.Properties.Appearance.Options.UseBackColor = true;
            this.peASearch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peASearch.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peASearch.Properties.ShowMenu = false;
            this.peASearch.Properties.SvgImageSize = new System.Drawing.Size(18, 18);
            this.tablePanel6.SetRow(this.peASearch, 0);
            this.peASearch.Size = new System.Drawing.Size(31, 38);
            this.peASearch.TabIndex = 0;
            this.peASearch.Click += new System.EventHandler(this.peASearch_Click);
            // 
            // panelControl11
            // 
            this.tablePanel6.SetColumn(this.panelControl11, 0);
            this.panelControl11.Controls.Add(this.btnUnansweredA);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl11.Location = new System.Drawing.Point(2, 2);
            this.panelControl11.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl11.Name = "panelControl11";
            this.tablePanel6.SetRow(this.panelControl11, 0);
            this.panelControl11.Size = new System.Drawing.Size(116, 38);
            this.panelControl11.TabIndex = 18;
            // 
            // btnUnansweredA
            // 
            this.btnUnansweredA.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.btnUnansweredA.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnUnansweredA.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnUnansweredA.Appearance.Options.UseBackColor = true;
            this.btnUnansweredA.Appearance.Options.UseFont = true;
            this.btnUnansweredA.Appearance.Options.UseForeColor = true;
            this.btnUnansweredA.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnUnansweredA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUnansweredA.Location = new System.Drawing.Point(2, 2);
            this.btnUnansweredA.Margin = new System.Windows.Forms.Padding(2);
            this.btnUnansweredA.Name = "btnUnansweredA";
            this.btnUnansweredA.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnUnansweredA.Size = new System.Drawing.Size(112, 34);
            this.btnUnansweredA.TabIndex = 13;
            this.btnUnansweredA.Text = "未回答";
            this.btnUnansweredA.Click += new System.EventHandler(this.btnUnansweredA_Click);
            // 
            // panelControl9
            // 
            this.tablePanel6.SetColumn(this.panelControl9, 1);
            this.panelControl9.Controls.Add(this.btnAnsweredA);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl9.Location = new System.Drawing.Point(122, 2);
            this.panelControl9.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl9.Name = "panelControl9";
            this.tablePanel6.SetRow(this.panelControl9, 0);
            this.panelControl9.Size = new System.Drawing.Size(116, 38);
            this.panelControl9.TabIndex = 16;
            // 
            // btnAnsweredA
            // 
            this.btnAnsweredA.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.btnAnsweredA.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnAnsweredA.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnAnsweredA.Appearance.Options.UseBackColor = true;
            this.btnAnsweredA.Appearance.Options.UseFont = true;
            this.btnAnsweredA.Appearance.Options.UseForeColor = true;
            this.btnAnsweredA.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAnsweredA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAnsweredA.Location = new System.Drawing.Point(2, 2);
            this.btnAnsweredA.Margin = new System.Windows.Forms.Padding(2);
            this.btnAnsweredA.Name = "btnAnsweredA";
            this.btnAnsweredA.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAnsweredA.Size = new System.Drawing.Size(112, 34);
            this.btnAnsweredA.TabIndex = 14;
            this.btnAnsweredA.Text = "已回答";
            this.btnAnsweredA.Click += new System.EventHandler(this.btnAnsweredA_Click);
            // 
            // panelControl6
            // 
            this.panelControl6.Appearance.BackColor = System.Drawing.Color.FromArgb(37, 37, 38);
            this.panelControl6.Appearance.Options.UseBackColor = true;
            this.tablePanel6.SetColumn(this.panelControl6, 4);
            this.panelControl6.Controls.Add(this.tablePanel7);
            this.panelControl6.Location = new System.Drawing.Point(475, 4);
            this.panelControl6.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl6.Name = "panelControl6";
            this.tablePanel6.SetRow(this.panelControl6, 0);
            this.panelControl6.Size = new System.Drawing.Size(297, 34);
            this.panelControl6.TabIndex = 15;
            // 
            // tablePanel7
            // 
            this.tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 35F)});
            this.tablePanel7.Controls.Add(this.teAInput);
            this.tablePanel7.Cursor = System.Windows.Forms.Cursors.Default;
            this.tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Location = new System.Drawing.Point(2, 2);
            this.tablePanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel7.Name = "tablePanel7";
            this.tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel7.Size = new System.Drawing.Size(293, 30);
            this.tablePanel7.TabIndex = 12;
            // 
            // teAInput
            // 
            this.tablePanel7.SetColumn(this.teAInput, 0);
            this.tablePanel7.SetColumnSpan(this.teAInput, 3);
            this.teAInput.Location = new System.Drawing.Point(0, 3);
            this.teAInput.Margin = new System.Windows.Forms.Padding(0);
            this.teAInput.Name = "teAInput";
            this.teAInput.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(37, 37, 38);
            this.teAInput.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teAInput.Properties.Appearance.Options.UseBackColor = true;
            this.teAInput.Properties.Appearance.Options.UseFont = true;
            this.teAInput.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teAInput.Properties.NullValuePrompt = "请输入医生姓名或者主诉";
            this.tablePanel7.SetRow(this.teAInput, 0);
            this.teAInput.Size = new System.Drawing.Size(293, 24);
            this.teAInput.TabIndex = 8;
            this.teAInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teAInput_KeyDown);
            // 
            // xtcAnswerList
            // 
            this.xtcAnswerList.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.xtcAnswerList.AppearancePage.Header.Options.UseFont = true;
            this.xtcAnswerList.AppearancePage.HeaderActive.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.xtcAnswerList.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tablePanel4.SetColumn(this.xtcAnswerList, 0);
            this.xtcAnswerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcAnswerList.Location = new System.Drawing.Point(2, 52);
            this.xtcAnswerList.Margin = new System.Windows.Forms.Padding(2);
            this.xtcAnswerList.Name = "xtcAnswerList";
            this.tablePanel4.SetRow(this.xtcAnswerList, 1);
            this.tablePanel4.SetRowSpan(this.xtcAnswerList, 2);
            this.xtcAnswerList.SelectedTabPage = this.xtraTabPage9;
            this.xtcAnswerList.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtcAnswerList.Size = new System.Drawing.Size(813, 1335);
            this.xtcAnswerList.TabIndex = 25;
            this.xtcAnswerList.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage9,
            this.xtraTabPage10});
            // 
            // xtraTabPage9
            // 
            this.xtraTabPage9.Margin = new System.Windows.Forms.Padding(2);
            this.xtraTabPage9.Name = "xtraTabPage9";
            this.xtraTabPage9.Size = new System.Drawing.Size(811, 1333);
            this.xtraTabPage9.Text = "xtraTabPage9";
            // 
            // xtraTabPage10
            // 
            this.xtraTabPage10.Margin = new System.Windows.Forms.Padding(2);
            this.xtraTabPage10.Name = "xtraTabPage10";
            this.xtraTabPage10.Size = new System.Drawing.Size(811, 1333);
            this.xtraTabPage10.Text = "xtraTabPage10";
            // 
            // panelControl4
            // 
            this.tablePanel4.SetColumn(this.panelControl4, 2);
            this.panelControl4.Controls.Add(this.tablePanel5);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(822, 77);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl4.Name = "panelControl4";
            this.tablePanel4.SetRow(this.panelControl4, 2);
            this.tablePanel4.SetRowSpan(this.panelControl4, 2);
            this.panelControl4.Size = new System.Drawing.Size(1358, 1310);
            this.panelControl4.TabIndex = 24;
            // 
            // tablePanel5
            // 
            this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel5.Controls.Add(this.tablePanel11);
            this.tablePanel5.Controls.Add(this.sccADetailInfo);
            this.tablePanel5.Controls.Add(this.labelNameA);
            this.tablePanel5.Controls.Add(this.panelControl5);
            this.tablePanel5.Controls.Add(this.labelChiefComplaintA);
            this.tablePanel5.Controls.Add(this.labelMedicalHistoryA);
            this.tablePanel5.Controls.Add(this.labelAngleTypeA);
            this.tablePanel5.Controls.Add(this.labelTeethAgeA);
            this.tablePanel5.Controls.Add(this.labelAgeA);
            this.tablePanel5.Controls.Add(this.labelGenderA);
            this.tablePanel5.Controls.Add(this.labelControl10);
            this.tablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel5.Location = new System.Drawing.Point(2, 2);
            this.tablePanel5.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel5.Name = "tablePanel5";
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 36F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 150F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 25F)});
            this.tablePanel5.Size = new System.Drawing.Size(1354, 1306);
            this.tablePanel5.TabIndex = 0;
            // 
            // tablePanel11
            // 
            this.tablePanel5.SetColumn(this.tablePanel11, 1);
            this.tablePanel11.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 80F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tablePanel5.SetColumnSpan(this.tablePanel11, 4);
            this.tablePanel11.Controls.Add(this.labelAEdit);
            this.tablePanel11.Controls.Add(this.pictureEdit1);
            this.tablePanel11.Controls.Add(this.btnAShow);
            this.tablePanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel11.Location = new System.Drawing.Point(15, 1281);
            this.tablePanel11.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tablePanel11.Name = "tablePanel11";
            this.tablePanel5.SetRow(this.tablePanel11, 7);
            this.tablePanel11.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel11.Size = new System.Drawing.Size(1322, 25);
            this.tablePanel11.TabIndex = 14;
            // 
            // labelAEdit
            // 
            this.labelAEdit.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelAEdit.Appearance.Options.UseFont = true;
            this.tablePanel11.SetColumn(this.labelAEdit, 2);
            this.labelAEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAEdit.Location = new System.Drawing.Point(42, 2);
            this.labelAEdit.Margin = new System.Windows.Forms.Padding(2);
            this.labelAEdit.Name = "labelAEdit";
            this.tablePanel11.SetRow(this.labelAEdit, 0);
            this.labelAEdit.Size = new System.Drawing.Size(60, 22);
            this.labelAEdit.TabIndex = 2;
            this.labelAEdit.Text = "填写回复";
            this.labelAEdit.Click += new System.EventHandler(this.btnAShow_Click);
            // 
            // pictureEdit1
            // 
            this.tablePanel11.SetColumn(this.pictureEdit1, 1);
            this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit1.EditValue = ((object)(QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.EditImage));
            this.pictureEdit1.Location = new System.Drawing.Point(12, 2);
            this.pictureEdit1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel11.SetRow(this.pictureEdit1, 0);
            this.pictureEdit1.Size = new System.Drawing.Size(26, 22);
            this.pictureEdit1.TabIndex = 1;
            this.pictureEdit1.Click += new System.EventHandler(this.btnAShow_Click);
            // 
            // btnAShow
            // 
            this.btnAShow.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel11.SetColumn(this.btnAShow, 4);
            this.btnAShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAShow.ImageOptions.Image = ((System.Drawing.Image)(QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.RichEditControlShow));
            this.btnAShow.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAShow.Location = new System.Drawing.Point(1284, 2);
            this.btnAShow.Margin = new System.Windows.Forms.Padding(2);
            this.btnAShow.Name = "btnAShow";
            this.tablePanel11.SetRow(this.btnAShow, 0);
            this.btnAShow.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAShow.Size = new System.Drawing.Size(26, 22);
            this.btnAShow.TabIndex = 0;
            this.btnAShow.Visible = false;
            this.btnAShow.Click += new System.EventHandler(this.btnAShow_Click);
            // 
            // sccADetailInfo
            // 
            this.tablePanel5.SetColumn(this.sccADetailInfo, 1);
            this.tablePanel5.SetColumnSpan(this.sccADetailInfo, 4);
            this.sccADetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccADetailInfo.Horizontal = false;
            this.sccADetailInfo.Location = new System.Drawing.Point(17, 133);
            this.sccADetailInfo.Margin = new System.Windows.Forms.Padding(2);
            this.sccADetailInfo.Name = "sccADetailInfo";
            this.sccADetailInfo.Panel1.Controls.Add(this.tpTreatmentStageA);
            this.sccADetailInfo.Panel1.MinSize = 300;
            this.sccADetailInfo.Panel1.Text = "Panel1";
            this.sccADetailInfo.Panel2.Controls.Add(this.tablePanel9);
            this.sccADetailInfo.Panel2.MinSize = 300;
            this.sccADetailInfo.Panel2.Text = "Panel2";
            this.tablePanel5.SetRow(this.sccADetailInfo, 5);
            this.tablePanel5.SetRowSpan(this.sccADetailInfo, 2);
            this.sccADetailInfo.Size = new System.Drawing.Size(1320, 1146);
            this.sccADetailInfo.SplitterPosition = 750;
            this.sccADetailInfo.TabIndex = 13;
            // 
            // tpTreatmentStageA
            // 
            this.tpTreatmentStageA.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tpTreatmentStageA.Controls.Add(this.panelTreatmentStageA);
            this.tpTreatmentStageA.Controls.Add(this.xtpTreatmentStageA);
            this.tpTreatmentStageA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpTreatmentStageA.Location = new System.Drawing.Point(0, 0);
            this.tpTreatmentStageA.Margin = new System.Windows.Forms.Padding(0);
            this.tpTreatmentStageA.Name = "tpTreatmentStageA";
            this.tpTreatmentStageA.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 38F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 300F)});
            this.tpTreatmentStageA.Size = new System.Drawing.Size(1320, 750);
            this.tpTreatmentStageA.TabIndex = 10;
            // 
            // panelTreatmentStageA
            // 
            this.tpTreatmentStageA.SetColumn(this.panelTreatmentStageA, 0);
            this.panelTreatmentStageA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTreatmentStageA.Location = new System.Drawing.Point(1, 39);
            this.panelTreatmentStageA.Margin = new System.Windows.Forms.Padding(1);
            this.panelTreatmentStageA.Name = "panelTreatmentStageA";
            this.tpTreatmentStageA.SetRow(this.panelTreatmentStageA, 1);
            this.panelTreatmentStageA.Size = new System.Drawing.Size(1318, 710);
            this.panelTreatmentStageA.TabIndex = 10;
            // 
            // xtpTreatmentStageA
            // 
            this.xtpTreatmentStageA.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.xtpTreatmentStageA.AppearancePage.Header.Options.UseFont = true;
            this.xtpTreatmentStageA.AppearancePage.HeaderActive.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.xtpTreatmentStageA.AppearancePage.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.xtpTreatmentStageA.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtpTreatmentStageA.AppearancePage.HeaderActive.Options.UseForeColor = true;
            this.tpTreatmentStageA.SetColumn(this.xtpTreatmentStageA, 0);
            this.xtpTreatmentStageA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtpTreatmentStageA.Location = new System.Drawing.Point(0, 0);
            this.xtpTreatmentStageA.Margin = new System.Windows.Forms.Padding(0);
            this.xtpTreatmentStageA.Name = "xtpTreatmentStageA";
            this.tpTreatmentStageA.SetRow(this.xtpTreatmentStageA, 0);
            this.xtpTreatmentStageA.Size = new System.Drawing.Size(1320, 38);
            this.xtpTreatmentStageA.TabIndex = 9;
            this.xtpTreatmentStageA.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtpTreatmentStageA_SelectedPageChanged);
            // 
            // tablePanel9
            // 
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 0.8F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tablePanel9.Controls.Add(this.btnAHide);
            this.tablePanel9.Controls.Add(this.btnSendA);
            this.tablePanel9.Controls.Add(this.peImportImageA);
            this.tablePanel9.Controls.Add(this.recQustionInputA);
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Location = new System.Drawing.Point(0, 0);
            this.tablePanel9.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel9.Name = "tablePanel9";
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 25F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F)});
            this.tablePanel9.Size = new System.Drawing.Size(1320, 384);
            this.tablePanel9.TabIndex = 0;
            // 
            // btnAHide
            // 
            this.btnAHide.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel9.SetColumn(this.btnAHide, 3);
            this.btnAHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAHide.ImageOptions.Image = ((System.Drawing.Image)(QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.RichEditControlHide));
            this.btnAHide.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAHide.Location = new System.Drawing.Point(1282, 2);
            this.btnAHide.Margin = new System.Windows.Forms.Padding(2);
            this.btnAHide.Name = "btnAHide";
            this.tablePanel9.SetRow(this.btnAHide, 0);
            this.btnAHide.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAHide.Size = new System.Drawing.Size(26, 21);
            this.btnAHide.TabIndex = 3;
            this.btnAHide.Click += new System.EventHandler(this.btnAHide_Click);
            // 
            // btnSendA
            // 
            this.btnSendA.Appearance.BackColor = System.Drawing.Color.FromArgb(36, 169, 200);
            this.btnSendA.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnSendA.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSendA.Appearance.Options.UseBackColor = true;
            this.btnSendA.Appearance.Options.UseFont = true;
            this.btnSendA.Appearance.Options.UseForeColor = true;
            this.btnSendA.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(30, 141, 172);
            this.btnSendA.AppearanceHovered.Options.UseBackColor = true;
            this.btnSendA.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(19, 124, 153);
            this.btnSendA.AppearancePressed.Options.UseBackColor = true;
            this.tablePanel9.SetColumn(this.btnSendA, 2);
            this.tablePanel9.SetColumnSpan(this.btnSendA, 2);
            this.btnSendA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendA.Location = new System.Drawing.Point(1221, 346);
            this.btnSendA.LookAndFeel.SkinName = "DevExpress Style";
            this.btnSendA.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSendA.Margin = new System.Windows.Forms.Padding(2);
            this.btnSendA.Name = "btnSendA";
            this.tablePanel9.SetRow(this.btnSendA, 2);
            this.btnSendA.Size = new System.Drawing.Size(87, 36);
            this.btnSendA.TabIndex = 2;
            this.btnSendA.Text = "发送";
            this.btnSendA.Click += new System.EventHandler(this.btnSendA_Click);
            // 
            // peImportImageA
            // 
            this.tablePanel9.SetColumn(this.peImportImageA, 0);
            this.peImportImageA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peImportImageA.EditValue = ((object)(QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.RichEditImportImages));
            this.peImportImageA.Location = new System.Drawing.Point(2, 346);
            this.peImportImageA.Margin = new System.Windows.Forms.Padding(2);
            this.peImportImageA.Name = "peImportImageA";
            this.peImportImageA.Properties.AllowFocused = false;
            this.peImportImageA.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peImportImageA.Properties.Appearance.Options.UseBackColor = true;
            this.peImportImageA.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peImportImageA.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peImportImageA.Properties.ShowMenu = false;
            this.peImportImageA.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peImportImageA.Properties.SvgImageSize = new System.Drawing.Size(30, 30);
            this.tablePanel9.SetRow(this.peImportImageA, 2);
            this.peImportImageA.Size = new System.Drawing.Size(72, 36);
            this.peImportImageA.TabIndex = 1;
            this.peImportImageA.Click += new System.EventHandler(this.peImportImageA_Click);
            // 
            // recQustionInputA
            // 
            this.recQustionInputA.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.recQustionInputA.Appearance.Text.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.recQustionInputA.Appearance.Text.ForeColor = System.Drawing.Color.White;
            this.recQustionInputA.Appearance.Text.Options.UseFont = true;
            this.recQustionInputA.Appearance.Text.Options.UseForeColor = true;
            this.tablePanel9.SetColumn(this.recQustionInputA, 0);
            this.tablePanel9.SetColumnSpan(this.recQustionInputA, 5);
            this.recQustionInputA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recQustionInputA.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.recQustionInputA.Location = new System.Drawing.Point(2, 27);
            this.recQustionInputA.Margin = new System.Windows.Forms.Padding(2);
            this.recQustionInputA.Name = "recQustionInputA";
            this.recQustionInputA.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Enabled;
            this.tablePanel9.SetRow(this.recQustionInputA, 1);
            this.recQustionInputA.Size = new System.Drawing.Size(1316, 315);
            this.recQustionInputA.TabIndex = 0;
            this.recQustionInputA.Views.SimpleView.BackColor = System.Drawing.Color.FromArgb(37, 37, 38);
            this.recQustionInputA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.recQustionInputA_KeyDown);
            // 
            // labelNameA
            // 
            this.labelNameA.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelNameA.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.labelNameA, 1);
            this.labelNameA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNameA.Location = new System.Drawing.Point(17, 43);
            this.labelNameA.Margin = new System.Windows.Forms.Padding(2);
            this.labelNameA.Name = "labelNameA";
            this.tablePanel5.SetRow(this.labelNameA, 2);
            this.labelNameA.Size = new System.Drawing.Size(327, 36);
            this.labelNameA.TabIndex = 10;
            this.labelNameA.Text = "患者姓名：";
            // 
            // panelControl5
            // 
            this.panelControl5.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.panelControl5.Appearance.Options.UseBackColor = true;
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel5.SetColumn(this.panelControl5, 1);
            this.tablePanel5.SetColumnSpan(this.panelControl5, 4);
            this.panelControl5.Location = new System.Drawing.Point(15, 38);
            this.panelControl5.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl5.Name = "panelControl5";
            this.tablePanel5.SetRow(this.panelControl5, 1);
            this.panelControl5.Size = new System.Drawing.Size(1324, 1);
            this.panelControl5.TabIndex = 8;
            // 
            // labelChiefComplaintA
            // 
            this.labelChiefComplaintA.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelChiefComplaintA.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.labelChiefComplaintA, 3);
            this.tablePanel5.SetColumnSpan(this.labelChiefComplaintA, 2);
            this.labelChiefComplaintA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelChiefComplaintA.Location = new System.Drawing.Point(679, 83);
            this.labelChiefComplaintA.Margin = new System.Windows.Forms.Padding(2);
            this.labelChiefComplaintA.Name = "labelChiefComplaintA";
            this.tablePanel5.SetRow(this.labelChiefComplaintA, 3);
            this.labelChiefComplaintA.Size = new System.Drawing.Size(658, 36);
            this.labelChiefComplaintA.TabIndex = 7;
            this.labelChiefComplaintA.Text = "患者主诉：";
            // 
            // labelMedicalHistoryA
            // 
            this.labelMedicalHistoryA.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelMedicalHistoryA.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.labelMedicalHistoryA, 2);
            this.labelMedicalHistoryA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMedicalHistoryA.Location = new System.Drawing.Point(348, 83);
            this.labelMedicalHistoryA.Margin = new System.Windows.Forms.Padding(2);
            this.labelMedicalHistoryA.Name = "labelMedicalHistoryA";
            this.tablePanel5.SetRow(this.labelMedicalHistoryA, 3);
            this.labelMedicalHistoryA.Size = new System.Drawing.Size(327, 36);
            this.labelMedicalHistoryA.TabIndex = 6;
            this.labelMedicalHistoryA.Text = "病史：";
            // 
            // labelAngleTypeA
            // 
            this.labelAngleTypeA.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelAngleTypeA.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.labelAngleTypeA, 4);
            this.labelAngleTypeA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAngleTypeA.Location = new System.Drawing.Point(1010, 43);
            this.labelAngleTypeA.Margin = new System.Windows.Forms.Padding(2);
            this.labelAngleTypeA.Name = "labelAngleTypeA";
            this.tablePanel5.SetRow(this.labelAngleTypeA, 2);
            this.labelAngleTypeA.Size = new System.Drawing.Size(327, 36);
            this.labelAngleTypeA.TabIndex = 4;
            this.labelAngleTypeA.Text = "安氏类型：";
            // 
            // labelTeethAgeA
            // 
            this.labelTeethAgeA.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelTeethAgeA.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.labelTeethAgeA, 3);
            this.labelTeethAgeA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTeethAgeA.Location = new System.Drawing.Point(679, 43);
            this.labelTeethAgeA.Margin = new System.Windows.Forms.Padding(2);
            this.labelTeethAgeA.Name = "labelTeethAgeA";
            this.tablePanel5.SetRow(this.labelTeethAgeA, 2);
            this.labelTeethAgeA.Size = new System.Drawing.Size(327, 36);
            this.labelTeethAgeA.TabIndex = 3;
            this.labelTeethAgeA.Text = "患者牙龄：";
            // 
            // labelAgeA
            // 
            this.labelAgeA.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelAgeA.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.labelAgeA, 2);
            this.labelAgeA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAgeA.Location = new System.Drawing.Point(348, 43);
            this.labelAgeA.Margin = new System.Windows.Forms.Padding(2);
            this.labelAgeA.Name = "labelAgeA";
            this.tablePanel5.SetRow(this.labelAgeA, 2);
            this.labelAgeA.Size = new System.Drawing.Size(327, 36);
            this.labelAgeA.TabIndex = 2;
            this.labelAgeA.Text = "患者年龄：";
            // 
            // labelGenderA
            // 
            this.labelGenderA.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelGenderA.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.labelGenderA, 1);
            this.labelGenderA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGenderA.Location = new System.Drawing.Point(17, 83);
            this.labelGenderA.Margin = new System.Windows.Forms.Padding(2);
            this.labelGenderA.Name = "labelGenderA";
            this.tablePanel5.SetRow(this.labelGenderA, 3);
            this.labelGenderA.Size = new System.Drawing.Size(327, 36);
            this.labelGenderA.TabIndex = 1;
            this.labelGenderA.Text = "患者性别：";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl10.Appearance.Options.UseFont = true;
            this.tablePanel5.SetColumn(this.labelControl10, 1);
            this.labelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl10.Location = new System.Drawing.Point(17, 2);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl10.Name = "labelControl10";
            this.tablePanel5.SetRow(this.labelControl10, 0);
            this.labelControl10.Size = new System.Drawing.Size(327, 32);
            this.labelControl10.TabIndex = 0;
            this.labelControl10.Text = "基本信息";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(44, 44, 46);
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.tablePanel1);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(2182, 1389);
            this.xtraTabPage1.Text = "我的提问";
            // 
            // tablePanel1
            // 
            this.tablePanel1.Appearance.BackColor = System.Drawing.Color.FromArgb(44, 44, 46);
            this.tablePanel1.Appearance.Options.UseBackColor = true;
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F)});
            this.tablePanel1.Controls.Add(this.panelControl15);
            this.tablePanel1.Controls.Add(this.panelControl14);
            this.tablePanel1.Controls.Add(this.xtcQuestionList);
            this.tablePanel1.Controls.Add(this.panelControl2);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 25F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F)});
            this.tablePanel1.Size = new System.Drawing.Size(2182, 1389);
            this.tablePanel1.TabIndex = 0;
            // 
            // panelControl15
            // 
            this.tablePanel1.SetColumn(this.panelControl15, 0);
            this.panelControl15.Controls.Add(this.tablePanel2);
            this.panelControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl15.Location = new System.Drawing.Point(2, 2);
            this.panelControl15.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl15.Name = "panelControl15";
            this.tablePanel1.SetRow(this.panelControl15, 0);
            this.panelControl15.Size = new System.Drawing.Size(813, 46);
            this.panelControl15.TabIndex = 0;
            // 
            // tablePanel2
            // 
            this.tablePanel2.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.tablePanel2.Appearance.Options.UseBackColor = true;
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1.6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 0.33F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2.5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F)});
            this.tablePanel2.Controls.Add(this.pteRefreshQ);
            this.tablePanel2.Controls.Add(this.peQSearch);
            this.tablePanel2.Controls.Add(this.panelControl8);
            this.tablePanel2.Controls.Add(this.panelControl7);
            this.tablePanel2.Controls.Add(this.panelControl1);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(2, 2);
            this.tablePanel2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel2.Size = new System.Drawing.Size(809, 42);
            this.tablePanel2.TabIndex = 0;
            // 
            // pteRefreshQ
            // 
            this.tablePanel2.SetColumn(this.pteRefreshQ, 3);
            this.pteRefreshQ.Dock = System.Windows.Forms.DockStyle.Right;
            this.pteRefreshQ.EditValue = ((object)(resources.GetObject("pteRefreshQ.EditValue")));
            this.pteRefreshQ.Location = new System.Drawing.Point(442, 8);
            this.pteRefreshQ.Margin = new System.Windows.Forms.Padding(8);
            this.pteRefreshQ.Name = "pteRefreshQ";
            this.pteRefreshQ.Properties.AllowFocused = false;
            this.pteRefreshQ.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.pteRefreshQ.Properties.Appearance.Options.UseBackColor = true;
            this.pteRefreshQ.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pteRefreshQ.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pteRefreshQ.Properties.SvgImageSize = new System.Drawing.Size(18, 18);
            this.tablePanel2.SetRow(this.pteRefreshQ, 0);
            this.pteRefreshQ.Size = new System.Drawing.Size(23, 26);
            this.pteRefreshQ.TabIndex = 18;
            this.pteRefreshQ.ToolTip = "刷新数据";
            this.pteRefreshQ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pteRefreshQ_MouseClick);
            // 
            // peQSearch
            // 
            this.tablePanel2.SetColumn(this.peQSearch, 5);
            this.peQSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peQSearch.EditValue = ((object)(resources.GetObject("peQSearch.EditValue")));
            this.peQSearch.Location = new System.Drawing.Point(776, 2);
            this.peQSearch.Margin = new System.Windows.Forms.Padding(2);
            this.peQSearch.Name = "peQSearch";
            this.peQSearch.Properties.AllowFocused = false;
            this.peQSearch.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peQSearch.Properties.Appearance.Options.UseBackColor = true;
            this.peQSearch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peQSearch.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peQSearch.Properties.ShowMenu = false;
            this.peQSearch.Properties.SvgImageSize = new System.Drawing.Size(18, 18);
            this.tablePanel2.SetRow(this.peQSearch, 0);
            this.peQSearch.Size = new System.Drawing.Size(31, 38);
            this.peQSearch.TabIndex = 0;
            this.peQSearch.Click += new System.EventHandler(this.peQSearch_Click);
            // 
            // panelControl8
            // 
            this.tablePanel2.SetColumn(this.panelControl8, 1);
            this.panelControl8.Controls.Add(this.btnAnsweredQ);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Location = new System.Drawing.Point(122, 2);
            this.panelControl8.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl8.Name = "panelControl8";
            this.tablePanel2.SetRow(this.panelControl8, 0);
            this.panelControl8.Size = new System.Drawing.Size(116, 38);
            this.panelControl8.TabIndex = 17;
            // 
            // btnAnsweredQ
            // 
            this.btnAnsweredQ.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.btnAnsweredQ.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnAnsweredQ.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnAnsweredQ.Appearance.Options.UseBackColor = true;
            this.btnAnsweredQ.Appearance.Options.UseFont = true;
            this.btnAnsweredQ.Appearance.Options.UseForeColor = true;
            this.btnAnsweredQ.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAnsweredQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAnsweredQ.Location = new System.Drawing.Point(2, 2);
            this.btnAnsweredQ.Margin = new System.Windows.Forms.Padding(0);
            this.btnAnsweredQ.Name = "btnAnsweredQ";
            this.btnAnsweredQ.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnAnsweredQ.Size = new System.Drawing.Size(112, 34);
            this.btnAnsweredQ.TabIndex = 0;
            this.btnAnsweredQ.Text = "已回答";
            this.btnAnsweredQ.Click += new System.EventHandler(this.btnAnsweredQ_Click);
            // 
            // panelControl7
            // 
            this.tablePanel2.SetColumn(this.panelControl7, 0);
            this.panelControl7.Controls.Add(this.btnUnansweredQ);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl7.Location = new System.Drawing.Point(2, 2);
            this.panelControl7.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl7.Name = "panelControl7";
            this.tablePanel2.SetRow(this.panelControl7, 0);
            this.panelControl7.Size = new System.Drawing.Size(116, 38);
            this.panelControl7.TabIndex = 16;
            // 
            // btnUnansweredQ
            // 
            this.btnUnansweredQ.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.btnUnansweredQ.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnUnansweredQ.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnUnansweredQ.Appearance.Options.UseBackColor = true;
            this.btnUnansweredQ.Appearance.Options.UseFont = true;
            this.btnUnansweredQ.Appearance.Options.UseForeColor = true;
            this.btnUnansweredQ.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnUnansweredQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUnansweredQ.Location = new System.Drawing.Point(2, 2);
            this.btnUnansweredQ.Margin = new System.Windows.Forms.Padding(0);
            this.btnUnansweredQ.Name = "btnUnansweredQ";
            this.btnUnansweredQ.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnUnansweredQ.Size = new System.Drawing.Size(112, 34);
            this.btnUnansweredQ.TabIndex = 0;
            this.btnUnansweredQ.Text = "未回答";
            this.btnUnansweredQ.Click += new System.EventHandler(this.btnUnansweredQ_Click);
            // 
            // panelControl1
            // 
            this.tablePanel2.SetColumn(this.panelControl1, 4);
            this.panelControl1.Controls.Add(this.tpSearch);
            this.panelControl1.Location = new System.Drawing.Point(475, 4);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl1.Name = "panelControl1";
            this.tablePanel2.SetRow(this.panelControl1, 0);
            this.panelControl1.Size = new System.Drawing.Size(297, 34);
            this.panelControl1.TabIndex = 15;
            // 
            // tpSearch
            // 
            this.tpSearch.Appearance.BackColor = System.Drawing.Color.FromArgb(37, 37, 38);
            this.tpSearch.Appearance.Options.UseBackColor = true;
            this.tpSearch.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 35F)});
            this.tpSearch.Controls.Add(this.teQInput);
            this.tpSearch.Cursor = System.Windows.Forms.Cursors.Default;
            this.tpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpSearch.Location = new System.Drawing.Point(2, 2);
            this.tpSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tpSearch.Name = "tpSearch";
            this.tpSearch.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tpSearch.Size = new System.Drawing.Size(293, 30);
            this.tpSearch.TabIndex = 12;
            // 
            // teQInput
            // 
            this.tpSearch.SetColumn(this.teQInput, 0);
            this.tpSearch.SetColumnSpan(this.teQInput, 3);
            this.teQInput.Location = new System.Drawing.Point(0, 3);
            this.teQInput.Margin = new System.Windows.Forms.Padding(0);
            this.teQInput.Name = "teQInput";
            this.teQInput.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(37, 37, 38);
            this.teQInput.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teQInput.Properties.Appearance.Options.UseBackColor = true;
            this.teQInput.Properties.Appearance.Options.UseFont = true;
            this.teQInput.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.teQInput.Properties.NullValuePrompt = "请输入患者姓名或者主诉";
            this.tpSearch.SetRow(this.teQInput, 0);
            this.teQInput.Size = new System.Drawing.Size(293, 24);
            this.teQInput.TabIndex = 8;
            this.teQInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teQInput_KeyDown);
            // 
            // panelControl14
            // 
            this.tablePanel1.SetColumn(this.panelControl14, 2);
            this.panelControl14.Controls.Add(this.tablePanel12);
            this.panelControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl14.Location = new System.Drawing.Point(822, 2);
            this.panelControl14.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl14.Name = "panelControl14";
            this.tablePanel1.SetRow(this.panelControl14, 0);
            this.tablePanel1.SetRowSpan(this.panelControl14, 2);
            this.panelControl14.Size = new System.Drawing.Size(1358, 71);
            this.panelControl14.TabIndex = 26;
            // 
            // tablePanel12
            // 
            this.tablePanel12.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel12.Controls.Add(this.peQuestionAvatar);
            this.tablePanel12.Controls.Add(this.labelQDoctorDetails);
            this.tablePanel12.Controls.Add(this.labelQDoctor);
            this.tablePanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Location = new System.Drawing.Point(2, 2);
            this.tablePanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel12.Name = "tablePanel12";
            this.tablePanel12.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 4F)});
            this.tablePanel12.Size = new System.Drawing.Size(1354, 67);
            this.tablePanel12.TabIndex = 14;
            // 
            // peQuestionAvatar
            // 
            this.tablePanel12.SetColumn(this.peQuestionAvatar, 1);
            this.peQuestionAvatar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peQuestionAvatar.Location = new System.Drawing.Point(15, 0);
            this.peQuestionAvatar.Margin = new System.Windows.Forms.Padding(0);
            this.peQuestionAvatar.Name = "peQuestionAvatar";
            this.peQuestionAvatar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peQuestionAvatar.Properties.Appearance.Options.UseBackColor = true;
            this.peQuestionAvatar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peQuestionAvatar.Properties.NullText = " ";
            this.peQuestionAvatar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peQuestionAvatar.Properties.ShowMenu = false;
            this.peQuestionAvatar.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel12.SetRow(this.peQuestionAvatar, 0);
            this.tablePanel12.SetRowSpan(this.peQuestionAvatar, 2);
            this.peQuestionAvatar.Size = new System.Drawing.Size(60, 67);
            this.peQuestionAvatar.TabIndex = 3;
            // 
            // labelQDoctorDetails
            // 
            this.labelQDoctorDetails.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelQDoctorDetails.Appearance.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labelQDoctorDetails.Appearance.Options.UseFont = true;
            this.labelQDoctorDetails.Appearance.Options.UseForeColor = true;
            this.tablePanel12.SetColumn(this.labelQDoctorDetails, 2);
            this.labelQDoctorDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelQDoctorDetails.Location = new System.Drawing.Point(80, 39);
            this.labelQDoctorDetails.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelQDoctorDetails.Name = "labelQDoctorDetails";
            this.tablePanel12.SetRow(this.labelQDoctorDetails, 1);
            this.labelQDoctorDetails.Size = new System.Drawing.Size(1257, 26);
            this.labelQDoctorDetails.TabIndex = 1;
            // 
            // labelQDoctor
            // 
            this.labelQDoctor.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.labelQDoctor.Appearance.Options.UseFont = true;
            this.tablePanel12.SetColumn(this.labelQDoctor, 2);
            this.labelQDoctor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelQDoctor.Location = new System.Drawing.Point(80, 2);
            this.labelQDoctor.Margin = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelQDoctor.Name = "labelQDoctor";
            this.tablePanel12.SetRow(this.labelQDoctor, 0);
            this.labelQDoctor.Size = new System.Drawing.Size(1257, 33);
            this.labelQDoctor.TabIndex = 0;
            // 
            // xtcQuestionList
            // 
            this.xtcQuestionList.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.xtcQuestionList.AppearancePage.Header.Options.UseFont = true;
            this.xtcQuestionList.AppearancePage.HeaderActive.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.xtcQuestionList.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.xtcQuestionList, 0);
            this.xtcQuestionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcQuestionList.Location = new System.Drawing.Point(2, 52);
            this.xtcQuestionList.Margin = new System.Windows.Forms.Padding(2);
            this.xtcQuestionList.Name = "xtcQuestionList";
            this.tablePanel1.SetRow(this.xtcQuestionList, 1);
            this.tablePanel1.SetRowSpan(this.xtcQuestionList, 3);
            this.xtcQuestionList.SelectedTabPage = this.xtraTabPage7;
            this.xtcQuestionList.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtcQuestionList.Size = new System.Drawing.Size(813, 1335);
            this.xtcQuestionList.TabIndex = 25;
            this.xtcQuestionList.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage7,
            this.xtraTabPage8});
            // 
            // xtraTabPage7
            // 
            this.xtraTabPage7.Margin = new System.Windows.Forms.Padding(2);
            this.xtraTabPage7.Name = "xtraTabPage7";
            this.xtraTabPage7.Size = new System.Drawing.Size(811, 1333);
            this.xtraTabPage7.Text = "xtraTabPage7";
            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.Margin = new System.Windows.Forms.Padding(2);
            this.xtraTabPage8.Name = "xtraTabPage8";
            this.xtraTabPage8.Size = new System.Drawing.Size(811, 1333);
            this.xtraTabPage8.Text = "xtraTabPage8";
            // 
            // panelControl2
            // 
            this.tablePanel1.SetColumn(this.panelControl2, 2);
            this.panelControl2.Controls.Add(this.tablePanel3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(822, 77);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl2.Name = "panelControl2";
            this.tablePanel1.SetRow(this.panelControl2, 2);
            this.tablePanel1.SetRowSpan(this.panelControl2, 3);
            this.panelControl2.Size = new System.Drawing.Size(1358, 1310);
            this.panelControl2.TabIndex = 24;
            // 
            // tablePanel3
            // 
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F)});
            this.tablePanel3.Controls.Add(this.tablePanel10);
            this.tablePanel3.Controls.Add(this.sccQDetailInfo);
            this.tablePanel3.Controls.Add(this.labelNameQ);
            this.tablePanel3.Controls.Add(this.panelControl3);
            this.tablePanel3.Controls.Add(this.labelChiefComplaintQ);
            this.tablePanel3.Controls.Add(this.labelMedicalHistoryQ);
            this.tablePanel3.Controls.Add(this.labelAngleTypeQ);
            this.tablePanel3.Controls.Add(this.labelTeethAgeQ);
            this.tablePanel3.Controls.Add(this.labelAgeQ);
            this.tablePanel3.Controls.Add(this.labelGenderQ);
            this.tablePanel3.Controls.Add(this.labelControl2);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(2, 2);
            this.tablePanel3.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 36F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 150F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 25F)});
            this.tablePanel3.Size = new System.Drawing.Size(1354, 1306);
            this.tablePanel3.TabIndex = 0;
            // 
            // tablePanel10
            // 
            this.tablePanel3.SetColumn(this.tablePanel10, 1);
            this.tablePanel10.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tablePanel3.SetColumnSpan(this.tablePanel10, 4);
            this.tablePanel10.Controls.Add(this.labelQEdit);
            this.tablePanel10.Controls.Add(this.peQEdit);
            this.tablePanel10.Controls.Add(this.btnQShow);
            this.tablePanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel10.Location = new System.Drawing.Point(15, 1281);
            this.tablePanel10.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tablePanel10.Name = "tablePanel10";
            this.tablePanel3.SetRow(this.tablePanel10, 7);
            this.tablePanel10.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel10.Size = new System.Drawing.Size(1322, 25);
            this.tablePanel10.TabIndex = 13;
            // 
            // labelQEdit
            // 
            this.labelQEdit.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelQEdit.Appearance.Options.UseFont = true;
            this.tablePanel10.SetColumn(this.labelQEdit, 2);
            this.labelQEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelQEdit.Location = new System.Drawing.Point(37, 2);
            this.labelQEdit.Margin = new System.Windows.Forms.Padding(2);
            this.labelQEdit.Name = "labelQEdit";
            this.tablePanel10.SetRow(this.labelQEdit, 0);
            this.labelQEdit.Size = new System.Drawing.Size(60, 22);
            this.labelQEdit.TabIndex = 3;
            this.labelQEdit.Text = "填写回复";
            this.labelQEdit.Click += new System.EventHandler(this.btnQShow_Click);
            // 
            // peQEdit
            // 
            this.tablePanel10.SetColumn(this.peQEdit, 1);
            this.peQEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peQEdit.EditValue = ((object)(QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.EditImage));
            this.peQEdit.Location = new System.Drawing.Point(12, 2);
            this.peQEdit.Margin = new System.Windows.Forms.Padding(2);
            this.peQEdit.Name = "peQEdit";
            this.peQEdit.Properties.AllowFocused = false;
            this.peQEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peQEdit.Properties.Appearance.Options.UseBackColor = true;
            this.peQEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peQEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peQEdit.Properties.ShowMenu = false;
            this.peQEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel10.SetRow(this.peQEdit, 0);
            this.peQEdit.Size = new System.Drawing.Size(21, 22);
            this.peQEdit.TabIndex = 2;
            this.peQEdit.Click += new System.EventHandler(this.btnQShow_Click);
            // 
            // btnQShow
            // 
            this.btnQShow.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel10.SetColumn(this.btnQShow, 4);
            this.btnQShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQShow.ImageOptions.Image = ((System.Drawing.Image)(QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.RichEditControlShow));
            this.btnQShow.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnQShow.Location = new System.Drawing.Point(1284, 2);
            this.btnQShow.Margin = new System.Windows.Forms.Padding(2);
            this.btnQShow.Name = "btnQShow";
            this.tablePanel10.SetRow(this.btnQShow, 0);
            this.btnQShow.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnQShow.Size = new System.Drawing.Size(26, 22);
            this.btnQShow.TabIndex = 0;
            this.btnQShow.Visible = false;
            this.btnQShow.Click += new System.EventHandler(this.btnQShow_Click);
            // 
            // sccQDetailInfo
            // 
            this.tablePanel3.SetColumn(this.sccQDetailInfo, 1);
            this.tablePanel3.SetColumnSpan(this.sccQDetailInfo, 4);
            this.sccQDetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccQDetailInfo.Horizontal = false;
            this.sccQDetailInfo.Location = new System.Drawing.Point(17, 133);
            this.sccQDetailInfo.Margin = new System.Windows.Forms.Padding(2);
            this.sccQDetailInfo.Name = "sccQDetailInfo";
            this.sccQDetailInfo.Panel1.Controls.Add(this.tpTreatmentStageQ);
            this.sccQDetailInfo.Panel1.MinSize = 300;
            this.sccQDetailInfo.Panel1.Text = "Panel1";
            this.sccQDetailInfo.Panel2.Controls.Add(this.tablePanel8);
            this.sccQDetailInfo.Panel2.MinSize = 300;
            this.sccQDetailInfo.Panel2.Text = "Panel2";
            this.tablePanel3.SetRow(this.sccQDetailInfo, 5);
            this.tablePanel3.SetRowSpan(this.sccQDetailInfo, 2);
            this.sccQDetailInfo.Size = new System.Drawing.Size(1320, 1146);
            this.sccQDetailInfo.SplitterPosition = 750;
            this.sccQDetailInfo.TabIndex = 12;
            // 
            // tpTreatmentStageQ
            // 
            this.tpTreatmentStageQ.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tpTreatmentStageQ.Controls.Add(this.panelTreatmentStageQ);
            this.tpTreatmentStageQ.Controls.Add(this.xtpTreatmentStageQ);
            this.tpTreatmentStageQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpTreatmentStageQ.Location = new System.Drawing.Point(0, 0);
            this.tpTreatmentStageQ.Margin = new System.Windows.Forms.Padding(0);
            this.tpTreatmentStageQ.Name = "tpTreatmentStageQ";
            this.tpTreatmentStageQ.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 38F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 300F)});
            this.tpTreatmentStageQ.Size = new System.Drawing.Size(1320, 750);
            this.tpTreatmentStageQ.TabIndex = 10;
            // 
            // panelTreatmentStageQ
            // 
            this.tpTreatmentStageQ.SetColumn(this.panelTreatmentStageQ, 0);
            this.panelTreatmentStageQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTreatmentStageQ.Location = new System.Drawing.Point(1, 39);
            this.panelTreatmentStageQ.Margin = new System.Windows.Forms.Padding(1);
            this.panelTreatmentStageQ.Name = "panelTreatmentStageQ";
            this.tpTreatmentStageQ.SetRow(this.panelTreatmentStageQ, 1);
            this.panelTreatmentStageQ.Size = new System.Drawing.Size(1318, 710);
            this.panelTreatmentStageQ.TabIndex = 10;
            // 
            // xtpTreatmentStageQ
            // 
            this.xtpTreatmentStageQ.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.xtpTreatmentStageQ.AppearancePage.Header.Options.UseFont = true;
            this.xtpTreatmentStageQ.AppearancePage.HeaderActive.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.xtpTreatmentStageQ.AppearancePage.HeaderActive.ForeColor = System.Drawing.Color.White;
            this.xtpTreatmentStageQ.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtpTreatmentStageQ.AppearancePage.HeaderActive.Options.UseForeColor = true;
            this.xtpTreatmentStageQ.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtpTreatmentStageQ.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tpTreatmentStageQ.SetColumn(this.xtpTreatmentStageQ, 0);
            this.xtpTreatmentStageQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtpTreatmentStageQ.Location = new System.Drawing.Point(0, 0);
            this.xtpTreatmentStageQ.Margin = new System.Windows.Forms.Padding(0);
            this.xtpTreatmentStageQ.Name = "xtpTreatmentStageQ";
            this.tpTreatmentStageQ.SetRow(this.xtpTreatmentStageQ, 0);
            this.xtpTreatmentStageQ.Size = new System.Drawing.Size(1320, 38);
            this.xtpTreatmentStageQ.TabIndex = 9;
            this.xtpTreatmentStageQ.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtpTreatmentStageQ_SelectedPageChanged);
            // 
            // tablePanel8
            // 
            this.tablePanel8.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel8.Appearance.Options.UseBackColor = true;
            this.tablePanel8.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 0.8F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tablePanel8.Controls.Add(this.btnQHide);
            this.tablePanel8.Controls.Add(this.btnSendQ);
            this.tablePanel8.Controls.Add(this.peImportImageQ);
            this.tablePanel8.Controls.Add(this.recQustionInputQ);
            this.tablePanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel8.Location = new System.Drawing.Point(0, 0);
            this.tablePanel8.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel8.Name = "tablePanel8";
            this.tablePanel8.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 25F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F)});
            this.tablePanel8.Size = new System.Drawing.Size(1320, 384);
            this.tablePanel8.TabIndex = 0;
            // 
            // btnQHide
            // 
            this.btnQHide.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel8.SetColumn(this.btnQHide, 3);
            this.btnQHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQHide.ImageOptions.Image = ((System.Drawing.Image)(QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.RichEditControlHide));
            this.btnQHide.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnQHide.Location = new System.Drawing.Point(1282, 2);
            this.btnQHide.Margin = new System.Windows.Forms.Padding(2);
            this.btnQHide.Name = "btnQHide";
            this.tablePanel8.SetRow(this.btnQHide, 0);
            this.btnQHide.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnQHide.Size = new System.Drawing.Size(26, 21);
            this.btnQHide.TabIndex = 3;
            this.btnQHide.Click += new System.EventHandler(this.btnQHide_Click);
            // 
            // btnSendQ
            // 
            this.btnSendQ.Appearance.BackColor = System.Drawing.Color.FromArgb(36, 169, 200);
            this.btnSendQ.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnSendQ.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSendQ.Appearance.Options.UseBackColor = true;
            this.btnSendQ.Appearance.Options.UseFont = true;
            this.btnSendQ.Appearance.Options.UseForeColor = true;
            this.btnSendQ.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(30, 141, 172);
            this.btnSendQ.AppearanceHovered.Options.UseBackColor = true;
            this.btnSendQ.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(19, 124, 153);
            this.btnSendQ.AppearancePressed.Options.UseBackColor = true;
            this.tablePanel8.SetColumn(this.btnSendQ, 2);
            this.tablePanel8.SetColumnSpan(this.btnSendQ, 2);
            this.btnSendQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendQ.Location = new System.Drawing.Point(1221, 346);
            this.btnSendQ.LookAndFeel.SkinName = "DevExpress Style";
            this.btnSendQ.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSendQ.Margin = new System.Windows.Forms.Padding(2);
            this.btnSendQ.Name = "btnSendQ";
            this.tablePanel8.SetRow(this.btnSendQ, 2);
            this.btnSendQ.Size = new System.Drawing.Size(87, 36);
            this.btnSendQ.TabIndex = 2;
            this.btnSendQ.Text = "发送";
            this.btnSendQ.Click += new System.EventHandler(this.btnSendQ_Click);
            // 
            // peImportImageQ
            // 
            this.tablePanel8.SetColumn(this.peImportImageQ, 0);
            this.peImportImageQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peImportImageQ.EditValue = ((object)(QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.RichEditImportImages));
            this.peImportImageQ.Location = new System.Drawing.Point(2, 346);
            this.peImportImageQ.Margin = new System.Windows.Forms.Padding(2);
            this.peImportImageQ.Name = "peImportImageQ";
            this.peImportImageQ.Properties.AllowFocused = false;
            this.peImportImageQ.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peImportImageQ.Properties.Appearance.Options.UseBackColor = true;
            this.peImportImageQ.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peImportImageQ.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peImportImageQ.Properties.ShowMenu = false;
            this.peImportImageQ.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peImportImageQ.Properties.SvgImageSize = new System.Drawing.Size(30, 30);
            this.tablePanel8.SetRow(this.peImportImageQ, 2);
            this.peImportImageQ.Size = new System.Drawing.Size(72, 36);
            this.peImportImageQ.TabIndex = 1;
            this.peImportImageQ.Click += new System.EventHandler(this.peImportImageQ_Click);
            // 
            // recQustionInputQ
            // 
            this.recQustionInputQ.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.recQustionInputQ.Appearance.Text.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.recQustionInputQ.Appearance.Text.ForeColor = System.Drawing.Color.White;
            this.recQustionInputQ.Appearance.Text.Options.UseFont = true;
            this.recQustionInputQ.Appearance.Text.Options.UseForeColor = true;
            this.tablePanel8.SetColumn(this.recQustionInputQ, 0);
            this.tablePanel8.SetColumnSpan(this.recQustionInputQ, 5);
            this.recQustionInputQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recQustionInputQ.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.recQustionInputQ.Location = new System.Drawing.Point(2, 27);
            this.recQustionInputQ.Margin = new System.Windows.Forms.Padding(2);
            this.recQustionInputQ.Name = "recQustionInputQ";
            this.recQustionInputQ.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Enabled;
            this.tablePanel8.SetRow(this.recQustionInputQ, 1);
            this.recQustionInputQ.Size = new System.Drawing.Size(1316, 315);
            this.recQustionInputQ.TabIndex = 0;
            this.recQustionInputQ.Views.SimpleView.BackColor = System.Drawing.Color.FromArgb(37, 37, 38);
            this.recQustionInputQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.recQustionInputQ_KeyDown);
            // 
            // labelNameQ
            // 
            this.labelNameQ.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelNameQ.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelNameQ, 1);
            this.labelNameQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNameQ.Location = new System.Drawing.Point(17, 43);
            this.labelNameQ.Margin = new System.Windows.Forms.Padding(2);
            this.labelNameQ.Name = "labelNameQ";
            this.tablePanel3.SetRow(this.labelNameQ, 2);
            this.labelNameQ.Size = new System.Drawing.Size(327, 36);
            this.labelNameQ.TabIndex = 10;
            this.labelNameQ.Text = "患者姓名：";
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel3.SetColumn(this.panelControl3, 1);
            this.tablePanel3.SetColumnSpan(this.panelControl3, 4);
            this.panelControl3.Location = new System.Drawing.Point(15, 38);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl3.Name = "panelControl3";
            this.tablePanel3.SetRow(this.panelControl3, 1);
            this.panelControl3.Size = new System.Drawing.Size(1324, 1);
            this.panelControl3.TabIndex = 8;
            // 
            // labelChiefComplaintQ
            // 
            this.labelChiefComplaintQ.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelChiefComplaintQ.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelChiefComplaintQ, 3);
            this.tablePanel3.SetColumnSpan(this.labelChiefComplaintQ, 2);
            this.labelChiefComplaintQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelChiefComplaintQ.Location = new System.Drawing.Point(679, 83);
            this.labelChiefComplaintQ.Margin = new System.Windows.Forms.Padding(2);
            this.labelChiefComplaintQ.Name = "labelChiefComplaintQ";
            this.tablePanel3.SetRow(this.labelChiefComplaintQ, 3);
            this.labelChiefComplaintQ.Size = new System.Drawing.Size(658, 36);
            this.labelChiefComplaintQ.TabIndex = 7;
            this.labelChiefComplaintQ.Text = "患者主诉：";
            // 
            // labelMedicalHistoryQ
            // 
            this.labelMedicalHistoryQ.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelMedicalHistoryQ.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelMedicalHistoryQ, 2);
            this.labelMedicalHistoryQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMedicalHistoryQ.Location = new System.Drawing.Point(348, 83);
            this.labelMedicalHistoryQ.Margin = new System.Windows.Forms.Padding(2);
            this.labelMedicalHistoryQ.Name = "labelMedicalHistoryQ";
            this.tablePanel3.SetRow(this.labelMedicalHistoryQ, 3);
            this.labelMedicalHistoryQ.Size = new System.Drawing.Size(327, 36);
            this.labelMedicalHistoryQ.TabIndex = 6;
            this.labelMedicalHistoryQ.Text = "病史：";
            // 
            // labelAngleTypeQ
            // 
            this.labelAngleTypeQ.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelAngleTypeQ.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelAngleTypeQ, 4);
            this.labelAngleTypeQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAngleTypeQ.Location = new System.Drawing.Point(1010, 43);
            this.labelAngleTypeQ.Margin = new System.Windows.Forms.Padding(2);
            this.labelAngleTypeQ.Name = "labelAngleTypeQ";
            this.tablePanel3.SetRow(this.labelAngleTypeQ, 2);
            this.labelAngleTypeQ.Size = new System.Drawing.Size(327, 36);
            this.labelAngleTypeQ.TabIndex = 4;
            this.labelAngleTypeQ.Text = "安氏类型：";
            // 
            // labelTeethAgeQ
            // 
            this.labelTeethAgeQ.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelTeethAgeQ.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelTeethAgeQ, 3);
            this.labelTeethAgeQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTeethAgeQ.Location = new System.Drawing.Point(679, 43);
            this.labelTeethAgeQ.Margin = new System.Windows.Forms.Padding(2);
            this.labelTeethAgeQ.Name = "labelTeethAgeQ";
            this.tablePanel3.SetRow(this.labelTeethAgeQ, 2);
            this.labelTeethAgeQ.Size = new System.Drawing.Size(327, 36);
            this.labelTeethAgeQ.TabIndex = 3;
            this.labelTeethAgeQ.Text = "患者牙龄：";
            // 
            // labelAgeQ
            // 
            this.labelAgeQ.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelAgeQ.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelAgeQ, 2);
            this.labelAgeQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAgeQ.Location = new System.Drawing.Point(348, 43);
            this.labelAgeQ.Margin = new System.Windows.Forms.Padding(2);
            this.labelAgeQ.Name = "labelAgeQ";
            this.tablePanel3.SetRow(this.labelAgeQ, 2);
            this.labelAgeQ.Size = new System.Drawing.Size(327, 36);
            this.labelAgeQ.TabIndex = 2;
            this.labelAgeQ.Text = "患者年龄：";
            // 
            // labelGenderQ
            // 
            this.labelGenderQ.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelGenderQ.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelGenderQ, 1);
            this.labelGenderQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGenderQ.Location = new System.Drawing.Point(17, 83);
            this.labelGenderQ.Margin = new System.Windows.Forms.Padding(2);
            this.labelGenderQ.Name = "labelGenderQ";
            this.tablePanel3.SetRow(this.labelGenderQ, 3);
            this.labelGenderQ.Size = new System.Drawing.Size(327, 36);
            this.labelGenderQ.TabIndex = 1;
            this.labelGenderQ.Text = "患者性别：";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelControl2, 1);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(17, 2);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel3.SetRow(this.labelControl2, 0);
            this.labelControl2.Size = new System.Drawing.Size(327, 32);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "基本信息";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // CloudDiagnosisControl
            // 
            this.Appearance.ForeColor = System.Drawing.Color.White;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.xtcMain);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CloudDiagnosisControl";
            this.Size = new System.Drawing.Size(2184, 1428);
            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).EndInit();
            this.xtcMain.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel4)).EndInit();
            this.tablePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).EndInit();
            this.panelControl16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel13)).EndInit();
            this.tablePanel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel14)).EndInit();
            this.tablePanel14.ResumeLayout(false);
            this.tablePanel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peResponseAvatar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).EndInit();
            this.panelControl12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).EndInit();
            this.tablePanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pteRefreshA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peASearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).EndInit();
            this.tablePanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teAInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcAnswerList)).EndInit();
            this.xtcAnswerList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel5)).EndInit();
            this.tablePanel5.ResumeLayout(false);
            this.tablePanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel11)).EndInit();
            this.tablePanel11.ResumeLayout(false);
            this.tablePanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sccADetailInfo)).EndInit();
            this.sccADetailInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpTreatmentStageA)).EndInit();
            this.tpTreatmentStageA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTreatmentStageA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtpTreatmentStageA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).EndInit();
            this.tablePanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peImportImageA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).EndInit();
            this.panelControl15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pteRefreshQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peQSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpSearch)).EndInit();
            this.tpSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teQInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).EndInit();
            this.panelControl14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel12)).EndInit();
            this.tablePanel12.ResumeLayout(false);
            this.tablePanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peQuestionAvatar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcQuestionList)).EndInit();
            this.xtcQuestionList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            this.tablePanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel10)).EndInit();
            this.tablePanel10.ResumeLayout(false);
            this.tablePanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peQEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sccQDetailInfo)).EndInit();
            this.sccQDetailInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpTreatmentStageQ)).EndInit();
            this.tpTreatmentStageQ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTreatmentStageQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtpTreatmentStageQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel8)).EndInit();
            this.tablePanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.peImportImageQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtcMain;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.Utils.Layout.TablePanel tablePanel4;
        private DevExpress.XtraEditors.PanelControl panelControl16;
        private DevExpress.Utils.Layout.TablePanel tablePanel13;
        private DevExpress.Utils.Layout.TablePanel tablePanel14;
        private DevExpress.XtraEditors.LabelControl labelADoctor;
        private DevExpress.XtraEditors.LabelControl labelADoctorDetails;
        private DevExpress.XtraEditors.PictureEdit peResponseAvatar;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        private DevExpress.XtraEditors.PictureEdit pteRefreshA;
        private DevExpress.XtraEditors.PictureEdit peASearch;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.SimpleButton btnUnansweredA;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.SimpleButton btnAnsweredA;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.Utils.Layout.TablePanel tablePanel7;
        private DevExpress.XtraEditors.TextEdit teAInput;
        private DevExpress.XtraTab.XtraTabControl xtcAnswerList;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.Utils.Layout.TablePanel tablePanel5;
        private DevExpress.Utils.Layout.TablePanel tablePanel11;
        private DevExpress.XtraEditors.LabelControl labelAEdit;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.SimpleButton btnAShow;
        private DevExpress.XtraEditors.SplitContainerControl sccADetailInfo;
        private DevExpress.Utils.Layout.TablePanel tpTreatmentStageA;
        private DevExpress.XtraEditors.PanelControl panelTreatmentStageA;
        private DevExpress.XtraTab.XtraTabControl xtpTreatmentStageA;
        private DevExpress.Utils.Layout.TablePanel tablePanel9;
        private DevExpress.XtraEditors.SimpleButton btnAHide;
        private DevExpress.XtraEditors.SimpleButton btnSendA;
        private DevExpress.XtraEditors.PictureEdit peImportImageA;
        private DevExpress.XtraRichEdit.RichEditControl recQustionInputA;
        private DevExpress.XtraEditors.LabelControl labelNameA;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl labelChiefComplaintA;
        private DevExpress.XtraEditors.LabelControl labelMedicalHistoryA;
        private DevExpress.XtraEditors.LabelControl labelAngleTypeA;
        private DevExpress.XtraEditors.LabelControl labelTeethAgeA;
        private DevExpress.XtraEditors.LabelControl labelAgeA;
        private DevExpress.XtraEditors.LabelControl labelGenderA;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.PanelControl panelControl15;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.PictureEdit pteRefreshQ;
        private DevExpress.XtraEditors.PictureEdit peQSearch;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.SimpleButton btnAnsweredQ;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.SimpleButton btnUnansweredQ;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.Utils.Layout.TablePanel tpSearch;
        private DevExpress.XtraEditors.TextEdit teQInput;
        private DevExpress.XtraEditors.PanelControl panelControl14;
        private DevExpress.Utils.Layout.TablePanel tablePanel12;
        private DevExpress.XtraEditors.PictureEdit peQuestionAvatar;
        private DevExpress.XtraEditors.LabelControl labelQDoctorDetails;
        private DevExpress.XtraEditors.LabelControl labelQDoctor;
        private DevExpress.XtraTab.XtraTabControl xtcQuestionList;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.Utils.Layout.TablePanel tablePanel10;
        private DevExpress.XtraEditors.LabelControl labelQEdit;
        private DevExpress.XtraEditors.PictureEdit peQEdit;
        private DevExpress.XtraEditors.SimpleButton btnQShow;
        private DevExpress.XtraEditors.SplitContainerControl sccQDetailInfo;
        private DevExpress.Utils.Layout.TablePanel tpTreatmentStageQ;
        private DevExpress.XtraEditors.PanelControl panelTreatmentStageQ;
        private DevExpress.XtraTab.XtraTabControl xtpTreatmentStageQ;
        private DevExpress.Utils.Layout.TablePanel tablePanel8;
        private DevExpress.XtraEditors.SimpleButton btnQHide;
        private DevExpress.XtraEditors.SimpleButton btnSendQ;
        private DevExpress.XtraEditors.PictureEdit peImportImageQ;
        private DevExpress.XtraRichEdit.RichEditControl recQustionInputQ;
        private DevExpress.XtraEditors.LabelControl labelNameQ;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelChiefComplaintQ;
        private DevExpress.XtraEditors.LabelControl labelMedicalHistoryQ;
        private DevExpress.XtraEditors.LabelControl labelAngleTypeQ;
        private DevExpress.XtraEditors.LabelControl labelTeethAgeQ;
        private DevExpress.XtraEditors.LabelControl labelAgeQ;
        private DevExpress.XtraEditors.LabelControl labelGenderQ;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
    }
}

namespace QuanoVio.CephPro.PatientDataControl
{
    partial class FrmCheckInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCheckInfo));
            this.groupMolarRelationship = new DevExpress.XtraEditors.GroupControl();
            this.tpMolarRelationship = new DevExpress.Utils.Layout.TablePanel();
            this.rgRightAngleType = new DevExpress.XtraEditors.RadioGroup();
            this.rgLeftAngleType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupFaceType = new DevExpress.XtraEditors.GroupControl();
            this.tpFaceType = new DevExpress.Utils.Layout.TablePanel();
            this.rgFaceType = new DevExpress.XtraEditors.RadioGroup();
            this.groupCanineRelationship = new DevExpress.XtraEditors.GroupControl();
            this.tpCanineRelationship = new DevExpress.Utils.Layout.TablePanel();
            this.rgRightCanineRelationship = new DevExpress.XtraEditors.RadioGroup();
            this.rgLeftCanineRelationship = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupCoveringLength = new DevExpress.XtraEditors.GroupControl();
            this.tpCoveringLength = new DevExpress.Utils.Layout.TablePanel();
            this.teCoveringLength = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.groupMidlineRelationship = new DevExpress.XtraEditors.GroupControl();
            this.tpMidlineRelationship = new DevExpress.Utils.Layout.TablePanel();
            this.rgLowerMidlineRelationship = new DevExpress.XtraEditors.RadioGroup();
            this.rgUpperMidlineRelationship = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupAnteriorTeeth = new DevExpress.XtraEditors.GroupControl();
            this.tpAnteriorTeeth = new DevExpress.Utils.Layout.TablePanel();
            this.rgAnteriorTeeth = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.mmeRemark = new DevExpress.XtraEditors.MemoEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupMolarRelationship)).BeginInit();
            this.groupMolarRelationship.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpMolarRelationship)).BeginInit();
            this.tpMolarRelationship.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgRightAngleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgLeftAngleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFaceType)).BeginInit();
            this.groupFaceType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpFaceType)).BeginInit();
            this.tpFaceType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgFaceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCanineRelationship)).BeginInit();
            this.groupCanineRelationship.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpCanineRelationship)).BeginInit();
            this.tpCanineRelationship.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgRightCanineRelationship.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgLeftCanineRelationship.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCoveringLength)).BeginInit();
            this.groupCoveringLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpCoveringLength)).BeginInit();
            this.tpCoveringLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teCoveringLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMidlineRelationship)).BeginInit();
            this.groupMidlineRelationship.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpMidlineRelationship)).BeginInit();
            this.tpMidlineRelationship.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgLowerMidlineRelationship.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUpperMidlineRelationship.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupAnteriorTeeth)).BeginInit();
            this.groupAnteriorTeeth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpAnteriorTeeth)).BeginInit();
            this.tpAnteriorTeeth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgAnteriorTeeth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mmeRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupMolarRelationship
            // 
            this.groupMolarRelationship.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.groupMolarRelationship.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupMolarRelationship, 1);
            this.groupMolarRelationship.Controls.Add(this.tpMolarRelationship);
            this.groupMolarRelationship.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupMolarRelationship.Location = new System.Drawing.Point(15, 18);
            this.groupMolarRelationship.Margin = new System.Windows.Forms.Padding(0);
            this.groupMolarRelationship.Name = "groupMolarRelationship";
            this.tablePanel1.SetRow(this.groupMolarRelationship, 1);
            this.groupMolarRelationship.Size = new System.Drawing.Size(335, 134);
            this.groupMolarRelationship.TabIndex = 0;
            this.groupMolarRelationship.Text = "安氏类型";
            // 
            // tpMolarRelationship
            // 
            this.tpMolarRelationship.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tpMolarRelationship.Controls.Add(this.rgRightAngleType);
            this.tpMolarRelationship.Controls.Add(this.rgLeftAngleType);
            this.tpMolarRelationship.Controls.Add(this.labelControl2);
            this.tpMolarRelationship.Controls.Add(this.labelControl1);
            this.tpMolarRelationship.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpMolarRelationship.Location = new System.Drawing.Point(2, 28);
            this.tpMolarRelationship.Margin = new System.Windows.Forms.Padding(0);
            this.tpMolarRelationship.Name = "tpMolarRelationship";
            this.tpMolarRelationship.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tpMolarRelationship.Size = new System.Drawing.Size(331, 104);
            this.tpMolarRelationship.TabIndex = 1;
            // 
            // rgRightAngleType
            // 
            this.tpMolarRelationship.SetColumn(this.rgRightAngleType, 2);
            this.tpMolarRelationship.SetColumnSpan(this.rgRightAngleType, 3);
            this.rgRightAngleType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgRightAngleType.EditValue = "RightAngleType";
            this.rgRightAngleType.Location = new System.Drawing.Point(78, 60);
            this.rgRightAngleType.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.rgRightAngleType.Name = "rgRightAngleType";
            this.rgRightAngleType.Properties.AllowFocused = false;
            this.rgRightAngleType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgRightAngleType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.rgRightAngleType.Properties.Appearance.Options.UseBackColor = true;
            this.rgRightAngleType.Properties.Appearance.Options.UseFont = true;
            this.rgRightAngleType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgRightAngleType.Properties.Columns = 3;
            this.rgRightAngleType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("AngleTypeRightOne", "Ⅰ类"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("AngleTypeRightTwo", "Ⅱ类"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("AngleTypeRightThree", "Ⅲ类")});
            this.tpMolarRelationship.SetRow(this.rgRightAngleType, 2);
            this.rgRightAngleType.Size = new System.Drawing.Size(248, 41);
            this.rgRightAngleType.TabIndex = 9;
            // 
            // rgLeftAngleType
            // 
            this.tpMolarRelationship.SetColumn(this.rgLeftAngleType, 2);
            this.tpMolarRelationship.SetColumnSpan(this.rgLeftAngleType, 3);
            this.rgLeftAngleType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgLeftAngleType.EditValue = "LeftAngleType";
            this.rgLeftAngleType.Location = new System.Drawing.Point(78, 3);
            this.rgLeftAngleType.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.rgLeftAngleType.Name = "rgLeftAngleType";
            this.rgLeftAngleType.Properties.AllowFocused = false;
            this.rgLeftAngleType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgLeftAngleType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.rgLeftAngleType.Properties.Appearance.Options.UseBackColor = true;
            this.rgLeftAngleType.Properties.Appearance.Options.UseFont = true;
            this.rgLeftAngleType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgLeftAngleType.Properties.Columns = 3;
            this.rgLeftAngleType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("AngleTypeLeftOne", "Ⅰ类"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("AngleTypeLeftTwo", "Ⅱ类"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("AngleTypeLeftThree", "Ⅲ类")});
            this.tpMolarRelationship.SetRow(this.rgLeftAngleType, 0);
            this.rgLeftAngleType.Size = new System.Drawing.Size(248, 41);
            this.rgLeftAngleType.TabIndex = 8;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.tpMolarRelationship.SetColumn(this.labelControl2, 1);
            this.labelControl2.Location = new System.Drawing.Point(12, 68);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.labelControl2.Name = "labelControl2";
            this.tpMolarRelationship.SetRow(this.labelControl2, 2);
            this.labelControl2.Size = new System.Drawing.Size(56, 25);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "右侧：";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tpMolarRelationship.SetColumn(this.labelControl1, 1);
            this.labelControl1.Location = new System.Drawing.Point(12, 11);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.labelControl1.Name = "labelControl1";
            this.tpMolarRelationship.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(56, 25);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "左侧：";
            // 
            // groupFaceType
            // 
            this.groupFaceType.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.groupFaceType.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupFaceType, 3);
            this.tablePanel1.SetColumnSpan(this.groupFaceType, 4);
            this.groupFaceType.Controls.Add(this.tpFaceType);
            this.groupFaceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupFaceType.Location = new System.Drawing.Point(379, 18);
            this.groupFaceType.Margin = new System.Windows.Forms.Padding(0);
            this.groupFaceType.Name = "groupFaceType";
            this.tablePanel1.SetRow(this.groupFaceType, 1);
            this.groupFaceType.Size = new System.Drawing.Size(334, 134);
            this.groupFaceType.TabIndex = 1;
            this.groupFaceType.Text = "面型";
            // 
            // tpFaceType
            // 
            this.tpFaceType.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F)});
            this.tpFaceType.Controls.Add(this.rgFaceType);
            this.tpFaceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpFaceType.Location = new System.Drawing.Point(2, 28);
            this.tpFaceType.Margin = new System.Windows.Forms.Padding(0);
            this.tpFaceType.Name = "tpFaceType";
            this.tpFaceType.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tpFaceType.Size = new System.Drawing.Size(330, 104);
            this.tpFaceType.TabIndex = 0;
            // 
            // rgFaceType
            // 
            this.tpFaceType.SetColumn(this.rgFaceType, 1);
            this.tpFaceType.SetColumnSpan(this.rgFaceType, 3);
            this.rgFaceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgFaceType.Location = new System.Drawing.Point(12, 3);
            this.rgFaceType.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.rgFaceType.Name = "rgFaceType";
            this.rgFaceType.Properties.AllowFocused = false;
            this.rgFaceType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgFaceType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.rgFaceType.Properties.Appearance.Options.UseBackColor = true;
            this.rgFaceType.Properties.Appearance.Options.UseFont = true;
            this.rgFaceType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgFaceType.Properties.Columns = 3;
            this.rgFaceType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("StraightType", "直面型"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ConvexType", "凸面型"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ConcaveType", "凹面型")});
            this.tpFaceType.SetRow(this.rgFaceType, 0);
            this.rgFaceType.Size = new System.Drawing.Size(287, 98);
            this.rgFaceType.TabIndex = 9;
            // 
            // groupCanineRelationship
            // 
            this.groupCanineRelationship.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.groupCanineRelationship.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupCanineRelationship, 1);
            this.groupCanineRelationship.Controls.Add(this.tpCanineRelationship);
            this.groupCanineRelationship.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCanineRelationship.Location = new System.Drawing.Point(15, 179);
            this.groupCanineRelationship.Margin = new System.Windows.Forms.Padding(0);
            this.groupCanineRelationship.Name = "groupCanineRelationship";
            this.tablePanel1.SetRow(this.groupCanineRelationship, 3);
            this.groupCanineRelationship.Size = new System.Drawing.Size(335, 134);
            this.groupCanineRelationship.TabIndex = 2;
            this.groupCanineRelationship.Text = "尖牙关系";
            // 
            // tpCanineRelationship
            // 
            this.tpCanineRelationship.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tpCanineRelationship.Controls.Add(this.rgRightCanineRelationship);
            this.tpCanineRelationship.Controls.Add(this.rgLeftCanineRelationship);
            this.tpCanineRelationship.Controls.Add(this.labelControl3);
            this.tpCanineRelationship.Controls.Add(this.labelControl4);
            this.tpCanineRelationship.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpCanineRelationship.Location = new System.Drawing.Point(2, 28);
            this.tpCanineRelationship.Margin = new System.Windows.Forms.Padding(0);
            this.tpCanineRelationship.Name = "tpCanineRelationship";
            this.tpCanineRelationship.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tpCanineRelationship.Size = new System.Drawing.Size(331, 104);
            this.tpCanineRelationship.TabIndex = 2;
            // 
            // rgRightCanineRelationship
            // 
            this.tpCanineRelationship.SetColumn(this.rgRightCanineRelationship, 2);
            this.tpCanineRelationship.SetColumnSpan(this.rgRightCanineRelationship, 3);
            this.rgRightCanineRelationship.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgRightCanineRelationship.Location = new System.Drawing.Point(78, 60);
            this.rgRightCanineRelationship.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.rgRightCanineRelationship.Name = "rgRightCanineRelationship";
            this.rgRightCanineRelationship.Properties.AllowFocused = false;
            this.rgRightCanineRelationship.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgRightCanineRelationship.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.rgRightCanineRelationship.Properties.Appearance.Options.UseBackColor = true;
            this.rgRightCanineRelationship.Properties.Appearance.Options.UseFont = true;
            this.rgRightCanineRelationship.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgRightCanineRelationship.Properties.Columns = 3;
            this.rgRightCanineRelationship.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CanineRightNeutral", "中性"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CanineRightNearMiddle", "近中"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CanineRightFarMiddle", "远中")});
            this.tpCanineRelationship.SetRow(this.rgRightCanineRelationship, 2);
            this.rgRightCanineRelationship.Size = new System.Drawing.Size(248, 41);
            this.rgRightCanineRelationship.TabIndex = 10;
            // 
            // rgLeftCanineRelationship
            // 
            this.tpCanineRelationship.SetColumn(this.rgLeftCanineRelationship, 2);
            this.tpCanineRelationship.SetColumnSpan(this.rgLeftCanineRelationship, 3);
            this.rgLeftCanineRelationship.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgLeftCanineRelationship.Location = new System.Drawing.Point(78, 3);
            this.rgLeftCanineRelationship.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.rgLeftCanineRelationship.Name = "rgLeftCanineRelationship";
            this.rgLeftCanineRelationship.Properties.AllowFocused = false;
            this.rgLeftCanineRelationship.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgLeftCanineRelationship.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.rgLeftCanineRelationship.Properties.Appearance.Options.UseBackColor = true;
            this.rgLeftCanineRelationship.Properties.Appearance.Options.UseFont = true;
            this.rgLeftCanineRelationship.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgLeftCanineRelationship.Properties.Columns = 3;
            this.rgLeftCanineRelationship.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CanineLeftNeutral", "中性"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CanineLeftNearMiddle", "近中"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CanineLeftFarMiddle", "远中")});
            this.tpCanineRelationship.SetRow(this.rgLeftCanineRelationship, 0);
            this.rgLeftCanineRelationship.Size = new System.Drawing.Size(248, 41);
            this.rgLeftCanineRelationship.TabIndex = 9;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.tpCanineRelationship.SetColumn(this.labelControl3, 1);
            this.labelControl3.Location = new System.Drawing.Point(12, 68);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.labelControl3.Name = "labelControl3";
            this.tpCanineRelationship.SetRow(this.labelControl3, 2);
            this.labelControl3.Size = new System.Drawing.Size(56, 25);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "右侧：";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.tpCanineRelationship.SetColumn(this.labelControl4, 1);
            this.labelControl4.Location = new System.Drawing.Point(12, 11);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.labelControl4.Name = "labelControl4";
            this.tpCanineRelationship.SetRow(this.labelControl4, 0);
            this.labelControl4.Size = new System.Drawing.Size(56, 25);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "左侧：";
            // 
            // groupCoveringLength
            // 
            this.groupCoveringLength.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.groupCoveringLength.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupCoveringLength, 3);
            this.tablePanel1.SetColumnSpan(this.groupCoveringLength, 4);
            this.groupCoveringLength.Controls.Add(this.tpCoveringLength);
            this.groupCoveringLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCoveringLength.Location = new System.Drawing.Point(379, 179);
            this.groupCoveringLength.Margin = new System.Windows.Forms.Padding(0);
            this.groupCoveringLength.Name = "groupCoveringLength";
            this.tablePanel1.SetRow(this.groupCoveringLength, 3);
            this.groupCoveringLength.Size = new System.Drawing.Size(334, 134);
            this.groupCoveringLength.TabIndex = 3;
            this.groupCoveringLength.Text = "前牙覆盖";
            // 
            // tpCoveringLength
            // 
            this.tpCoveringLength.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 63F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F)});
            this.tpCoveringLength.Controls.Add(this.teCoveringLength);
            this.tpCoveringLength.Controls.Add(this.labelControl8);
            this.tpCoveringLength.Controls.Add(this.labelControl7);
            this.tpCoveringLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpCoveringLength.Location = new System.Drawing.Point(2, 28);
            this.tpCoveringLength.Margin = new System.Windows.Forms.Padding(0);
            this.tpCoveringLength.Name = "tpCoveringLength";
            this.tpCoveringLength.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tpCoveringLength.Size = new System.Drawing.Size(330, 104);
            this.tpCoveringLength.TabIndex = 0;
            // 
            // teCoveringLength
            // 
            this.tpCoveringLength.SetColumn(this.teCoveringLength, 2);
            this.teCoveringLength.Location = new System.Drawing.Point(55, 37);
            this.teCoveringLength.Margin = new System.Windows.Forms.Padding(0);
            this.teCoveringLength.Name = "teCoveringLength";
            this.teCoveringLength.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.teCoveringLength.Properties.Appearance.Options.UseFont = true;
            this.teCoveringLength.Properties.Mask.EditMask = "([1-9])|([1-9][0-9])|([0-9][.][1-9])|([1-9][0-9][0-9])|([0-9][.][0-9][1-9])|([1-9][0-9][.][1-9])";
            this.teCoveringLength.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teCoveringLength.Properties.Mask.ShowPlaceHolders = false;
            this.tpCoveringLength.SetRow(this.teCoveringLength, 0);
            this.teCoveringLength.Size = new System.Drawing.Size(209, 30);
            this.teCoveringLength.TabIndex = 2;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.tpCoveringLength.SetColumn(this.labelControl8, 3);
            this.labelControl8.Location = new System.Drawing.Point(269, 40);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.labelControl8.Name = "labelControl8";
            this.tpCoveringLength.SetRow(this.labelControl8, 0);
            this.labelControl8.Size = new System.Drawing.Size(34, 24);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "mm";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.tpCoveringLength.SetColumn(this.labelControl7, 1);
            this.labelControl7.Location = new System.Drawing.Point(12, 40);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.labelControl7.Name = "labelControl7";
            this.tpCoveringLength.SetRow(this.labelControl7, 0);
            this.labelControl7.Size = new System.Drawing.Size(38, 25);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "覆盖";
            // 
            // groupMidlineRelationship
            // 
            this.groupMidlineRelationship.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.groupMidlineRelationship.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupMidlineRelationship, 1);
            this.groupMidlineRelationship.Controls.Add(this.tpMidlineRelationship);
            this.groupMidlineRelationship.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupMidlineRelationship.Location = new System.Drawing.Point(15, 340);
            this.groupMidlineRelationship.Margin = new System.Windows.Forms.Padding(0);
            this.groupMidlineRelationship.Name = "groupMidlineRelationship";
            this.tablePanel1.SetRow(this.groupMidlineRelationship, 5);
            this.groupMidlineRelationship.Size = new System.Drawing.Size(335, 134);
            this.groupMidlineRelationship.TabIndex = 4;
            this.groupMidlineRelationship.Text = "中线关系";
            // 
            // tpMidlineRelationship
            // 
            this.tpMidlineRelationship.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tpMidlineRelationship.Controls.Add(this.rgLowerMidlineRelationship);
            this.tpMidlineRelationship.Controls.Add(this.rgUpperMidlineRelationship);
            this.tpMidlineRelationship.Controls.Add(this.labelControl5);
            this.tpMidlineRelationship.Controls.Add(this.labelControl6);
            this.tpMidlineRelationship.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpMidlineRelationship.Location = new System.Drawing.Point(2, 28);
            this.tpMidlineRelationship.Margin = new System.Windows.Forms.Padding(0);
            this.tpMidlineRelationship.Name = "tpMidlineRelationship";
            this.tpMidlineRelationship.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tpMidlineRelationship.Size = new System.Drawing.Size(331, 104);
            this.tpMidlineRelationship.TabIndex = 3;
            // 
            // rgLowerMidlineRelationship
            // 
            this.tpMidlineRelationship.SetColumn(this.rgLowerMidlineRelationship, 2);
            this.tpMidlineRelationship.SetColumnSpan(this.rgLowerMidlineRelationship, 3);
            this.rgLowerMidlineRelationship.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgLowerMidlineRelationship.Location = new System.Drawing.Point(78, 60);
            this.rgLowerMidlineRelationship.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.rgLowerMidlineRelationship.Name = "rgLowerMidlineRelationship";
            this.rgLowerMidlineRelationship.Properties.AllowFocused = false;
            this.rgLowerMidlineRelationship.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgLowerMidlineRelationship.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.rgLowerMidlineRelationship.Properties.Appearance.Options.UseBackColor = true;
            this.rgLowerMidlineRelationship.Properties.Appearance.Options.UseFont = true;
            this.rgLowerMidlineRelationship.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgLowerMidlineRelationship.Properties.Columns = 3;
            this.rgLowerMidlineRelationship.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("MidlineLowerNeutral", "正中"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("MidlineLowerNearMiddle", "右偏"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("MidlineLowerFarMiddle", "左偏")});
            this.tpMidlineRelationship.SetRow(this.rgLowerMidlineRelationship, 2);
            this.rgLowerMidlineRelationship.Size = new System.Drawing.Size(248, 41);
            this.rgLowerMidlineRelationship.TabIndex = 11;
            // 
            // rgUpperMidlineRelationship
            // 
            this.tpMidlineRelationship.SetColumn(this.rgUpperMidlineRelationship, 2);
            this.tpMidlineRelationship.SetColumnSpan(this.rgUpperMidlineRelationship, 3);
            this.rgUpperMidlineRelationship.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgUpperMidlineRelationship.Location = new System.Drawing.Point(78, 3);
            this.rgUpperMidlineRelationship.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.rgUpperMidlineRelationship.Name = "rgUpperMidlineRelationship";
            this.rgUpperMidlineRelationship.Properties.AllowFocused = false;
            this.rgUpperMidlineRelationship.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgUpperMidlineRelationship.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.rgUpperMidlineRelationship.Properties.Appearance.Options.UseBackColor = true;
            this.rgUpperMidlineRelationship.Properties.Appearance.Options.UseFont = true;
            this.rgUpperMidlineRelationship.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgUpperMidlineRelationship.Properties.Columns = 3;
            this.rgUpperMidlineRelationship.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("MidlineUpperNeutral", "正中"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("MidlineUpperNearMiddle", "右偏"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("MidlineUpperFarMiddle", "左偏")});
            this.tpMidlineRelationship.SetRow(this.rgUpperMidlineRelationship, 0);
            this.rgUpperMidlineRelationship.Size = new System.Drawing.Size(248, 41);
            this.rgUpperMidlineRelationship.TabIndex = 10;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.tpMidlineRelationship.SetColumn(this.labelControl5, 1);
            this.labelControl5.Location = new System.Drawing.Point(12, 68);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.labelControl5.Name = "labelControl5";
            this.tpMidlineRelationship.SetRow(this.labelControl5, 2);
            this.labelControl5.Size = new System.Drawing.Size(56, 25);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "下颌：";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.tpMidlineRelationship.SetColumn(this.labelControl6, 1);
            this.labelControl6.Location = new System.Drawing.Point(12, 11);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.labelControl6.Name = "labelControl6";
            this.tpMidlineRelationship.SetRow(this.labelControl6, 0);
            this.labelControl6.Size = new System.Drawing.Size(56, 25);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "上颌：";
            // 
            // groupAnteriorTeeth
            // 
            this.groupAnteriorTeeth.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.groupAnteriorTeeth.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupAnteriorTeeth, 3);
            this.tablePanel1.SetColumnSpan(this.groupAnteriorTeeth, 4);
            this.groupAnteriorTeeth.Controls.Add(this.tpAnteriorTeeth);
            this.groupAnteriorTeeth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupAnteriorTeeth.Location = new System.Drawing.Point(379, 340);
            this.groupAnteriorTeeth.Margin = new System.Windows.Forms.Padding(0);
            this.groupAnteriorTeeth.Name = "groupAnteriorTeeth";
            this.tablePanel1.SetRow(this.groupAnteriorTeeth, 5);
            this.groupAnteriorTeeth.Size = new System.Drawing.Size(334, 134);
            this.groupAnteriorTeeth.TabIndex = 5;
            this.groupAnteriorTeeth.Text = "前牙覆𬌗";
            // 
            // tpAnteriorTeeth
            // 
            this.tpAnteriorTeeth.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F)});
            this.tpAnteriorTeeth.Controls.Add(this.rgAnteriorTeeth);
            this.tpAnteriorTeeth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpAnteriorTeeth.Location = new System.Drawing.Point(2, 28);
            this.tpAnteriorTeeth.Margin = new System.Windows.Forms.Padding(0);
            this.tpAnteriorTeeth.Name = "tpAnteriorTeeth";
            this.tpAnteriorTeeth.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tpAnteriorTeeth.Size = new System.Drawing.Size(330, 104);
            this.tpAnteriorTeeth.TabIndex = 0;
            // 
            // rgAnteriorTeeth
            // 
            this.tpAnteriorTeeth.SetColumn(this.rgAnteriorTeeth, 1);
            this.rgAnteriorTeeth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgAnteriorTeeth.Location = new System.Drawing.Point(12, 3);
            this.rgAnteriorTeeth.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.rgAnteriorTeeth.Name = "rgAnteriorTeeth";
            this.rgAnteriorTeeth.Properties.AllowFocused = false;
            this.rgAnteriorTeeth.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgAnteriorTeeth.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.rgAnteriorTeeth.Properties.Appearance.Options.UseBackColor = true;
            this.rgAnteriorTeeth.Properties.Appearance.Options.UseFont = true;
            this.rgAnteriorTeeth.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgAnteriorTeeth.Properties.Columns = 3;
            this.rgAnteriorTeeth.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.rgAnteriorTeeth.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("OneDegree", "I度"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TwoDegree", "II度"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ThreeDegree", "III度"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("RepetitiveJaw", "反覆合"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("OpenJaw", "开合")});
            this.tpAnteriorTeeth.SetRow(this.rgAnteriorTeeth, 0);
            this.tpAnteriorTeeth.SetRowSpan(this.rgAnteriorTeeth, 3);
            this.rgAnteriorTeeth.Size = new System.Drawing.Size(287, 98);
            this.rgAnteriorTeeth.TabIndex = 10;
            // 
            // groupControl7
            // 
            this.groupControl7.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.groupControl7.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupControl7, 1);
            this.tablePanel1.SetColumnSpan(this.groupControl7, 6);
            this.groupControl7.Controls.Add(this.mmeRemark);
            this.groupControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl7.Location = new System.Drawing.Point(15, 501);
            this.groupControl7.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl7.Name = "groupControl7";
            this.tablePanel1.SetRow(this.groupControl7, 7);
            this.groupControl7.Size = new System.Drawing.Size(698, 134);
            this.groupControl7.TabIndex = 6;
            this.groupControl7.Text = "备注";
            // 
            // mmeRemark
            // 
            this.mmeRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeRemark.Location = new System.Drawing.Point(2, 28);
            this.mmeRemark.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.mmeRemark.Name = "mmeRemark";
            this.mmeRemark.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.mmeRemark.Properties.Appearance.Options.UseFont = true;
            this.mmeRemark.Properties.MaxLength = 200;
            this.mmeRemark.Size = new System.Drawing.Size(694, 104);
            this.mmeRemark.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnSave, 4);
            this.btnSave.Location = new System.Drawing.Point(449, 654);
            this.btnSave.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnSave.Name = "btnSave";
            this.tablePanel1.SetRow(this.btnSave, 8);
            this.btnSave.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnSave.Size = new System.Drawing.Size(106, 42);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 46F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 4F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 9F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F)});
            this.tablePanel1.Controls.Add(this.btnCancel);
            this.tablePanel1.Controls.Add(this.btnSave);
            this.tablePanel1.Controls.Add(this.groupControl7);
            this.tablePanel1.Controls.Add(this.groupAnteriorTeeth);
            this.tablePanel1.Controls.Add(this.groupMidlineRelationship);
            this.tablePanel1.Controls.Add(this.groupCoveringLength);
            this.tablePanel1.Controls.Add(this.groupCanineRelationship);
            this.tablePanel1.Controls.Add(this.groupFaceType);
            this.tablePanel1.Controls.Add(this.groupMolarRelationship);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 9F)});
            this.tablePanel1.Size = new System.Drawing.Size(728, 716);
            this.tablePanel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnCancel, 6);
            this.btnCancel.Location = new System.Drawing.Point(602, 654);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnCancel.Name = "btnCancel";
            this.tablePanel1.SetRow(this.btnCancel, 8);
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new System.Drawing.Size(106, 42);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmCheckInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 716);
            this.Controls.Add(this.tablePanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmCheckInfo.IconOptions.Icon")));
            this.IconOptions.Image = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.logo;
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCheckInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "检查信息";
            ((System.ComponentModel.ISupportInitialize)(this.groupMolarRelationship)).EndInit();
            this.groupMolarRelationship.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpMolarRelationship)).EndInit();
            this.tpMolarRelationship.ResumeLayout(false);
            this.tpMolarRelationship.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgRightAngleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgLeftAngleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFaceType)).EndInit();
            this.groupFaceType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpFaceType)).EndInit();
            this.tpFaceType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgFaceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCanineRelationship)).EndInit();
            this.groupCanineRelationship.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpCanineRelationship)).EndInit();
            this.tpCanineRelationship.ResumeLayout(false);
            this.tpCanineRelationship.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgRightCanineRelationship.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgLeftCanineRelationship.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCoveringLength)).EndInit();
            this.groupCoveringLength.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpCoveringLength)).EndInit();
            this.tpCoveringLength.ResumeLayout(false);
            this.tpCoveringLength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teCoveringLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMidlineRelationship)).EndInit();
            this.groupMidlineRelationship.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpMidlineRelationship)).EndInit();
            this.tpMidlineRelationship.ResumeLayout(false);
            this.tpMidlineRelationship.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgLowerMidlineRelationship.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUpperMidlineRelationship.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupAnteriorTeeth)).EndInit();
            this.groupAnteriorTeeth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpAnteriorTeeth)).EndInit();
            this.tpAnteriorTeeth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgAnteriorTeeth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mmeRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupMolarRelationship;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.GroupControl groupAnteriorTeeth;
        private DevExpress.Utils.Layout.TablePanel tpAnteriorTeeth;
        private DevExpress.XtraEditors.GroupControl groupMidlineRelationship;
        private DevExpress.Utils.Layout.TablePanel tpMidlineRelationship;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl groupCoveringLength;
        private DevExpress.Utils.Layout.TablePanel tpCoveringLength;
        private DevExpress.XtraEditors.TextEdit teCoveringLength;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.GroupControl groupCanineRelationship;
        private DevExpress.Utils.Layout.TablePanel tpCanineRelationship;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GroupControl groupFaceType;
        private DevExpress.Utils.Layout.TablePanel tpFaceType;
        private DevExpress.Utils.Layout.TablePanel tpMolarRelationship;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.RadioGroup rgRightAngleType;
        private DevExpress.XtraEditors.RadioGroup rgLeftAngleType;
        private DevExpress.XtraEditors.RadioGroup rgLowerMidlineRelationship;
        private DevExpress.XtraEditors.RadioGroup rgUpperMidlineRelationship;
        private DevExpress.XtraEditors.RadioGroup rgRightCanineRelationship;
        private DevExpress.XtraEditors.RadioGroup rgLeftCanineRelationship;
        private DevExpress.XtraEditors.RadioGroup rgFaceType;
        private DevExpress.XtraEditors.RadioGroup rgAnteriorTeeth;
        private DevExpress.XtraEditors.MemoEdit mmeRemark;
    }
}

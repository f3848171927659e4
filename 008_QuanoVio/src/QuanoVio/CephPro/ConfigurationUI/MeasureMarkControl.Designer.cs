namespace QuanoVio.CephPro.ConfigurationUI
{
    partial class MeasureMarkControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.colorPick = new System.Windows.Forms.ColorDialog();
            this.pctTooth = new DevExpress.XtraEditors.PanelControl();
            this.pctSoftLine = new DevExpress.XtraEditors.PanelControl();
            this.pctSpinTool = new DevExpress.XtraEditors.PanelControl();
            this.pctZoneGraph = new DevExpress.XtraEditors.PanelControl();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.tablePanel13 = new DevExpress.Utils.Layout.TablePanel();
            this.lvLabelControl17 = new TelteRel.CommonControls.LvLabelControl();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.cbxTagLineWidth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lvLabelControl16 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl1 = new TelteRel.CommonControls.LvLabelControl();
            this.pctTrace = new DevExpress.XtraEditors.PanelControl();
            this.lvLabelControl4 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl15 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl7 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl9 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl14 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl13 = new TelteRel.CommonControls.LvLabelControl();
            this.tablePanel11 = new DevExpress.Utils.Layout.TablePanel();
            this.cbxTagPoint = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lvLabelControl12 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl11 = new TelteRel.CommonControls.LvLabelControl();
            this.pctPointSelect = new DevExpress.XtraEditors.PanelControl();
            this.pctPoint = new DevExpress.XtraEditors.PanelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.lvLabelControl2 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl3 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl5 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl6 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl8 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl10 = new TelteRel.CommonControls.LvLabelControl();
            this.tablePanel12 = new DevExpress.Utils.Layout.TablePanel();
            this.cbxTagFontSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pctLine = new DevExpress.XtraEditors.PanelControl();
            this.pctLineSelect = new DevExpress.XtraEditors.PanelControl();
            this.pctTextSelect = new DevExpress.XtraEditors.PanelControl();
            this.pctText = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pctTooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSoftLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSpinTool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctZoneGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel13)).BeginInit();
            this.tablePanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTagLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTrace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel11)).BeginInit();
            this.tablePanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTagPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPointSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel12)).BeginInit();
            this.tablePanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTagFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLineSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTextSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctText)).BeginInit();
            this.SuspendLayout();
            // 
            // pctTooth
            // 
            this.pctTooth.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.pctTooth.Appearance.Options.UseBackColor = true;
            this.pctTooth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel13.SetColumn(this.pctTooth, 3);
            this.pctTooth.Location = new System.Drawing.Point(400, 101);
            this.pctTooth.Margin = new System.Windows.Forms.Padding(4);
            this.pctTooth.Name = "pctTooth";
            this.tablePanel13.SetRow(this.pctTooth, 3);
            this.pctTooth.Size = new System.Drawing.Size(29, 29);
            this.pctTooth.TabIndex = 12;
            this.pctTooth.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pctTooth_MouseClick);
            // 
            // pctSoftLine
            // 
            this.pctSoftLine.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.pctSoftLine.Appearance.Options.UseBackColor = true;
            this.pctSoftLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel13.SetColumn(this.pctSoftLine, 1);
            this.pctSoftLine.Location = new System.Drawing.Point(183, 168);
            this.pctSoftLine.Margin = new System.Windows.Forms.Padding(4);
            this.pctSoftLine.Name = "pctSoftLine";
            this.tablePanel13.SetRow(this.pctSoftLine, 5);
            this.pctSoftLine.Size = new System.Drawing.Size(29, 29);
            this.pctSoftLine.TabIndex = 9;
            this.pctSoftLine.Visible = false;
            this.pctSoftLine.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pctSoftLine_MouseClick);
            // 
            // pctSpinTool
            // 
            this.pctSpinTool.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.pctSpinTool.Appearance.Options.UseBackColor = true;
            this.pctSpinTool.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel13.SetColumn(this.pctSpinTool, 3);
            this.pctSpinTool.Location = new System.Drawing.Point(400, 168);
            this.pctSpinTool.Margin = new System.Windows.Forms.Padding(4);
            this.pctSpinTool.Name = "pctSpinTool";
            this.tablePanel13.SetRow(this.pctSpinTool, 5);
            this.pctSpinTool.Size = new System.Drawing.Size(29, 29);
            this.pctSpinTool.TabIndex = 7;
            this.pctSpinTool.Visible = false;
            this.pctSpinTool.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pctSpinTool_MouseClick);
            // 
            // pctZoneGraph
            // 
            this.pctZoneGraph.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.pctZoneGraph.Appearance.Options.UseBackColor = true;
            this.pctZoneGraph.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel13.SetColumn(this.pctZoneGraph, 1);
            this.pctZoneGraph.Location = new System.Drawing.Point(183, 101);
            this.pctZoneGraph.Margin = new System.Windows.Forms.Padding(4);
            this.pctZoneGraph.Name = "pctZoneGraph";
            this.tablePanel13.SetRow(this.pctZoneGraph, 3);
            this.pctZoneGraph.Size = new System.Drawing.Size(29, 29);
            this.pctZoneGraph.TabIndex = 6;
            this.pctZoneGraph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pctZoneGraph_MouseClick);
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tablePanel1.Controls.Add(this.groupControl4);
            this.tablePanel1.Controls.Add(this.groupControl2);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 60F)});
            this.tablePanel1.Size = new System.Drawing.Size(819, 500);
            this.tablePanel1.TabIndex = 1;
            // 
            // groupControl4
            // 
            this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.groupControl4.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupControl4, 0);
            this.tablePanel1.SetColumnSpan(this.groupControl4, 2);
            this.groupControl4.Controls.Add(this.tablePanel13);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl4.Location = new System.Drawing.Point(4, 204);
            this.groupControl4.Margin = new System.Windows.Forms.Padding(4);
            this.groupControl4.Name = "groupControl4";
            this.tablePanel1.SetRow(this.groupControl4, 1);
            this.groupControl4.Size = new System.Drawing.Size(811, 292);
            this.groupControl4.TabIndex = 7;
            this.groupControl4.Text = "头影测量";
            // 
            // tablePanel13
            // 
            this.tablePanel13.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 37F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 37F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F)});
            this.tablePanel13.Controls.Add(this.lvLabelControl17);
            this.tablePanel13.Controls.Add(this.tablePanel3);
            this.tablePanel13.Controls.Add(this.lvLabelControl16);
            this.tablePanel13.Controls.Add(this.lvLabelControl1);
            this.tablePanel13.Controls.Add(this.pctTrace);
            this.tablePanel13.Controls.Add(this.lvLabelControl4);
            this.tablePanel13.Controls.Add(this.lvLabelControl15);
            this.tablePanel13.Controls.Add(this.lvLabelControl7);
            this.tablePanel13.Controls.Add(this.lvLabelControl9);
            this.tablePanel13.Controls.Add(this.lvLabelControl14);
            this.tablePanel13.Controls.Add(this.lvLabelControl13);
            this.tablePanel13.Controls.Add(this.tablePanel11);
            this.tablePanel13.Controls.Add(this.lvLabelControl12);
            this.tablePanel13.Controls.Add(this.lvLabelControl11);
            this.tablePanel13.Controls.Add(this.pctSoftLine);
            this.tablePanel13.Controls.Add(this.pctSpinTool);
            this.tablePanel13.Controls.Add(this.pctPointSelect);
            this.tablePanel13.Controls.Add(this.pctZoneGraph);
            this.tablePanel13.Controls.Add(this.pctTooth);
            this.tablePanel13.Controls.Add(this.pctPoint);
            this.tablePanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel13.Location = new System.Drawing.Point(2, 28);
            this.tablePanel13.Margin = new System.Windows.Forms.Padding(4);
            this.tablePanel13.Name = "tablePanel13";
            this.tablePanel13.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 37F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 37F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 37F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F)});
            this.tablePanel13.Size = new System.Drawing.Size(807, 262);
            this.tablePanel13.TabIndex = 0;
            // 
            // lvLabelControl17
            // 
            this.lvLabelControl17.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl17.Appearance.Options.UseFont = true;
            this.tablePanel13.SetColumn(this.lvLabelControl17, 6);
            this.lvLabelControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl17.Location = new System.Drawing.Point(676, 101);
            this.lvLabelControl17.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl17.Name = "lvLabelControl17";
            this.tablePanel13.SetRow(this.lvLabelControl17, 3);
            this.lvLabelControl17.Size = new System.Drawing.Size(127, 29);
            this.lvLabelControl17.TabIndex = 34;
            this.lvLabelControl17.Text = "px";
            // 
            // tablePanel3
            // 
            this.tablePanel13.SetColumn(this.tablePanel3, 5);
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel3.Controls.Add(this.cbxTagLineWidth);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(612, 97);
            this.tablePanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel13.SetRow(this.tablePanel3, 3);
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel3.Size = new System.Drawing.Size(60, 37);
            this.tablePanel3.TabIndex = 33;
            // 
            // cbxTagLineWidth
            // 
            this.tablePanel3.SetColumn(this.cbxTagLineWidth, 0);
            this.cbxTagLineWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxTagLineWidth.Location = new System.Drawing.Point(4, 4);
            this.cbxTagLineWidth.Margin = new System.Windows.Forms.Padding(4);
            this.cbxTagLineWidth.Name = "cbxTagLineWidth";
            this.cbxTagLineWidth.Properties.AllowFocused = false;
            this.cbxTagLineWidth.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.cbxTagLineWidth.Properties.Appearance.Options.UseFont = true;
            this.cbxTagLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxTagLineWidth.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cbxTagLineWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tablePanel3.SetRow(this.cbxTagLineWidth, 1);
            this.cbxTagLineWidth.Size = new System.Drawing.Size(52, 30);
            this.cbxTagLineWidth.TabIndex = 4;
            this.cbxTagLineWidth.Leave += new System.EventHandler(this.cbxTagLineWidth_Leave);
            // 
            // lvLabelControl16
            // 
            this.lvLabelControl16.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl16.Appearance.Options.UseFont = true;
            this.lvLabelControl16.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel13.SetColumn(this.lvLabelControl16, 4);
            this.lvLabelControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl16.Location = new System.Drawing.Point(437, 101);
            this.lvLabelControl16.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl16.Name = "lvLabelControl16";
            this.tablePanel13.SetRow(this.lvLabelControl16, 3);
            this.lvLabelControl16.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl16.TabIndex = 32;
            this.lvLabelControl16.Text = "线条宽度";
            // 
            // lvLabelControl1
            // 
            this.lvLabelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl1.Appearance.Options.UseFont = true;
            this.lvLabelControl1.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel13.SetColumn(this.lvLabelControl1, 0);
            this.lvLabelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl1.Location = new System.Drawing.Point(4, 34);
            this.lvLabelControl1.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl1.Name = "lvLabelControl1";
            this.tablePanel13.SetRow(this.lvLabelControl1, 1);
            this.lvLabelControl1.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl1.TabIndex = 31;
            this.lvLabelControl1.Text = "点显示";
            // 
            // pctTrace
            // 
            this.pctTrace.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.pctTrace.Appearance.Options.UseBackColor = true;
            this.pctTrace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel13.SetColumn(this.pctTrace, 5);
            this.pctTrace.Dock = System.Windows.Forms.DockStyle.Left;
            this.pctTrace.Location = new System.Drawing.Point(616, 168);
            this.pctTrace.Margin = new System.Windows.Forms.Padding(4);
            this.pctTrace.Name = "pctTrace";
            this.tablePanel13.SetRow(this.pctTrace, 5);
            this.pctTrace.Size = new System.Drawing.Size(39, 29);
            this.pctTrace.TabIndex = 15;
            this.pctTrace.Visible = false;
            this.pctTrace.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pctTrace_MouseClick);
            // 
            // lvLabelControl4
            // 
            this.lvLabelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl4.Appearance.Options.UseFont = true;
            this.lvLabelControl4.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel13.SetColumn(this.lvLabelControl4, 2);
            this.lvLabelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl4.Location = new System.Drawing.Point(220, 34);
            this.lvLabelControl4.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl4.Name = "lvLabelControl4";
            this.tablePanel13.SetRow(this.lvLabelControl4, 1);
            this.lvLabelControl4.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl4.TabIndex = 28;
            this.lvLabelControl4.Text = "点选中";
            // 
            // lvLabelControl15
            // 
            this.lvLabelControl15.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl15.Appearance.Options.UseFont = true;
            this.lvLabelControl15.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel13.SetColumn(this.lvLabelControl15, 4);
            this.lvLabelControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl15.Location = new System.Drawing.Point(437, 168);
            this.lvLabelControl15.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl15.Name = "lvLabelControl15";
            this.tablePanel13.SetRow(this.lvLabelControl15, 5);
            this.lvLabelControl15.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl15.TabIndex = 17;
            this.lvLabelControl15.Text = "上传描迹图";
            this.lvLabelControl15.Visible = false;
            // 
            // lvLabelControl7
            // 
            this.lvLabelControl7.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl7.Appearance.Options.UseFont = true;
            this.lvLabelControl7.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel13.SetColumn(this.lvLabelControl7, 4);
            this.lvLabelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl7.Location = new System.Drawing.Point(437, 34);
            this.lvLabelControl7.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl7.Name = "lvLabelControl7";
            this.tablePanel13.SetRow(this.lvLabelControl7, 1);
            this.lvLabelControl7.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl7.TabIndex = 25;
            this.lvLabelControl7.Text = "点大小";
            // 
            // lvLabelControl9
            // 
            this.lvLabelControl9.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl9.Appearance.Options.UseFont = true;
            this.tablePanel13.SetColumn(this.lvLabelControl9, 6);
            this.lvLabelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl9.Location = new System.Drawing.Point(676, 34);
            this.lvLabelControl9.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl9.Name = "lvLabelControl9";
            this.tablePanel13.SetRow(this.lvLabelControl9, 1);
            this.lvLabelControl9.Size = new System.Drawing.Size(127, 29);
            this.lvLabelControl9.TabIndex = 22;
            this.lvLabelControl9.Text = "px";
            // 
            // lvLabelControl14
            // 
            this.lvLabelControl14.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl14.Appearance.Options.UseFont = true;
            this.lvLabelControl14.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel13.SetColumn(this.lvLabelControl14, 2);
            this.lvLabelControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl14.Location = new System.Drawing.Point(220, 168);
            this.lvLabelControl14.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl14.Name = "lvLabelControl14";
            this.tablePanel13.SetRow(this.lvLabelControl14, 5);
            this.lvLabelControl14.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl14.TabIndex = 16;
            this.lvLabelControl14.Text = "旋转工具";
            this.lvLabelControl14.Visible = false;
            // 
            // lvLabelControl13
            // 
            this.lvLabelControl13.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl13.Appearance.Options.UseFont = true;
            this.lvLabelControl13.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel13.SetColumn(this.lvLabelControl13, 2);
            this.lvLabelControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl13.Location = new System.Drawing.Point(220, 101);
            this.lvLabelControl13.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl13.Name = "lvLabelControl13";
            this.tablePanel13.SetRow(this.lvLabelControl13, 3);
            this.lvLabelControl13.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl13.TabIndex = 15;
            this.lvLabelControl13.Text = "牙齿";
            // 
            // tablePanel11
            // 
            this.tablePanel13.SetColumn(this.tablePanel11, 5);
            this.tablePanel11.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel11.Controls.Add(this.cbxTagPoint);
            this.tablePanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel11.Location = new System.Drawing.Point(612, 30);
            this.tablePanel11.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel11.Name = "tablePanel11";
            this.tablePanel13.SetRow(this.tablePanel11, 1);
            this.tablePanel11.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel11.Size = new System.Drawing.Size(60, 37);
            this.tablePanel11.TabIndex = 20;
            // 
            // cbxTagPoint
            // 
            this.tablePanel11.SetColumn(this.cbxTagPoint, 0);
            this.cbxTagPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxTagPoint.Location = new System.Drawing.Point(4, 4);
            this.cbxTagPoint.Margin = new System.Windows.Forms.Padding(4);
            this.cbxTagPoint.Name = "cbxTagPoint";
            this.cbxTagPoint.Properties.AllowFocused = false;
            this.cbxTagPoint.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.cbxTagPoint.Properties.Appearance.Options.UseFont = true;
            this.cbxTagPoint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxTagPoint.Properties.Items.AddRange(new object[] {
            "1",
            "3",
            "5",
            "7",
            "9",
            "11",
            "13",
            "15"});
            this.cbxTagPoint.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tablePanel11.SetRow(this.cbxTagPoint, 1);
            this.cbxTagPoint.Size = new System.Drawing.Size(52, 30);
            this.cbxTagPoint.TabIndex = 4;
            this.cbxTagPoint.Leave += new System.EventHandler(this.cbxTagPoint_Leave);
            // 
            // lvLabelControl12
            // 
            this.lvLabelControl12.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl12.Appearance.Options.UseFont = true;
            this.lvLabelControl12.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel13.SetColumn(this.lvLabelControl12, 0);
            this.lvLabelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl12.Location = new System.Drawing.Point(4, 168);
            this.lvLabelControl12.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl12.Name = "lvLabelControl12";
            this.tablePanel13.SetRow(this.lvLabelControl12, 5);
            this.lvLabelControl12.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl12.TabIndex = 14;
            this.lvLabelControl12.Text = "软组织轮廓";
            this.lvLabelControl12.Visible = false;
            // 
            // lvLabelControl11
            // 
            this.lvLabelControl11.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl11.Appearance.Options.UseFont = true;
            this.lvLabelControl11.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel13.SetColumn(this.lvLabelControl11, 0);
            this.lvLabelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl11.Location = new System.Drawing.Point(4, 101);
            this.lvLabelControl11.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl11.Name = "lvLabelControl11";
            this.tablePanel13.SetRow(this.lvLabelControl11, 3);
            this.lvLabelControl11.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl11.TabIndex = 13;
            this.lvLabelControl11.Text = "轮廓线";
            // 
            // pctPointSelect
            // 
            this.pctPointSelect.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.pctPointSelect.Appearance.Options.UseBackColor = true;
            this.pctPointSelect.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel13.SetColumn(this.pctPointSelect, 3);
            this.pctPointSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pctPointSelect.Location = new System.Drawing.Point(400, 34);
            this.pctPointSelect.Margin = new System.Windows.Forms.Padding(4);
            this.pctPointSelect.Name = "pctPointSelect";
            this.tablePanel13.SetRow(this.pctPointSelect, 1);
            this.pctPointSelect.Size = new System.Drawing.Size(29, 29);
            this.pctPointSelect.TabIndex = 5;
            this.pctPointSelect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pctPointSelect_MouseClick);
            // 
            // pctPoint
            // 
            this.pctPoint.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.pctPoint.Appearance.Options.UseBackColor = true;
            this.pctPoint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel13.SetColumn(this.pctPoint, 1);
            this.pctPoint.Location = new System.Drawing.Point(183, 34);
            this.pctPoint.Margin = new System.Windows.Forms.Padding(4);
            this.pctPoint.Name = "pctPoint";
            this.tablePanel13.SetRow(this.pctPoint, 1);
            this.pctPoint.Size = new System.Drawing.Size(29, 29);
            this.pctPoint.TabIndex = 6;
            this.pctPoint.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pctPoint_MouseClick);
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupControl2, 0);
            this.tablePanel1.SetColumnSpan(this.groupControl2, 2);
            this.groupControl2.Controls.Add(this.tablePanel2);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(4, 4);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(4);
            this.groupControl2.Name = "groupControl2";
            this.tablePanel1.SetRow(this.groupControl2, 0);
            this.groupControl2.Size = new System.Drawing.Size(811, 192);
            this.groupControl2.TabIndex = 5;
            this.groupControl2.Text = "通用设置";
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 37F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 37F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F)});
            this.tablePanel2.Controls.Add(this.lvLabelControl2);
            this.tablePanel2.Controls.Add(this.lvLabelControl3);
            this.tablePanel2.Controls.Add(this.lvLabelControl5);
            this.tablePanel2.Controls.Add(this.lvLabelControl6);
            this.tablePanel2.Controls.Add(this.lvLabelControl8);
            this.tablePanel2.Controls.Add(this.lvLabelControl10);
            this.tablePanel2.Controls.Add(this.tablePanel12);
            this.tablePanel2.Controls.Add(this.pctLine);
            this.tablePanel2.Controls.Add(this.pctLineSelect);
            this.tablePanel2.Controls.Add(this.pctTextSelect);
            this.tablePanel2.Controls.Add(this.pctText);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(2, 28);
            this.tablePanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 37F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 37F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F)});
            this.tablePanel2.Size = new System.Drawing.Size(807, 162);
            this.tablePanel2.TabIndex = 0;
            // 
            // lvLabelControl2
            // 
            this.lvLabelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl2.Appearance.Options.UseFont = true;
            this.lvLabelControl2.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.lvLabelControl2, 0);
            this.lvLabelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl2.Location = new System.Drawing.Point(4, 29);
            this.lvLabelControl2.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl2.Name = "lvLabelControl2";
            this.tablePanel2.SetRow(this.lvLabelControl2, 1);
            this.lvLabelControl2.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl2.TabIndex = 30;
            this.lvLabelControl2.Text = "线显示";
            // 
            // lvLabelControl3
            // 
            this.lvLabelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl3.Appearance.Options.UseFont = true;
            this.lvLabelControl3.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.lvLabelControl3, 0);
            this.lvLabelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl3.Location = new System.Drawing.Point(4, 79);
            this.lvLabelControl3.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl3.Name = "lvLabelControl3";
            this.tablePanel2.SetRow(this.lvLabelControl3, 3);
            this.lvLabelControl3.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl3.TabIndex = 29;
            this.lvLabelControl3.Text = "文本显示";
            // 
            // lvLabelControl5
            // 
            this.lvLabelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl5.Appearance.Options.UseFont = true;
            this.lvLabelControl5.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.lvLabelControl5, 2);
            this.lvLabelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl5.Location = new System.Drawing.Point(220, 29);
            this.lvLabelControl5.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl5.Name = "lvLabelControl5";
            this.tablePanel2.SetRow(this.lvLabelControl5, 1);
            this.lvLabelControl5.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl5.TabIndex = 27;
            this.lvLabelControl5.Text = "线选中";
            // 
            // lvLabelControl6
            // 
            this.lvLabelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl6.Appearance.Options.UseFont = true;
            this.lvLabelControl6.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.lvLabelControl6, 2);
            this.lvLabelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl6.Location = new System.Drawing.Point(220, 79);
            this.lvLabelControl6.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl6.Name = "lvLabelControl6";
            this.tablePanel2.SetRow(this.lvLabelControl6, 3);
            this.lvLabelControl6.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl6.TabIndex = 26;
            this.lvLabelControl6.Text = "文本选中";
            // 
            // lvLabelControl8
            // 
            this.lvLabelControl8.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl8.Appearance.Options.UseFont = true;
            this.lvLabelControl8.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablePanel2.SetColumn(this.lvLabelControl8, 4);
            this.lvLabelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl8.Location = new System.Drawing.Point(437, 79);
            this.lvLabelControl8.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl8.Name = "lvLabelControl8";
            this.tablePanel2.SetRow(this.lvLabelControl8, 3);
            this.lvLabelControl8.Size = new System.Drawing.Size(171, 29);
            this.lvLabelControl8.TabIndex = 24;
            this.lvLabelControl8.Text = "文本大小";
            // 
            // lvLabelControl10
            // 
            this.lvLabelControl10.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lvLabelControl10.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.lvLabelControl10, 6);
            this.lvLabelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl10.Location = new System.Drawing.Point(676, 79);
            this.lvLabelControl10.Margin = new System.Windows.Forms.Padding(4);
            this.lvLabelControl10.Name = "lvLabelControl10";
            this.tablePanel2.SetRow(this.lvLabelControl10, 3);
            this.lvLabelControl10.Size = new System.Drawing.Size(127, 29);
            this.lvLabelControl10.TabIndex = 23;
            this.lvLabelControl10.Text = "px";
            // 
            // tablePanel12
            // 
            this.tablePanel2.SetColumn(this.tablePanel12, 5);
            this.tablePanel12.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel12.Controls.Add(this.cbxTagFontSize);
            this.tablePanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Location = new System.Drawing.Point(612, 75);
            this.tablePanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel12.Name = "tablePanel12";
            this.tablePanel2.SetRow(this.tablePanel12, 3);
            this.tablePanel12.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel12.Size = new System.Drawing.Size(60, 37);
            this.tablePanel12.TabIndex = 21;
            // 
            // cbxTagFontSize
            // 
            this.tablePanel12.SetColumn(this.cbxTagFontSize, 0);
            this.cbxTagFontSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxTagFontSize.Location = new System.Drawing.Point(4, 4);
            this.cbxTagFontSize.Margin = new System.Windows.Forms.Padding(4);
            this.cbxTagFontSize.Name = "cbxTagFontSize";
            this.cbxTagFontSize.Properties.AllowFocused = false;
            this.cbxTagFontSize.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.cbxTagFontSize.Properties.Appearance.Options.UseFont = true;
            this.cbxTagFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbxTagFontSize.Properties.Items.AddRange(new object[] {
            "6",
            "8",
            "9",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.tablePanel12.SetRow(this.cbxTagFontSize, 1);
            this.cbxTagFontSize.Size = new System.Drawing.Size(52, 30);
            this.cbxTagFontSize.TabIndex = 9;
            this.cbxTagFontSize.Leave += new System.EventHandler(this.cbxTagFontSize_Leave);
            // 
            // pctLine
            // 
            this.pctLine.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.pctLine.Appearance.Options.UseBackColor = true;
            this.pctLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.pctLine, 1);
            this.pctLine.Location = new System.Drawing.Point(183, 29);
            this.pctLine.Margin = new System.Windows.Forms.Padding(4);
            this.pctLine.Name = "pctLine";
            this.tablePanel2.SetRow(this.pctLine, 1);
            this.pctLine.Size = new System.Drawing.Size(29, 29);
            this.pctLine.TabIndex = 7;
            this.pctLine.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pctLine_MouseClick);
            // 
            // pctLineSelect
            // 
            this.pctLineSelect.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.pctLineSelect.Appearance.Options.UseBackColor = true;
            this.pctLineSelect.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.pctLineSelect, 3);
            this.pctLineSelect.Location = new System.Drawing.Point(400, 29);
            this.pctLineSelect.Margin = new System.Windows.Forms.Padding(4);
            this.pctLineSelect.Name = "pctLineSelect";
            this.tablePanel2.SetRow(this.pctLineSelect, 1);
            this.pctLineSelect.Size = new System.Drawing.Size(29, 29);
            this.pctLineSelect.TabIndex = 8;
            this.pctLineSelect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pctLineSelect_MouseClick);
            // 
            // pctTextSelect
            // 
            this.pctTextSelect.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.pctTextSelect.Appearance.Options.UseBackColor = true;
            this.pctTextSelect.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.pctTextSelect, 3);
            this.pctTextSelect.Location = new System.Drawing.Point(400, 79);
            this.pctTextSelect.Margin = new System.Windows.Forms.Padding(4);
            this.pctTextSelect.Name = "pctTextSelect";
            this.tablePanel2.SetRow(this.pctTextSelect, 3);
            this.pctTextSelect.Size = new System.Drawing.Size(29, 29);
            this.pctTextSelect.TabIndex = 11;
            this.pctTextSelect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pctTextSelect_MouseClick);
            // 
            // pctText
            // 
            this.pctText.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.pctText.Appearance.Options.UseBackColor = true;
            this.pctText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.pctText, 1);
            this.pctText.Location = new System.Drawing.Point(183, 79);
            this.pctText.Margin = new System.Windows.Forms.Padding(4);
            this.pctText.Name = "pctText";
            this.tablePanel2.SetRow(this.pctText, 3);
            this.pctText.Size = new System.Drawing.Size(29, 29);
            this.pctText.TabIndex = 10;
            this.pctText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pctText_MouseClick);
            // 
            // MeasureMarkControl
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tablePanel1);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "MeasureMarkControl";
            this.Size = new System.Drawing.Size(819, 500);
            ((System.ComponentModel.ISupportInitialize)(this.pctTooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSoftLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSpinTool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctZoneGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel13)).EndInit();
            this.tablePanel13.ResumeLayout(false);
            this.tablePanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxTagLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTrace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel11)).EndInit();
            this.tablePanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxTagPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPointSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel12)).EndInit();
            this.tablePanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxTagFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLineSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTextSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctText)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ColorDialog colorPick;
        private DevExpress.XtraEditors.PanelControl pctSpinTool;
        private DevExpress.XtraEditors.PanelControl pctZoneGraph;
        private DevExpress.XtraEditors.PanelControl pctSoftLine;
        private DevExpress.XtraEditors.PanelControl pctTooth;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.Utils.Layout.TablePanel tablePanel13;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl14;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl13;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl12;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl11;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl1;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl2;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl3;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl4;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl5;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl6;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl7;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl8;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl10;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl9;
        private DevExpress.Utils.Layout.TablePanel tablePanel12;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTagFontSize;
        private DevExpress.Utils.Layout.TablePanel tablePanel11;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTagPoint;
        private DevExpress.XtraEditors.PanelControl pctPoint;
        private DevExpress.XtraEditors.PanelControl pctPointSelect;
        private DevExpress.XtraEditors.PanelControl pctLine;
        private DevExpress.XtraEditors.PanelControl pctLineSelect;
        private DevExpress.XtraEditors.PanelControl pctTextSelect;
        private DevExpress.XtraEditors.PanelControl pctText;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl15;
        private DevExpress.XtraEditors.PanelControl pctTrace;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl16;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTagLineWidth;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl17;
    }
}

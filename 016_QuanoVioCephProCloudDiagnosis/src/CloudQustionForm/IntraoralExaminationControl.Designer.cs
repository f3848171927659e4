namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    partial class IntraoralExaminationControl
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
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mmeCheckInfo = new DevExpress.XtraEditors.MemoEdit();
            this.mmeIntraoralExamination6 = new DevExpress.XtraEditors.MemoEdit();
            this.mmeIntraoralExamination5 = new DevExpress.XtraEditors.MemoEdit();
            this.mmeIntraoralExamination4 = new DevExpress.XtraEditors.MemoEdit();
            this.mmeIntraoralExamination3 = new DevExpress.XtraEditors.MemoEdit();
            this.mmeIntraoralExamination2 = new DevExpress.XtraEditors.MemoEdit();
            this.mmeIntraoralExamination1 = new DevExpress.XtraEditors.MemoEdit();
            this.peIntraoralExamination6 = new DevExpress.XtraEditors.PictureEdit();
            this.peIntraoralExamination5 = new DevExpress.XtraEditors.PictureEdit();
            this.peIntraoralExamination4 = new DevExpress.XtraEditors.PictureEdit();
            this.peIntraoralExamination3 = new DevExpress.XtraEditors.PictureEdit();
            this.peIntraoralExamination2 = new DevExpress.XtraEditors.PictureEdit();
            this.peIntraoralExamination1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mmeCheckInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.tablePanel3);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(727, 708);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "口内检查";
            // 
            // tablePanel3
            // 
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tablePanel3.Controls.Add(this.labelControl6);
            this.tablePanel3.Controls.Add(this.labelControl5);
            this.tablePanel3.Controls.Add(this.labelControl4);
            this.tablePanel3.Controls.Add(this.labelControl3);
            this.tablePanel3.Controls.Add(this.labelControl2);
            this.tablePanel3.Controls.Add(this.labelControl1);
            this.tablePanel3.Controls.Add(this.mmeCheckInfo);
            this.tablePanel3.Controls.Add(this.mmeIntraoralExamination6);
            this.tablePanel3.Controls.Add(this.mmeIntraoralExamination5);
            this.tablePanel3.Controls.Add(this.mmeIntraoralExamination4);
            this.tablePanel3.Controls.Add(this.mmeIntraoralExamination3);
            this.tablePanel3.Controls.Add(this.mmeIntraoralExamination2);
            this.tablePanel3.Controls.Add(this.mmeIntraoralExamination1);
            this.tablePanel3.Controls.Add(this.peIntraoralExamination6);
            this.tablePanel3.Controls.Add(this.peIntraoralExamination5);
            this.tablePanel3.Controls.Add(this.peIntraoralExamination4);
            this.tablePanel3.Controls.Add(this.peIntraoralExamination3);
            this.tablePanel3.Controls.Add(this.peIntraoralExamination2);
            this.tablePanel3.Controls.Add(this.peIntraoralExamination1);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(2, 28);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F)});
            this.tablePanel3.Size = new System.Drawing.Size(723, 678);
            this.tablePanel3.TabIndex = 2;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel3.SetColumn(this.labelControl6, 3);
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl6.Location = new System.Drawing.Point(365, 140);
            this.labelControl6.Name = "labelControl6";
            this.tablePanel3.SetRow(this.labelControl6, 2);
            this.labelControl6.Size = new System.Drawing.Size(111, 26);
            this.labelControl6.TabIndex = 24;
            this.labelControl6.Text = "前牙覆𬌗覆盖像";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel3.SetColumn(this.labelControl5, 1);
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(13, 140);
            this.labelControl5.Name = "labelControl5";
            this.tablePanel3.SetRow(this.labelControl5, 2);
            this.labelControl5.Size = new System.Drawing.Size(111, 26);
            this.labelControl5.TabIndex = 23;
            this.labelControl5.Text = "正面咬合像";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel3.SetColumn(this.labelControl4, 3);
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(365, 299);
            this.labelControl4.Name = "labelControl4";
            this.tablePanel3.SetRow(this.labelControl4, 4);
            this.labelControl4.Size = new System.Drawing.Size(111, 26);
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "右侧咬合像";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel3.SetColumn(this.labelControl3, 1);
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(13, 299);
            this.labelControl3.Name = "labelControl3";
            this.tablePanel3.SetRow(this.labelControl3, 4);
            this.labelControl3.Size = new System.Drawing.Size(111, 26);
            this.labelControl3.TabIndex = 21;
            this.labelControl3.Text = "左侧咬合像";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel3.SetColumn(this.labelControl2, 3);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(365, 458);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel3.SetRow(this.labelControl2, 6);
            this.labelControl2.Size = new System.Drawing.Size(111, 26);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "下颌𬌗面像";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel3.SetColumn(this.labelControl1, 1);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(13, 458);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel3.SetRow(this.labelControl1, 6);
            this.labelControl1.Size = new System.Drawing.Size(111, 26);
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "上颌𬌗面像";
            // 
            // mmeCheckInfo
            // 
            this.tablePanel3.SetColumn(this.mmeCheckInfo, 1);
            this.tablePanel3.SetColumnSpan(this.mmeCheckInfo, 4);
            this.mmeCheckInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeCheckInfo.Location = new System.Drawing.Point(13, 490);
            this.mmeCheckInfo.Name = "mmeCheckInfo";
            this.mmeCheckInfo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeCheckInfo.Properties.Appearance.Options.UseFont = true;
            this.mmeCheckInfo.Properties.MaxLength = 100;
            this.mmeCheckInfo.Properties.NullValuePrompt = "补充口内检查信息";
            this.tablePanel3.SetRow(this.mmeCheckInfo, 7);
            this.mmeCheckInfo.Size = new System.Drawing.Size(697, 185);
            this.mmeCheckInfo.TabIndex = 18;
            // 
            // mmeIntraoralExamination6
            // 
            this.tablePanel3.SetColumn(this.mmeIntraoralExamination6, 4);
            this.mmeIntraoralExamination6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeIntraoralExamination6.EditValue = "";
            this.mmeIntraoralExamination6.Location = new System.Drawing.Point(482, 13);
            this.mmeIntraoralExamination6.Name = "mmeIntraoralExamination6";
            this.mmeIntraoralExamination6.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeIntraoralExamination6.Properties.Appearance.Options.UseFont = true;
            this.mmeIntraoralExamination6.Properties.MaxLength = 100;
            this.mmeIntraoralExamination6.Properties.NullValuePrompt = "输入前牙覆𬌗覆盖像检查信息";
            this.tablePanel3.SetRow(this.mmeIntraoralExamination6, 1);
            this.mmeIntraoralExamination6.Size = new System.Drawing.Size(228, 121);
            this.mmeIntraoralExamination6.TabIndex = 17;
            // 
            // mmeIntraoralExamination5
            // 
            this.tablePanel3.SetColumn(this.mmeIntraoralExamination5, 2);
            this.mmeIntraoralExamination5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeIntraoralExamination5.EditValue = "";
            this.mmeIntraoralExamination5.Location = new System.Drawing.Point(130, 13);
            this.mmeIntraoralExamination5.Name = "mmeIntraoralExamination5";
            this.mmeIntraoralExamination5.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeIntraoralExamination5.Properties.Appearance.Options.UseFont = true;
            this.mmeIntraoralExamination5.Properties.MaxLength = 100;
            this.mmeIntraoralExamination5.Properties.NullValuePrompt = "输入正面咬合像检查信息";
            this.tablePanel3.SetRow(this.mmeIntraoralExamination5, 1);
            this.mmeIntraoralExamination5.Size = new System.Drawing.Size(228, 121);
            this.mmeIntraoralExamination5.TabIndex = 16;
            // 
            // mmeIntraoralExamination4
            // 
            this.tablePanel3.SetColumn(this.mmeIntraoralExamination4, 4);
            this.mmeIntraoralExamination4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeIntraoralExamination4.EditValue = "";
            this.mmeIntraoralExamination4.Location = new System.Drawing.Point(482, 172);
            this.mmeIntraoralExamination4.Name = "mmeIntraoralExamination4";
            this.mmeIntraoralExamination4.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeIntraoralExamination4.Properties.Appearance.Options.UseFont = true;
            this.mmeIntraoralExamination4.Properties.MaxLength = 100;
            this.mmeIntraoralExamination4.Properties.NullValuePrompt = "输入右侧咬合像检查信息";
            this.tablePanel3.SetRow(this.mmeIntraoralExamination4, 3);
            this.mmeIntraoralExamination4.Size = new System.Drawing.Size(228, 121);
            this.mmeIntraoralExamination4.TabIndex = 15;
            // 
            // mmeIntraoralExamination3
            // 
            this.tablePanel3.SetColumn(this.mmeIntraoralExamination3, 2);
            this.mmeIntraoralExamination3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeIntraoralExamination3.EditValue = "";
            this.mmeIntraoralExamination3.Location = new System.Drawing.Point(130, 172);
            this.mmeIntraoralExamination3.Name = "mmeIntraoralExamination3";
            this.mmeIntraoralExamination3.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeIntraoralExamination3.Properties.Appearance.Options.UseFont = true;
            this.mmeIntraoralExamination3.Properties.MaxLength = 100;
            this.mmeIntraoralExamination3.Properties.NullValuePrompt = "输入左侧咬合像检查信息";
            this.tablePanel3.SetRow(this.mmeIntraoralExamination3, 3);
            this.mmeIntraoralExamination3.Size = new System.Drawing.Size(228, 121);
            this.mmeIntraoralExamination3.TabIndex = 14;
            // 
            // mmeIntraoralExamination2
            // 
            this.tablePanel3.SetColumn(this.mmeIntraoralExamination2, 4);
            this.mmeIntraoralExamination2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeIntraoralExamination2.EditValue = "";
            this.mmeIntraoralExamination2.Location = new System.Drawing.Point(482, 331);
            this.mmeIntraoralExamination2.Name = "mmeIntraoralExamination2";
            this.mmeIntraoralExamination2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeIntraoralExamination2.Properties.Appearance.Options.UseFont = true;
            this.mmeIntraoralExamination2.Properties.MaxLength = 100;
            this.mmeIntraoralExamination2.Properties.NullValuePrompt = "输入下颌𬌗面像检查信息";
            this.tablePanel3.SetRow(this.mmeIntraoralExamination2, 5);
            this.mmeIntraoralExamination2.Size = new System.Drawing.Size(228, 121);
            this.mmeIntraoralExamination2.TabIndex = 13;
            // 
            // mmeIntraoralExamination1
            // 
            this.tablePanel3.SetColumn(this.mmeIntraoralExamination1, 2);
            this.mmeIntraoralExamination1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeIntraoralExamination1.EditValue = "";
            this.mmeIntraoralExamination1.Location = new System.Drawing.Point(130, 331);
            this.mmeIntraoralExamination1.Name = "mmeIntraoralExamination1";
            this.mmeIntraoralExamination1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeIntraoralExamination1.Properties.Appearance.Options.UseFont = true;
            this.mmeIntraoralExamination1.Properties.MaxLength = 100;
            this.mmeIntraoralExamination1.Properties.NullValuePrompt = "输入上颌𬌗面像检查信息";
            this.tablePanel3.SetRow(this.mmeIntraoralExamination1, 5);
            this.mmeIntraoralExamination1.Size = new System.Drawing.Size(228, 121);
            this.mmeIntraoralExamination1.TabIndex = 12;
            // 
            // peIntraoralExamination6
            // 
            this.tablePanel3.SetColumn(this.peIntraoralExamination6, 3);
            this.peIntraoralExamination6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peIntraoralExamination6.Location = new System.Drawing.Point(365, 13);
            this.peIntraoralExamination6.Name = "peIntraoralExamination6";
            this.peIntraoralExamination6.Properties.AllowFocused = false;
            this.peIntraoralExamination6.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peIntraoralExamination6.Properties.Appearance.Options.UseBackColor = true;
            this.peIntraoralExamination6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peIntraoralExamination6.Properties.NullText = " ";
            this.peIntraoralExamination6.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peIntraoralExamination6.Properties.ShowMenu = false;
            this.peIntraoralExamination6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peIntraoralExamination6, 1);
            this.peIntraoralExamination6.Size = new System.Drawing.Size(111, 121);
            this.peIntraoralExamination6.TabIndex = 11;
            // 
            // peIntraoralExamination5
            // 
            this.tablePanel3.SetColumn(this.peIntraoralExamination5, 1);
            this.peIntraoralExamination5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peIntraoralExamination5.Location = new System.Drawing.Point(13, 13);
            this.peIntraoralExamination5.Name = "peIntraoralExamination5";
            this.peIntraoralExamination5.Properties.AllowFocused = false;
            this.peIntraoralExamination5.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peIntraoralExamination5.Properties.Appearance.Options.UseBackColor = true;
            this.peIntraoralExamination5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peIntraoralExamination5.Properties.NullText = " ";
            this.peIntraoralExamination5.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peIntraoralExamination5.Properties.ShowMenu = false;
            this.peIntraoralExamination5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peIntraoralExamination5, 1);
            this.peIntraoralExamination5.Size = new System.Drawing.Size(111, 121);
            this.peIntraoralExamination5.TabIndex = 4;
            // 
            // peIntraoralExamination4
            // 
            this.tablePanel3.SetColumn(this.peIntraoralExamination4, 3);
            this.peIntraoralExamination4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peIntraoralExamination4.Location = new System.Drawing.Point(365, 172);
            this.peIntraoralExamination4.Name = "peIntraoralExamination4";
            this.peIntraoralExamination4.Properties.AllowFocused = false;
            this.peIntraoralExamination4.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peIntraoralExamination4.Properties.Appearance.Options.UseBackColor = true;
            this.peIntraoralExamination4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peIntraoralExamination4.Properties.NullText = " ";
            this.peIntraoralExamination4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peIntraoralExamination4.Properties.ShowMenu = false;
            this.peIntraoralExamination4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peIntraoralExamination4, 3);
            this.peIntraoralExamination4.Size = new System.Drawing.Size(111, 121);
            this.peIntraoralExamination4.TabIndex = 3;
            // 
            // peIntraoralExamination3
            // 
            this.tablePanel3.SetColumn(this.peIntraoralExamination3, 1);
            this.peIntraoralExamination3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peIntraoralExamination3.Location = new System.Drawing.Point(13, 172);
            this.peIntraoralExamination3.Name = "peIntraoralExamination3";
            this.peIntraoralExamination3.Properties.AllowFocused = false;
            this.peIntraoralExamination3.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peIntraoralExamination3.Properties.Appearance.Options.UseBackColor = true;
            this.peIntraoralExamination3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peIntraoralExamination3.Properties.NullText = " ";
            this.peIntraoralExamination3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peIntraoralExamination3.Properties.ShowMenu = false;
            this.peIntraoralExamination3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peIntraoralExamination3, 3);
            this.peIntraoralExamination3.Size = new System.Drawing.Size(111, 121);
            this.peIntraoralExamination3.TabIndex = 2;
            // 
            // peIntraoralExamination2
            // 
            this.tablePanel3.SetColumn(this.peIntraoralExamination2, 3);
            this.peIntraoralExamination2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peIntraoralExamination2.Location = new System.Drawing.Point(365, 331);
            this.peIntraoralExamination2.Name = "peIntraoralExamination2";
            this.peIntraoralExamination2.Properties.AllowFocused = false;
            this.peIntraoralExamination2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peIntraoralExamination2.Properties.Appearance.Options.UseBackColor = true;
            this.peIntraoralExamination2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peIntraoralExamination2.Properties.NullText = " ";
            this.peIntraoralExamination2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peIntraoralExamination2.Properties.ShowMenu = false;
            this.peIntraoralExamination2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peIntraoralExamination2, 5);
            this.peIntraoralExamination2.Size = new System.Drawing.Size(111, 121);
            this.peIntraoralExamination2.TabIndex = 1;
            // 
            // peIntraoralExamination1
            // 
            this.tablePanel3.SetColumn(this.peIntraoralExamination1, 1);
            this.peIntraoralExamination1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peIntraoralExamination1.Location = new System.Drawing.Point(13, 331);
            this.peIntraoralExamination1.Name = "peIntraoralExamination1";
            this.peIntraoralExamination1.Properties.AllowFocused = false;
            this.peIntraoralExamination1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peIntraoralExamination1.Properties.Appearance.Options.UseBackColor = true;
            this.peIntraoralExamination1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peIntraoralExamination1.Properties.NullText = " ";
            this.peIntraoralExamination1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peIntraoralExamination1.Properties.ShowMenu = false;
            this.peIntraoralExamination1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peIntraoralExamination1, 5);
            this.peIntraoralExamination1.Size = new System.Drawing.Size(111, 121);
            this.peIntraoralExamination1.TabIndex = 0;
            // 
            // IntraoralExaminationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Name = "IntraoralExaminationControl";
            this.Size = new System.Drawing.Size(727, 708);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            this.tablePanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mmeCheckInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeIntraoralExamination1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peIntraoralExamination1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.PictureEdit peIntraoralExamination6;
        private DevExpress.XtraEditors.PictureEdit peIntraoralExamination5;
        private DevExpress.XtraEditors.PictureEdit peIntraoralExamination4;
        private DevExpress.XtraEditors.PictureEdit peIntraoralExamination3;
        private DevExpress.XtraEditors.PictureEdit peIntraoralExamination2;
        private DevExpress.XtraEditors.PictureEdit peIntraoralExamination1;
        private DevExpress.XtraEditors.MemoEdit mmeCheckInfo;
        private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination6;
        private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination5;
        private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination4;
        private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination3;
        private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination2;
        private DevExpress.XtraEditors.MemoEdit mmeIntraoralExamination1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}

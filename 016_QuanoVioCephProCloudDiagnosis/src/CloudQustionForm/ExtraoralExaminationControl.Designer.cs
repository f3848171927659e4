namespace QuanoVio.CephPro.CloudDiagnosis.CloudQustionForm
{
    partial class ExtraoralExaminationControl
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
            this.mmeExtraoralExamination6 = new DevExpress.XtraEditors.MemoEdit();
            this.mmeExtraoralExamination5 = new DevExpress.XtraEditors.MemoEdit();
            this.mmeExtraoralExamination4 = new DevExpress.XtraEditors.MemoEdit();
            this.mmeExtraoralExamination3 = new DevExpress.XtraEditors.MemoEdit();
            this.mmeExtraoralExamination2 = new DevExpress.XtraEditors.MemoEdit();
            this.mmeExtraoralExamination1 = new DevExpress.XtraEditors.MemoEdit();
            this.peExtraoralExamination6 = new DevExpress.XtraEditors.PictureEdit();
            this.peExtraoralExamination5 = new DevExpress.XtraEditors.PictureEdit();
            this.peExtraoralExamination4 = new DevExpress.XtraEditors.PictureEdit();
            this.peExtraoralExamination3 = new DevExpress.XtraEditors.PictureEdit();
            this.peExtraoralExamination2 = new DevExpress.XtraEditors.PictureEdit();
            this.peExtraoralExamination1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination1.Properties)).BeginInit();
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
            this.groupControl2.Text = "口外检查";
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
            this.tablePanel3.Controls.Add(this.mmeExtraoralExamination6);
            this.tablePanel3.Controls.Add(this.mmeExtraoralExamination5);
            this.tablePanel3.Controls.Add(this.mmeExtraoralExamination4);
            this.tablePanel3.Controls.Add(this.mmeExtraoralExamination3);
            this.tablePanel3.Controls.Add(this.mmeExtraoralExamination2);
            this.tablePanel3.Controls.Add(this.mmeExtraoralExamination1);
            this.tablePanel3.Controls.Add(this.peExtraoralExamination6);
            this.tablePanel3.Controls.Add(this.peExtraoralExamination5);
            this.tablePanel3.Controls.Add(this.peExtraoralExamination4);
            this.tablePanel3.Controls.Add(this.peExtraoralExamination3);
            this.tablePanel3.Controls.Add(this.peExtraoralExamination2);
            this.tablePanel3.Controls.Add(this.peExtraoralExamination1);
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
            this.labelControl6.Text = "左侧45度像";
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
            this.labelControl5.Text = "右侧45度像";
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
            this.labelControl4.Text = "左侧面像";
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
            this.labelControl3.Text = "右侧面像";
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
            this.labelControl2.Text = "正面微笑像";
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
            this.labelControl1.Text = "正面像";
            // 
            // mmeExtraoralExamination6
            // 
            this.tablePanel3.SetColumn(this.mmeExtraoralExamination6, 4);
            this.mmeExtraoralExamination6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeExtraoralExamination6.EditValue = "";
            this.mmeExtraoralExamination6.Location = new System.Drawing.Point(482, 13);
            this.mmeExtraoralExamination6.Name = "mmeExtraoralExamination6";
            this.mmeExtraoralExamination6.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeExtraoralExamination6.Properties.Appearance.Options.UseFont = true;
            this.mmeExtraoralExamination6.Properties.MaxLength = 100;
            this.mmeExtraoralExamination6.Properties.NullValuePrompt = "输入左侧45度像检查信息";
            this.tablePanel3.SetRow(this.mmeExtraoralExamination6, 1);
            this.mmeExtraoralExamination6.Size = new System.Drawing.Size(228, 121);
            this.mmeExtraoralExamination6.TabIndex = 17;
            // 
            // mmeExtraoralExamination5
            // 
            this.tablePanel3.SetColumn(this.mmeExtraoralExamination5, 2);
            this.mmeExtraoralExamination5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeExtraoralExamination5.EditValue = "";
            this.mmeExtraoralExamination5.Location = new System.Drawing.Point(130, 13);
            this.mmeExtraoralExamination5.Name = "mmeExtraoralExamination5";
            this.mmeExtraoralExamination5.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeExtraoralExamination5.Properties.Appearance.Options.UseFont = true;
            this.mmeExtraoralExamination5.Properties.MaxLength = 100;
            this.mmeExtraoralExamination5.Properties.NullValuePrompt = "输入右侧45度像检查信息";
            this.tablePanel3.SetRow(this.mmeExtraoralExamination5, 1);
            this.mmeExtraoralExamination5.Size = new System.Drawing.Size(228, 121);
            this.mmeExtraoralExamination5.TabIndex = 16;
            // 
            // mmeExtraoralExamination4
            // 
            this.tablePanel3.SetColumn(this.mmeExtraoralExamination4, 4);
            this.mmeExtraoralExamination4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeExtraoralExamination4.EditValue = "";
            this.mmeExtraoralExamination4.Location = new System.Drawing.Point(482, 172);
            this.mmeExtraoralExamination4.Name = "mmeExtraoralExamination4";
            this.mmeExtraoralExamination4.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeExtraoralExamination4.Properties.Appearance.Options.UseFont = true;
            this.mmeExtraoralExamination4.Properties.MaxLength = 100;
            this.mmeExtraoralExamination4.Properties.NullValuePrompt = "输入左侧面像检查信息";
            this.tablePanel3.SetRow(this.mmeExtraoralExamination4, 3);
            this.mmeExtraoralExamination4.Size = new System.Drawing.Size(228, 121);
            this.mmeExtraoralExamination4.TabIndex = 15;
            // 
            // mmeExtraoralExamination3
            // 
            this.tablePanel3.SetColumn(this.mmeExtraoralExamination3, 2);
            this.mmeExtraoralExamination3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeExtraoralExamination3.EditValue = "";
            this.mmeExtraoralExamination3.Location = new System.Drawing.Point(130, 172);
            this.mmeExtraoralExamination3.Name = "mmeExtraoralExamination3";
            this.mmeExtraoralExamination3.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeExtraoralExamination3.Properties.Appearance.Options.UseFont = true;
            this.mmeExtraoralExamination3.Properties.MaxLength = 100;
            this.mmeExtraoralExamination3.Properties.NullValuePrompt = "输入右侧面像检查信息";
            this.tablePanel3.SetRow(this.mmeExtraoralExamination3, 3);
            this.mmeExtraoralExamination3.Size = new System.Drawing.Size(228, 121);
            this.mmeExtraoralExamination3.TabIndex = 14;
            // 
            // mmeExtraoralExamination2
            // 
            this.tablePanel3.SetColumn(this.mmeExtraoralExamination2, 4);
            this.mmeExtraoralExamination2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeExtraoralExamination2.EditValue = "";
            this.mmeExtraoralExamination2.Location = new System.Drawing.Point(482, 331);
            this.mmeExtraoralExamination2.Name = "mmeExtraoralExamination2";
            this.mmeExtraoralExamination2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeExtraoralExamination2.Properties.Appearance.Options.UseFont = true;
            this.mmeExtraoralExamination2.Properties.MaxLength = 100;
            this.mmeExtraoralExamination2.Properties.NullValuePrompt = "输入正面微笑像检查信息";
            this.tablePanel3.SetRow(this.mmeExtraoralExamination2, 5);
            this.mmeExtraoralExamination2.Size = new System.Drawing.Size(228, 121);
            this.mmeExtraoralExamination2.TabIndex = 13;
            // 
            // mmeExtraoralExamination1
            // 
            this.tablePanel3.SetColumn(this.mmeExtraoralExamination1, 2);
            this.mmeExtraoralExamination1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mmeExtraoralExamination1.EditValue = "";
            this.mmeExtraoralExamination1.Location = new System.Drawing.Point(130, 331);
            this.mmeExtraoralExamination1.Name = "mmeExtraoralExamination1";
            this.mmeExtraoralExamination1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.mmeExtraoralExamination1.Properties.Appearance.Options.UseFont = true;
            this.mmeExtraoralExamination1.Properties.MaxLength = 100;
            this.mmeExtraoralExamination1.Properties.NullValuePrompt = "输入正面像检查信息";
            this.tablePanel3.SetRow(this.mmeExtraoralExamination1, 5);
            this.mmeExtraoralExamination1.Size = new System.Drawing.Size(228, 121);
            this.mmeExtraoralExamination1.TabIndex = 12;
            // 
            // peExtraoralExamination6
            // 
            this.tablePanel3.SetColumn(this.peExtraoralExamination6, 3);
            this.peExtraoralExamination6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peExtraoralExamination6.Location = new System.Drawing.Point(365, 13);
            this.peExtraoralExamination6.Name = "peExtraoralExamination6";
            this.peExtraoralExamination6.Properties.AllowFocused = false;
            this.peExtraoralExamination6.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peExtraoralExamination6.Properties.Appearance.Options.UseBackColor = true;
            this.peExtraoralExamination6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peExtraoralExamination6.Properties.NullText = " ";
            this.peExtraoralExamination6.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peExtraoralExamination6.Properties.ShowMenu = false;
            this.peExtraoralExamination6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peExtraoralExamination6, 1);
            this.peExtraoralExamination6.Size = new System.Drawing.Size(111, 121);
            this.peExtraoralExamination6.TabIndex = 11;
            // 
            // peExtraoralExamination5
            // 
            this.tablePanel3.SetColumn(this.peExtraoralExamination5, 1);
            this.peExtraoralExamination5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peExtraoralExamination5.Location = new System.Drawing.Point(13, 13);
            this.peExtraoralExamination5.Name = "peExtraoralExamination5";
            this.peExtraoralExamination5.Properties.AllowFocused = false;
            this.peExtraoralExamination5.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peExtraoralExamination5.Properties.Appearance.Options.UseBackColor = true;
            this.peExtraoralExamination5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peExtraoralExamination5.Properties.NullText = " ";
            this.peExtraoralExamination5.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peExtraoralExamination5.Properties.ShowMenu = false;
            this.peExtraoralExamination5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peExtraoralExamination5, 1);
            this.peExtraoralExamination5.Size = new System.Drawing.Size(111, 121);
            this.peExtraoralExamination5.TabIndex = 4;
            // 
            // peExtraoralExamination4
            // 
            this.tablePanel3.SetColumn(this.peExtraoralExamination4, 3);
            this.peExtraoralExamination4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peExtraoralExamination4.Location = new System.Drawing.Point(365, 172);
            this.peExtraoralExamination4.Name = "peExtraoralExamination4";
            this.peExtraoralExamination4.Properties.AllowFocused = false;
            this.peExtraoralExamination4.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peExtraoralExamination4.Properties.Appearance.Options.UseBackColor = true;
            this.peExtraoralExamination4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peExtraoralExamination4.Properties.NullText = " ";
            this.peExtraoralExamination4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peExtraoralExamination4.Properties.ShowMenu = false;
            this.peExtraoralExamination4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peExtraoralExamination4, 3);
            this.peExtraoralExamination4.Size = new System.Drawing.Size(111, 121);
            this.peExtraoralExamination4.TabIndex = 3;
            // 
            // peExtraoralExamination3
            // 
            this.tablePanel3.SetColumn(this.peExtraoralExamination3, 1);
            this.peExtraoralExamination3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peExtraoralExamination3.Location = new System.Drawing.Point(13, 172);
            this.peExtraoralExamination3.Name = "peExtraoralExamination3";
            this.peExtraoralExamination3.Properties.AllowFocused = false;
            this.peExtraoralExamination3.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peExtraoralExamination3.Properties.Appearance.Options.UseBackColor = true;
            this.peExtraoralExamination3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peExtraoralExamination3.Properties.NullText = " ";
            this.peExtraoralExamination3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peExtraoralExamination3.Properties.ShowMenu = false;
            this.peExtraoralExamination3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peExtraoralExamination3, 3);
            this.peExtraoralExamination3.Size = new System.Drawing.Size(111, 121);
            this.peExtraoralExamination3.TabIndex = 2;
            // 
            // peExtraoralExamination2
            // 
            this.tablePanel3.SetColumn(this.peExtraoralExamination2, 3);
            this.peExtraoralExamination2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peExtraoralExamination2.Location = new System.Drawing.Point(365, 331);
            this.peExtraoralExamination2.Name = "peExtraoralExamination2";
            this.peExtraoralExamination2.Properties.AllowFocused = false;
            this.peExtraoralExamination2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peExtraoralExamination2.Properties.Appearance.Options.UseBackColor = true;
            this.peExtraoralExamination2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peExtraoralExamination2.Properties.NullText = " ";
            this.peExtraoralExamination2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peExtraoralExamination2.Properties.ShowMenu = false;
            this.peExtraoralExamination2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peExtraoralExamination2, 5);
            this.peExtraoralExamination2.Size = new System.Drawing.Size(111, 121);
            this.peExtraoralExamination2.TabIndex = 1;
            // 
            // peExtraoralExamination1
            // 
            this.tablePanel3.SetColumn(this.peExtraoralExamination1, 1);
            this.peExtraoralExamination1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peExtraoralExamination1.Location = new System.Drawing.Point(13, 331);
            this.peExtraoralExamination1.Name = "peExtraoralExamination1";
            this.peExtraoralExamination1.Properties.AllowFocused = false;
            this.peExtraoralExamination1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(67, 67, 69);
            this.peExtraoralExamination1.Properties.Appearance.Options.UseBackColor = true;
            this.peExtraoralExamination1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peExtraoralExamination1.Properties.NullText = " ";
            this.peExtraoralExamination1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peExtraoralExamination1.Properties.ShowMenu = false;
            this.peExtraoralExamination1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel3.SetRow(this.peExtraoralExamination1, 5);
            this.peExtraoralExamination1.Size = new System.Drawing.Size(111, 121);
            this.peExtraoralExamination1.TabIndex = 0;
            // 
            // ExtraoralExaminationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Name = "ExtraoralExaminationControl";
            this.Size = new System.Drawing.Size(727, 708);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            this.tablePanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmeExtraoralExamination1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExtraoralExamination1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.PictureEdit peExtraoralExamination6;
        private DevExpress.XtraEditors.PictureEdit peExtraoralExamination5;
        private DevExpress.XtraEditors.PictureEdit peExtraoralExamination4;
        private DevExpress.XtraEditors.PictureEdit peExtraoralExamination3;
        private DevExpress.XtraEditors.PictureEdit peExtraoralExamination2;
        private DevExpress.XtraEditors.PictureEdit peExtraoralExamination1;
        private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination6;
        private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination5;
        private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination4;
        private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination3;
        private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination2;
        private DevExpress.XtraEditors.MemoEdit mmeExtraoralExamination1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}

namespace QuanoVio.CephPro.UserCenter.HomePage
{
    partial class DoctorInfoControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            this.lvLabelControl1 = new TelteRel.CommonControls.LvLabelControl();
            this.lblSex = new TelteRel.CommonControls.LvLabelControl();
            this.lblName = new TelteRel.CommonControls.LvLabelControl();
            this.lblHospitalName = new TelteRel.CommonControls.LvLabelControl();
            this.lblHospitalAddress = new TelteRel.CommonControls.LvLabelControl();
            this.pctCertificate = new DevExpress.XtraEditors.PictureEdit();
            this.lvLabelControl6 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl5 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl4 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl3 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl2 = new TelteRel.CommonControls.LvLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).BeginInit();
            this.tablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCertificate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel7
            // 
            this.tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 14F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5.2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5.46F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 4.54F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5.2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tablePanel7.Controls.Add(this.lvLabelControl1);
            this.tablePanel7.Controls.Add(this.lblSex);
            this.tablePanel7.Controls.Add(this.lblName);
            this.tablePanel7.Controls.Add(this.lblHospitalName);
            this.tablePanel7.Controls.Add(this.lblHospitalAddress);
            this.tablePanel7.Controls.Add(this.pctCertificate);
            this.tablePanel7.Controls.Add(this.lvLabelControl6);
            this.tablePanel7.Controls.Add(this.lvLabelControl5);
            this.tablePanel7.Controls.Add(this.lvLabelControl4);
            this.tablePanel7.Controls.Add(this.lvLabelControl3);
            this.tablePanel7.Controls.Add(this.lvLabelControl2);
            this.tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Location = new System.Drawing.Point(0, 0);
            this.tablePanel7.Margin = new System.Windows.Forms.Padding(2);
            this.tablePanel7.Name = "tablePanel7";
            this.tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 4.67F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5.9F)});
            this.tablePanel7.Size = new System.Drawing.Size(822, 325);
            this.tablePanel7.TabIndex = 2;
            // 
            // lvLabelControl1
            // 
            this.lvLabelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvLabelControl1.Appearance.Options.UseFont = true;
            this.lvLabelControl1.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel7.SetColumn(this.lvLabelControl1, 1);
            this.tablePanel7.SetColumnSpan(this.lvLabelControl1, 3);
            this.lvLabelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl1.Location = new System.Drawing.Point(12, 236);
            this.lvLabelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.lvLabelControl1.Name = "lvLabelControl1";
            this.tablePanel7.SetRow(this.lvLabelControl1, 7);
            this.lvLabelControl1.Size = new System.Drawing.Size(264, 27);
            this.lvLabelControl1.TabIndex = 12;
            this.lvLabelControl1.Text = "只支持.jpg格式";
            this.lvLabelControl1.Visible = false;
            // 
            // lblSex
            // 
            this.lblSex.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSex.Appearance.Options.UseFont = true;
            this.lblSex.Appearance.Options.UseTextOptions = true;
            this.lblSex.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel7.SetColumn(this.lblSex, 6);
            this.lblSex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSex.Location = new System.Drawing.Point(461, 12);
            this.lblSex.Margin = new System.Windows.Forms.Padding(2);
            this.lblSex.Name = "lblSex";
            this.tablePanel7.SetRow(this.lblSex, 1);
            this.lblSex.Size = new System.Drawing.Size(349, 48);
            this.lblSex.TabIndex = 11;
            // 
            // lblName
            // 
            this.lblName.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblName.Appearance.Options.UseFont = true;
            this.lblName.Appearance.Options.UseTextOptions = true;
            this.lblName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel7.SetColumn(this.lblName, 2);
            this.tablePanel7.SetColumnSpan(this.lblName, 2);
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Location = new System.Drawing.Point(104, 12);
            this.lblName.Margin = new System.Windows.Forms.Padding(2);
            this.lblName.Name = "lblName";
            this.tablePanel7.SetRow(this.lblName, 1);
            this.lblName.Size = new System.Drawing.Size(172, 48);
            this.lblName.TabIndex = 10;
            // 
            // lblHospitalName
            // 
            this.lblHospitalName.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblHospitalName.Appearance.Options.UseFont = true;
            this.lblHospitalName.Appearance.Options.UseTextOptions = true;
            this.lblHospitalName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblHospitalName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tablePanel7.SetColumn(this.lblHospitalName, 2);
            this.tablePanel7.SetColumnSpan(this.lblHospitalName, 3);
            this.lblHospitalName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHospitalName.Location = new System.Drawing.Point(104, 74);
            this.lblHospitalName.Margin = new System.Windows.Forms.Padding(2);
            this.lblHospitalName.Name = "lblHospitalName";
            this.tablePanel7.SetRow(this.lblHospitalName, 3);
            this.lblHospitalName.Size = new System.Drawing.Size(261, 48);
            this.lblHospitalName.TabIndex = 9;
            // 
            // lblHospitalAddress
            // 
            this.lblHospitalAddress.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblHospitalAddress.Appearance.Options.UseFont = true;
            this.lblHospitalAddress.Appearance.Options.UseTextOptions = true;
            this.lblHospitalAddress.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblHospitalAddress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tablePanel7.SetColumn(this.lblHospitalAddress, 6);
            this.lblHospitalAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHospitalAddress.Location = new System.Drawing.Point(461, 74);
            this.lblHospitalAddress.Margin = new System.Windows.Forms.Padding(2);
            this.lblHospitalAddress.Name = "lblHospitalAddress";
            this.tablePanel7.SetRow(this.lblHospitalAddress, 3);
            this.tablePanel7.SetRowSpan(this.lblHospitalAddress, 3);
            this.lblHospitalAddress.Size = new System.Drawing.Size(349, 110);
            this.lblHospitalAddress.TabIndex = 8;
            // 
            // pctCertificate
            // 
            this.tablePanel7.SetColumn(this.pctCertificate, 2);
            this.pctCertificate.Location = new System.Drawing.Point(104, 138);
            this.pctCertificate.Margin = new System.Windows.Forms.Padding(2);
            this.pctCertificate.Name = "pctCertificate";
            this.pctCertificate.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pctCertificate.Properties.Appearance.Options.UseFont = true;
            this.pctCertificate.Properties.NullText = "医师资格证";
            this.pctCertificate.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pctCertificate.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel7.SetRow(this.pctCertificate, 5);
            this.tablePanel7.SetRowSpan(this.pctCertificate, 2);
            this.pctCertificate.Size = new System.Drawing.Size(92, 91);
            this.pctCertificate.TabIndex = 7;
            this.pctCertificate.Visible = false;
            // 
            // lvLabelControl6
            // 
            this.lvLabelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lvLabelControl6.Appearance.Options.UseFont = true;
            this.lvLabelControl6.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel7.SetColumn(this.lvLabelControl6, 5);
            this.lvLabelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl6.Location = new System.Drawing.Point(369, 74);
            this.lvLabelControl6.Margin = new System.Windows.Forms.Padding(2);
            this.lvLabelControl6.Name = "lvLabelControl6";
            this.tablePanel7.SetRow(this.lvLabelControl6, 3);
            this.lvLabelControl6.Size = new System.Drawing.Size(88, 48);
            this.lvLabelControl6.TabIndex = 4;
            this.lvLabelControl6.Text = "医院地址:";
            // 
            // lvLabelControl5
            // 
            this.lvLabelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lvLabelControl5.Appearance.Options.UseFont = true;
            this.lvLabelControl5.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel7.SetColumn(this.lvLabelControl5, 5);
            this.lvLabelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl5.Location = new System.Drawing.Point(369, 12);
            this.lvLabelControl5.Margin = new System.Windows.Forms.Padding(2);
            this.lvLabelControl5.Name = "lvLabelControl5";
            this.tablePanel7.SetRow(this.lvLabelControl5, 1);
            this.lvLabelControl5.Size = new System.Drawing.Size(88, 48);
            this.lvLabelControl5.TabIndex = 3;
            this.lvLabelControl5.Text = "性别：";
            // 
            // lvLabelControl4
            // 
            this.lvLabelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lvLabelControl4.Appearance.Options.UseFont = true;
            this.tablePanel7.SetColumn(this.lvLabelControl4, 1);
            this.lvLabelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl4.Location = new System.Drawing.Point(12, 136);
            this.lvLabelControl4.Margin = new System.Windows.Forms.Padding(2);
            this.lvLabelControl4.Name = "lvLabelControl4";
            this.tablePanel7.SetRow(this.lvLabelControl4, 5);
            this.lvLabelControl4.Size = new System.Drawing.Size(88, 48);
            this.lvLabelControl4.TabIndex = 2;
            this.lvLabelControl4.Text = "证件资料：";
            this.lvLabelControl4.Visible = false;
            // 
            // lvLabelControl3
            // 
            this.lvLabelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lvLabelControl3.Appearance.Options.UseFont = true;
            this.lvLabelControl3.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel7.SetColumn(this.lvLabelControl3, 1);
            this.lvLabelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl3.Location = new System.Drawing.Point(12, 74);
            this.lvLabelControl3.Margin = new System.Windows.Forms.Padding(2);
            this.lvLabelControl3.Name = "lvLabelControl3";
            this.tablePanel7.SetRow(this.lvLabelControl3, 3);
            this.lvLabelControl3.Size = new System.Drawing.Size(88, 48);
            this.lvLabelControl3.TabIndex = 1;
            this.lvLabelControl3.Text = "医院名称：";
            // 
            // lvLabelControl2
            // 
            this.lvLabelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lvLabelControl2.Appearance.Options.UseFont = true;
            this.lvLabelControl2.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanel7.SetColumn(this.lvLabelControl2, 1);
            this.lvLabelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl2.Location = new System.Drawing.Point(12, 12);
            this.lvLabelControl2.Margin = new System.Windows.Forms.Padding(2);
            this.lvLabelControl2.Name = "lvLabelControl2";
            this.tablePanel7.SetRow(this.lvLabelControl2, 1);
            this.lvLabelControl2.Size = new System.Drawing.Size(88, 48);
            this.lvLabelControl2.TabIndex = 0;
            this.lvLabelControl2.Text = "姓名：";
            // 
            // DoctorInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tablePanel7);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "DoctorInfoControl";
            this.Size = new System.Drawing.Size(822, 325);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).EndInit();
            this.tablePanel7.ResumeLayout(false);
            this.tablePanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCertificate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel7;
        private TelteRel.CommonControls.LvLabelControl lblName;
        private TelteRel.CommonControls.LvLabelControl lblHospitalName;
        private TelteRel.CommonControls.LvLabelControl lblHospitalAddress;
        private DevExpress.XtraEditors.PictureEdit pctCertificate;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl6;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl5;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl4;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl3;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl2;
        private TelteRel.CommonControls.LvLabelControl lblSex;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl1;
    }
}

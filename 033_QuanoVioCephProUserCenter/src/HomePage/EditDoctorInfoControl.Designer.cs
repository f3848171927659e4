namespace QuanoVio.CephPro.UserCenter.HomePage
{
    partial class EditDoctorInfoControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            this.lvLabelControl1 = new TelteRel.CommonControls.LvLabelControl();
            this.rdgSex = new TelteRel.CommonControls.LvRadioGroup();
            this.txtHospitalAddress = new TelteRel.CommonControls.LvTextEdit();
            this.txtHospitalName = new TelteRel.CommonControls.LvTextEdit();
            this.txtName = new TelteRel.CommonControls.LvTextEdit();
            this.pctCertificate = new DevExpress.XtraEditors.PictureEdit();
            this.lvLabelControl6 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl5 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl4 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl3 = new TelteRel.CommonControls.LvLabelControl();
            this.lvLabelControl2 = new TelteRel.CommonControls.LvLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).BeginInit();
            this.tablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCertificate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel7
            // 
            this.tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 13F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5.2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5.46F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 4.54F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5.2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tablePanel7.Controls.Add(this.lvLabelControl1);
            this.tablePanel7.Controls.Add(this.rdgSex);
            this.tablePanel7.Controls.Add(this.txtHospitalAddress);
            this.tablePanel7.Controls.Add(this.txtHospitalName);
            this.tablePanel7.Controls.Add(this.txtName);
            this.tablePanel7.Controls.Add(this.pctCertificate);
            this.tablePanel7.Controls.Add(this.lvLabelControl6);
            this.tablePanel7.Controls.Add(this.lvLabelControl5);
            this.tablePanel7.Controls.Add(this.lvLabelControl4);
            this.tablePanel7.Controls.Add(this.lvLabelControl3);
            this.tablePanel7.Controls.Add(this.lvLabelControl2);
            this.tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Location = new System.Drawing.Point(0, 0);
            this.tablePanel7.Name = "tablePanel7";
            this.tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F,  false),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 4.77F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5.8F)});
            this.tablePanel7.Size = new System.Drawing.Size(823, 325);
            this.tablePanel7.TabIndex = 3;
            // 
            // lvLabelControl1
            // 
            this.lvLabelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lvLabelControl1.Appearance.Options.UseFont = true;
            this.lvLabelControl1.Appearance.Options.UseTextOptions = true;
            this.lvLabelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel7.SetColumn(this.lvLabelControl1, 1);
            this.tablePanel7.SetColumnSpan(this.lvLabelControl1, 3);
            this.lvLabelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl1.Location = new System.Drawing.Point(14, 240);
            this.lvLabelControl1.Name = "lvLabelControl1";
            this.tablePanel7.SetRow(this.lvLabelControl1, 7);
            this.lvLabelControl1.Size = new System.Drawing.Size(262, 24);
            this.lvLabelControl1.TabIndex = 12;
            this.lvLabelControl1.Text = "只支持.jpg格式";
            this.lvLabelControl1.Visible = false;
            // 
            // rdgSex
            // 
            this.tablePanel7.SetColumn(this.rdgSex, 6);
            this.rdgSex.Location = new System.Drawing.Point(462, 16);
            this.rdgSex.Name = "rdgSex";
            this.rdgSex.Properties.AllowFocused = false;
            this.rdgSex.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgSex.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.rdgSex.Properties.Appearance.Options.UseBackColor = true;
            this.rdgSex.Properties.Appearance.Options.UseFont = true;
            this.rdgSex.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgSex.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "男"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "女")});
            this.tablePanel7.SetRow(this.rdgSex, 1);
            this.rdgSex.Size = new System.Drawing.Size(205, 44);
            this.rdgSex.TabIndex = 11;
            // 
            // txtHospitalAddress
            // 
            this.tablePanel7.SetColumn(this.txtHospitalAddress, 6);
            this.tablePanel7.SetColumnSpan(this.txtHospitalAddress, 2);
            this.txtHospitalAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHospitalAddress.Location = new System.Drawing.Point(462, 84);
            this.txtHospitalAddress.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.txtHospitalAddress.Name = "txtHospitalAddress";
            this.txtHospitalAddress.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtHospitalAddress.Properties.Appearance.Options.UseFont = true;
            this.txtHospitalAddress.Properties.AutoHeight = false;
            this.tablePanel7.SetRow(this.txtHospitalAddress, 3);
            this.txtHospitalAddress.Size = new System.Drawing.Size(347, 34);
            this.txtHospitalAddress.TabIndex = 10;
            // 
            // txtHospitalName
            // 
            this.tablePanel7.SetColumn(this.txtHospitalName, 2);
            this.tablePanel7.SetColumnSpan(this.txtHospitalName, 2);
            this.txtHospitalName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHospitalName.Location = new System.Drawing.Point(106, 84);
            this.txtHospitalName.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.txtHospitalName.Name = "txtHospitalName";
            this.txtHospitalName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtHospitalName.Properties.Appearance.Options.UseFont = true;
            this.txtHospitalName.Properties.AutoHeight = false;
            this.tablePanel7.SetRow(this.txtHospitalName, 3);
            this.txtHospitalName.Size = new System.Drawing.Size(170, 34);
            this.txtHospitalName.TabIndex = 9;
            // 
            // txtName
            // 
            this.tablePanel7.SetColumn(this.txtName, 2);
            this.tablePanel7.SetColumnSpan(this.txtName, 2);
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Location = new System.Drawing.Point(106, 21);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.txtName.Name = "txtName";
            this.txtName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtName.Properties.Appearance.Options.UseFont = true;
            this.txtName.Properties.AutoHeight = false;
            this.tablePanel7.SetRow(this.txtName, 1);
            this.txtName.Size = new System.Drawing.Size(170, 34);
            this.txtName.TabIndex = 8;
            // 
            // pctCertificate
            // 
            this.tablePanel7.SetColumn(this.pctCertificate, 2);
            this.pctCertificate.Location = new System.Drawing.Point(106, 142);
            this.pctCertificate.Name = "pctCertificate";
            this.pctCertificate.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pctCertificate.Properties.Appearance.Options.UseFont = true;
            this.pctCertificate.Properties.NullText = "医师资格证";
            this.pctCertificate.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pctCertificate.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanel7.SetRow(this.pctCertificate, 5);
            this.tablePanel7.SetRowSpan(this.pctCertificate, 2);
            this.pctCertificate.Size = new System.Drawing.Size(90, 91);
            this.pctCertificate.TabIndex = 7;
            this.pctCertificate.Visible = false;
            this.pctCertificate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pctCertificate_MouseUp);
            // 
            // lvLabelControl6
            // 
            this.lvLabelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lvLabelControl6.Appearance.Options.UseFont = true;
            this.tablePanel7.SetColumn(this.lvLabelControl6, 5);
            this.lvLabelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl6.Location = new System.Drawing.Point(370, 79);
            this.lvLabelControl6.Name = "lvLabelControl6";
            this.tablePanel7.SetRow(this.lvLabelControl6, 3);
            this.lvLabelControl6.Size = new System.Drawing.Size(86, 44);
            this.lvLabelControl6.TabIndex = 4;
            this.lvLabelControl6.Text = "医院地址:";
            // 
            // lvLabelControl5
            // 
            this.lvLabelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lvLabelControl5.Appearance.Options.UseFont = true;
            this.tablePanel7.SetColumn(this.lvLabelControl5, 5);
            this.lvLabelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl5.Location = new System.Drawing.Point(370, 16);
            this.lvLabelControl5.Name = "lvLabelControl5";
            this.tablePanel7.SetRow(this.lvLabelControl5, 1);
            this.lvLabelControl5.Size = new System.Drawing.Size(86, 44);
            this.lvLabelControl5.TabIndex = 3;
            this.lvLabelControl5.Text = "性别：";
            // 
            // lvLabelControl4
            // 
            this.lvLabelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lvLabelControl4.Appearance.Options.UseFont = true;
            this.tablePanel7.SetColumn(this.lvLabelControl4, 1);
            this.lvLabelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl4.Location = new System.Drawing.Point(14, 142);
            this.lvLabelControl4.Name = "lvLabelControl4";
            this.tablePanel7.SetRow(this.lvLabelControl4, 5);
            this.lvLabelControl4.Size = new System.Drawing.Size(86, 44);
            this.lvLabelControl4.TabIndex = 2;
            this.lvLabelControl4.Text = "证件资料：";
            this.lvLabelControl4.Visible = false;
            // 
            // lvLabelControl3
            // 
            this.lvLabelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lvLabelControl3.Appearance.Options.UseFont = true;
            this.tablePanel7.SetColumn(this.lvLabelControl3, 1);
            this.lvLabelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl3.Location = new System.Drawing.Point(14, 79);
            this.lvLabelControl3.Name = "lvLabelControl3";
            this.tablePanel7.SetRow(this.lvLabelControl3, 3);
            this.lvLabelControl3.Size = new System.Drawing.Size(86, 44);
            this.lvLabelControl3.TabIndex = 1;
            this.lvLabelControl3.Text = "医院名称：";
            // 
            // lvLabelControl2
            // 
            this.lvLabelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvLabelControl2.Appearance.Options.UseFont = true;
            this.tablePanel7.SetColumn(this.lvLabelControl2, 1);
            this.lvLabelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl2.Location = new System.Drawing.Point(14, 16);
            this.lvLabelControl2.Name = "lvLabelControl2";
            this.tablePanel7.SetRow(this.lvLabelControl2, 1);
            this.lvLabelControl2.Size = new System.Drawing.Size(86, 44);
            this.lvLabelControl2.TabIndex = 0;
            this.lvLabelControl2.Text = "姓名：";
            // 
            // EditDoctorInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel7);
            this.Name = "EditDoctorInfoControl";
            this.Size = new System.Drawing.Size(823, 325);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).EndInit();
            this.tablePanel7.ResumeLayout(false);
            this.tablePanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgSex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHospitalName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCertificate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.Utils.Layout.TablePanel tablePanel7;
        private DevExpress.XtraEditors.PictureEdit pctCertificate;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl6;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl5;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl4;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl3;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl2;
        private TelteRel.CommonControls.LvTextEdit txtHospitalAddress;
        private TelteRel.CommonControls.LvTextEdit txtHospitalName;
        private TelteRel.CommonControls.LvTextEdit txtName;
        private TelteRel.CommonControls.LvRadioGroup rdgSex;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl1;
    }
}

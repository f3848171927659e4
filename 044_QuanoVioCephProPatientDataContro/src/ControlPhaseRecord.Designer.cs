namespace QuanoVio.CephPro.PatientDataControl
{
    partial class ControlPhaseRecord
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DevExpress.Utils.Layout.TablePanel tpBackgroud;
        public DevExpress.XtraEditors.PictureEdit peClose;
        public DevExpress.XtraEditors.DateEdit deCheckTime;
        public DevExpress.XtraEditors.ComboBoxEdit cbePhase;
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
        public int Index { get; set; }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tpBackgroud = new DevExpress.Utils.Layout.TablePanel();
            this.cbePhase = new DevExpress.XtraEditors.ComboBoxEdit();
            this.deCheckTime = new DevExpress.XtraEditors.DateEdit();
            this.peClose = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tpBackgroud)).BeginInit();
            this.tpBackgroud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbePhase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCheckTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCheckTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peClose.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tpBackgroud
            // 
            this.tpBackgroud.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tpBackgroud.Appearance.Options.UseBackColor = true;
            this.tpBackgroud.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 75F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 3F)});
            this.tpBackgroud.Controls.Add(this.cbePhase);
            this.tpBackgroud.Controls.Add(this.deCheckTime);
            this.tpBackgroud.Controls.Add(this.peClose);
            this.tpBackgroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpBackgroud.Location = new System.Drawing.Point(0, 0);
            this.tpBackgroud.Name = "tpBackgroud";
            this.tpBackgroud.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 3F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 10F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 35F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 35F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F)});
            this.tpBackgroud.Size = new System.Drawing.Size(209, 175);
            this.tpBackgroud.TabIndex = 0;
            // 
            // cbePhase
            // 
            this.tpBackgroud.SetColumn(this.cbePhase, 4);
            this.tpBackgroud.SetColumnSpan(this.cbePhase, 2);
            this.cbePhase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbePhase.Location = new System.Drawing.Point(65, 105);
            this.cbePhase.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.cbePhase.Name = "cbePhase";
            this.cbePhase.Properties.AllowMouseWheel = false;
            this.cbePhase.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cbePhase.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.cbePhase.Properties.Appearance.Options.UseBackColor = true;
            this.cbePhase.Properties.Appearance.Options.UseFont = true;
            this.cbePhase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cbePhase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePhase.Properties.Items.AddRange(new object[] {
            "治疗前",
            "治疗中",
            "治疗后",
            "保持"});
            this.cbePhase.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tpBackgroud.SetRow(this.cbePhase, 5);
            this.cbePhase.Size = new System.Drawing.Size(121, 28);
            this.cbePhase.TabIndex = 5;
            // 
            // deCheckTime
            // 
            this.tpBackgroud.SetColumn(this.deCheckTime, 3);
            this.tpBackgroud.SetColumnSpan(this.deCheckTime, 4);
            this.deCheckTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deCheckTime.EditValue = null;
            this.deCheckTime.Location = new System.Drawing.Point(45, 35);
            this.deCheckTime.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.deCheckTime.Name = "deCheckTime";
            this.deCheckTime.Properties.AllowFocused = false;
            this.deCheckTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.deCheckTime.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.deCheckTime.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.deCheckTime.Properties.Appearance.Options.UseBackColor = true;
            this.deCheckTime.Properties.Appearance.Options.UseFont = true;
            this.deCheckTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.deCheckTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deCheckTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deCheckTime.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.deCheckTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.deCheckTime.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.deCheckTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.deCheckTime.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.tpBackgroud.SetRow(this.deCheckTime, 3);
            this.deCheckTime.Size = new System.Drawing.Size(153, 28);
            this.deCheckTime.TabIndex = 4;
            // 
            // peClose
            // 
            this.tpBackgroud.SetColumn(this.peClose, 6);
            this.peClose.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.DeleteNormal;
            this.peClose.Location = new System.Drawing.Point(191, 3);
            this.peClose.Margin = new System.Windows.Forms.Padding(0);
            this.peClose.Name = "peClose";
            this.peClose.Properties.AllowFocused = false;
            this.peClose.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peClose.Properties.Appearance.Options.UseBackColor = true;
            this.peClose.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peClose.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peClose.Properties.ShowMenu = false;
            this.peClose.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.tpBackgroud.SetRow(this.peClose, 1);
            this.peClose.Size = new System.Drawing.Size(15, 15);
            this.peClose.TabIndex = 3;
            // 
            // ControlPhaseRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.PhaseFrontNormal;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tpBackgroud);
            this.DoubleBuffered = true;
            this.Name = "ControlPhaseRecord";
            this.Size = new System.Drawing.Size(209, 175);
            ((System.ComponentModel.ISupportInitialize)(this.tpBackgroud)).EndInit();
            this.tpBackgroud.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbePhase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCheckTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCheckTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peClose.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

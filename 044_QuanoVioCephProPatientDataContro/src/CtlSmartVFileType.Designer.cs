namespace QuanoVio.CephPro.PatientDataControl {
    partial class CtlSmartVFileType {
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.tabBackgroud = new DevExpress.Utils.Layout.TablePanel();
            this.pePhase = new DevExpress.XtraEditors.PictureEdit();
            this.lblFileType = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabBackgroud)).BeginInit();
            this.tabBackgroud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pePhase.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabBackgroud
            // 
            this.tabBackgroud.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tabBackgroud.Appearance.Options.UseBackColor = true;
            this.tabBackgroud.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F)});
            this.tabBackgroud.Controls.Add(this.pePhase);
            this.tabBackgroud.Controls.Add(this.lblFileType);
            this.tabBackgroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBackgroud.Location = new System.Drawing.Point(0, 0);
            this.tabBackgroud.Margin = new System.Windows.Forms.Padding(0);
            this.tabBackgroud.Name = "tabBackgroud";
            this.tabBackgroud.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 105.6F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 16F)});
            this.tabBackgroud.Size = new System.Drawing.Size(157, 170);
            this.tabBackgroud.TabIndex = 0;
            this.tabBackgroud.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tpBackgroud_MouseClick);
            // 
            // pePhase
            // 
            this.tabBackgroud.SetColumn(this.pePhase, 1);
            this.tabBackgroud.SetColumnSpan(this.pePhase, 7);
            this.pePhase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePhase.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.quanbu_selected;
            this.pePhase.Location = new System.Drawing.Point(17, 16);
            this.pePhase.Name = "pePhase";
            this.pePhase.Properties.AllowFocused = false;
            this.pePhase.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pePhase.Properties.Appearance.Options.UseBackColor = true;
            this.pePhase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pePhase.Properties.NullText = " ";
            this.pePhase.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pePhase.Properties.ShowMenu = false;
            this.pePhase.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tabBackgroud.SetRow(this.pePhase, 1);
            this.pePhase.Size = new System.Drawing.Size(123, 100);
            this.pePhase.TabIndex = 3;
            this.pePhase.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pePhase_MouseClick);
            // 
            // lblFileType
            // 
            this.lblFileType.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblFileType.Appearance.Options.UseFont = true;
            this.lblFileType.Appearance.Options.UseTextOptions = true;
            this.lblFileType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblFileType.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblFileType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tabBackgroud.SetColumn(this.lblFileType, 2);
            this.tabBackgroud.SetColumnSpan(this.lblFileType, 5);
            this.lblFileType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFileType.Location = new System.Drawing.Point(43, 127);
            this.lblFileType.Name = "lblFileType";
            this.tabBackgroud.SetRow(this.lblFileType, 3);
            this.lblFileType.Size = new System.Drawing.Size(71, 24);
            this.lblFileType.TabIndex = 4;
            this.lblFileType.Text = "全部";
            this.lblFileType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblFileType_MouseClick);
            // 
            // CtlSmartVFileType
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tabBackgroud);
            this.DoubleBuffered = true;
            this.Name = "CtlSmartVFileType";
            this.Size = new System.Drawing.Size(157, 170);
            ((System.ComponentModel.ISupportInitialize)(this.tabBackgroud)).EndInit();
            this.tabBackgroud.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pePhase.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public DevExpress.Utils.Layout.TablePanel tabBackgroud;
        public DevExpress.XtraEditors.PictureEdit pePhase;
        private DevExpress.XtraEditors.LabelControl lblFileType;
    }
}

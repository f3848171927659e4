namespace QuanoVio.CephPro.PatientDataControl
{
    partial class FrmPatientLabelOpe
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
            this.lblSaveAndEdit = new DevExpress.XtraEditors.LabelControl();
            this.btnCreateGroup = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSure = new DevExpress.XtraEditors.SimpleButton();
            this.flpContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSaveAndEdit
            // 
            this.lblSaveAndEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblSaveAndEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSaveAndEdit.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(120)))), ((int)(((byte)(186)))));
            this.lblSaveAndEdit.Appearance.Options.UseFont = true;
            this.lblSaveAndEdit.Appearance.Options.UseForeColor = true;
            this.tablePanel1.SetColumn(this.lblSaveAndEdit, 2);
            this.lblSaveAndEdit.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblSaveAndEdit.ImageOptions.Alignment = System.Drawing.ContentAlignment.BottomRight;
            this.lblSaveAndEdit.ImageOptions.SvgImage = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.Baocunshezhi;
            this.lblSaveAndEdit.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 15);
            this.lblSaveAndEdit.Location = new System.Drawing.Point(545, 16);
            this.lblSaveAndEdit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblSaveAndEdit.Name = "lblSaveAndEdit";
            this.tablePanel1.SetRow(this.lblSaveAndEdit, 0);
            this.lblSaveAndEdit.Size = new System.Drawing.Size(93, 23);
            this.lblSaveAndEdit.TabIndex = 1;
            this.lblSaveAndEdit.Tag = "保存";
            this.lblSaveAndEdit.Text = "保存设置";
            this.lblSaveAndEdit.Click += new System.EventHandler(this.lblSaveAndEdit_Click);
            // 
            // btnCreateGroup
            // 
            this.btnCreateGroup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateGroup.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.btnCreateGroup.Appearance.Options.UseBackColor = true;
            this.btnCreateGroup.Appearance.Options.UseFont = true;
            this.btnCreateGroup.AutoSize = true;
            this.btnCreateGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tablePanel1.SetColumn(this.btnCreateGroup, 0);
            this.btnCreateGroup.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnCreateGroup.ImageOptions.SvgImage = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.CreateTagGroup;
            this.btnCreateGroup.ImageOptions.SvgImageSize = new System.Drawing.Size(100, 28);
            this.btnCreateGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCreateGroup.Location = new System.Drawing.Point(4, 8);
            this.btnCreateGroup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCreateGroup.Name = "btnCreateGroup";
            this.tablePanel1.SetRow(this.btnCreateGroup, 0);
            this.btnCreateGroup.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCreateGroup.Size = new System.Drawing.Size(131, 39);
            this.btnCreateGroup.TabIndex = 0;
            this.btnCreateGroup.Click += new System.EventHandler(this.btnCreateGroup_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnCancel, 2);
            this.btnCancel.Location = new System.Drawing.Point(580, 10);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.tablePanel2.SetRow(this.btnCancel, 0);
            this.btnCancel.Size = new System.Drawing.Size(91, 35);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSure
            // 
            this.btnSure.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.btnSure.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnSure, 1);
            this.btnSure.Location = new System.Drawing.Point(480, 10);
            this.btnSure.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSure.Name = "btnSure";
            this.tablePanel2.SetRow(this.btnSure, 0);
            this.btnSure.Size = new System.Drawing.Size(91, 35);
            this.btnSure.TabIndex = 1;
            this.btnSure.Text = "确定";
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // flpContainer
            // 
            this.flpContainer.AutoScroll = true;
            this.flpContainer.AutoSize = true;
            this.flpContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpContainer.Font = new System.Drawing.Font("Tahoma", 11F);
            this.flpContainer.Location = new System.Drawing.Point(0, 56);
            this.flpContainer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.flpContainer.Name = "flpContainer";
            this.flpContainer.Size = new System.Drawing.Size(675, 555);
            this.flpContainer.TabIndex = 2;
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20.86F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 35.28F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 13.86F)});
            this.tablePanel1.Controls.Add(this.lblSaveAndEdit);
            this.tablePanel1.Controls.Add(this.btnCreateGroup);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(675, 56);
            this.tablePanel1.TabIndex = 2;
            // 
            // tablePanel2
            // 
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 67.11F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 14F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 14F)});
            this.tablePanel2.Controls.Add(this.btnSure);
            this.tablePanel2.Controls.Add(this.btnCancel);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tablePanel2.Location = new System.Drawing.Point(0, 611);
            this.tablePanel2.MinimumSize = new System.Drawing.Size(0, 55);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel2.Size = new System.Drawing.Size(675, 55);
            this.tablePanel2.TabIndex = 3;
            // 
            // FrmPatientLabelOpe
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 666);
            this.Controls.Add(this.flpContainer);
            this.Controls.Add(this.tablePanel2);
            this.Controls.Add(this.tablePanel1);
            this.Font = new System.Drawing.Font("Tahoma", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.logo;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPatientLabelOpe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标签设置";
            this.Load += new System.EventHandler(this.FrmPatientLabelOpe_Load);
            this.Shown += new System.EventHandler(this.FrmPatientLabelOpe_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSaveAndEdit;
        private System.Windows.Forms.FlowLayoutPanel flpContainer;
        private DevExpress.XtraEditors.SimpleButton btnCreateGroup;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSure;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
    }
}

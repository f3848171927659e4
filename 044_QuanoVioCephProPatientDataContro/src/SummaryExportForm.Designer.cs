namespace QuanoVio.CephPro.PatientDataControl
{
    partial class SummaryExportForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkInformation = new DevExpress.XtraEditors.CheckEdit();
            this.chkCompare = new DevExpress.XtraEditors.CheckEdit();
            this.chkMeasuring = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ccbStage = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.chkWatermark = new DevExpress.XtraEditors.CheckEdit();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.txtWatermark = new DevExpress.XtraEditors.TextEdit();
            this.btnWatermark = new DevExpress.XtraEditors.SimpleButton();
            this.chkMosaic = new DevExpress.XtraEditors.CheckEdit();
            this.rdgMosaic = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.rdgFormat = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            this.txtSavePath = new DevExpress.XtraEditors.TextEdit();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupPreview = new DevExpress.XtraEditors.GroupControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).BeginInit();
            this.tablePanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMeasuring.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbStage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWatermark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWatermark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMosaic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgMosaic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).BeginInit();
            this.tablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSavePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).BeginInit();
            this.tablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 300F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel1.Controls.Add(this.tablePanel2);
            this.tablePanel1.Controls.Add(this.groupPreview);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel1.Size = new System.Drawing.Size(1000, 640);
            this.tablePanel1.TabIndex = 0;
            // 
            // tablePanel2
            // 
            this.tablePanel1.SetColumn(this.tablePanel2, 0);
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Controls.Add(this.tablePanel9);
            this.tablePanel2.Controls.Add(this.tablePanel6);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel1.SetRow(this.tablePanel2, 0);
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 46F)});
            this.tablePanel2.TabIndex = 0;
            // 
            // tablePanel9
            // 
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel9.Controls.Add(this.labelControl1);
            this.tablePanel9.Controls.Add(this.chkInformation);
            this.tablePanel9.Controls.Add(this.chkCompare);
            this.tablePanel9.Controls.Add(this.chkMeasuring);
            this.tablePanel9.Controls.Add(this.labelControl3);
            this.tablePanel9.Controls.Add(this.ccbStage);
            this.tablePanel9.Controls.Add(this.chkWatermark);
            this.tablePanel9.Controls.Add(this.tablePanel3);
            this.tablePanel9.Controls.Add(this.chkMosaic);
            this.tablePanel9.Controls.Add(this.rdgMosaic);
            this.tablePanel9.Controls.Add(this.labelControl4);
            this.tablePanel9.Controls.Add(this.rdgFormat);
            this.tablePanel9.Controls.Add(this.labelControl5);
            this.tablePanel9.Controls.Add(this.tablePanel7);
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Name = "tablePanel9";
            this.tablePanel2.SetRow(this.tablePanel9, 0);
            // Row 7 holds the watermark text and row 9 the mosaic kind; the form shows them only
            // while their check box is ticked.
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 28F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 28F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 28F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 28F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 28F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 84F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel9.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Name = "labelControl1";
            this.tablePanel9.SetRow(this.labelControl1, 0);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "显示内容：";
            // 
            // chkInformation
            // 
            this.chkInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkInformation.EditValue = true;
            this.chkInformation.Name = "chkInformation";
            this.chkInformation.Properties.Caption = "基本信息";
            this.tablePanel9.SetRow(this.chkInformation, 1);
            this.chkInformation.TabIndex = 1;
            // 
            // chkCompare
            // 
            this.chkCompare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkCompare.EditValue = true;
            this.chkCompare.Name = "chkCompare";
            this.chkCompare.Properties.Caption = "图像对比";
            this.tablePanel9.SetRow(this.chkCompare, 2);
            this.chkCompare.TabIndex = 2;
            // 
            // chkMeasuring
            // 
            this.chkMeasuring.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkMeasuring.EditValue = true;
            this.chkMeasuring.Name = "chkMeasuring";
            this.chkMeasuring.Properties.Caption = "测量结果";
            this.tablePanel9.SetRow(this.chkMeasuring, 3);
            this.chkMeasuring.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Name = "labelControl3";
            this.tablePanel9.SetRow(this.labelControl3, 4);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "治疗阶段：";
            // 
            // ccbStage
            // 
            this.ccbStage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccbStage.Name = "ccbStage";
            this.ccbStage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ccbStage.Properties.EditValueType = DevExpress.XtraEditors.EditValueTypeCollection.List;
            this.tablePanel9.SetRow(this.ccbStage, 5);
            this.ccbStage.TabIndex = 5;
            this.ccbStage.Popup += new System.EventHandler(this.CcbStage_Popup);
            this.ccbStage.EditValueChanged += new System.EventHandler(this.CcbStage_EditValueChanged);
            // 
            // chkWatermark
            // 
            this.chkWatermark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkWatermark.Name = "chkWatermark";
            this.chkWatermark.Properties.Caption = "水印文字";
            this.tablePanel9.SetRow(this.chkWatermark, 6);
            this.chkWatermark.TabIndex = 6;
            this.chkWatermark.CheckedChanged += new System.EventHandler(this.ChkWatermark_CheckedChanged);
            // 
            // tablePanel3
            // 
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F)});
            this.tablePanel3.Controls.Add(this.txtWatermark);
            this.tablePanel3.Controls.Add(this.btnWatermark);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel9.SetRow(this.tablePanel3, 7);
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel3.TabIndex = 7;
            // 
            // txtWatermark
            // 
            this.tablePanel3.SetColumn(this.txtWatermark, 0);
            this.txtWatermark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWatermark.Name = "txtWatermark";
            this.tablePanel3.SetRow(this.txtWatermark, 0);
            this.txtWatermark.TabIndex = 0;
            this.txtWatermark.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtWatermark_KeyUp);
            // 
            // btnWatermark
            // 
            this.tablePanel3.SetColumn(this.btnWatermark, 1);
            this.btnWatermark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWatermark.Name = "btnWatermark";
            this.tablePanel3.SetRow(this.btnWatermark, 0);
            this.btnWatermark.TabIndex = 1;
            this.btnWatermark.Text = "确定";
            this.btnWatermark.Click += new System.EventHandler(this.btnWatermark_Click);
            // 
            // chkMosaic
            // 
            this.chkMosaic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkMosaic.Name = "chkMosaic";
            this.chkMosaic.Properties.Caption = "面部打码";
            this.tablePanel9.SetRow(this.chkMosaic, 8);
            this.chkMosaic.TabIndex = 8;
            this.chkMosaic.CheckedChanged += new System.EventHandler(this.chkMosaic_CheckedChanged);
            // 
            // rdgMosaic
            // 
            this.rdgMosaic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdgMosaic.EditValue = 0;
            this.rdgMosaic.Name = "rdgMosaic";
            this.rdgMosaic.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "眼部打码"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "面下2/3")});
            this.tablePanel9.SetRow(this.rdgMosaic, 9);
            this.rdgMosaic.TabIndex = 9;
            this.rdgMosaic.SelectedIndexChanged += new System.EventHandler(this.rdgMosaic_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Name = "labelControl4";
            this.tablePanel9.SetRow(this.labelControl4, 10);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "格式：";
            // 
            // rdgFormat
            // 
            this.rdgFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdgFormat.Name = "rdgFormat";
            this.rdgFormat.Properties.Columns = 1;
            this.tablePanel9.SetRow(this.rdgFormat, 11);
            this.rdgFormat.TabIndex = 11;
            this.rdgFormat.SelectedIndexChanged += new System.EventHandler(this.RdgFormat_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Name = "labelControl5";
            this.tablePanel9.SetRow(this.labelControl5, 12);
            this.labelControl5.TabIndex = 12;
            this.labelControl5.Text = "存储路径：";
            // 
            // tablePanel7
            // 
            this.tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F)});
            this.tablePanel7.Controls.Add(this.txtSavePath);
            this.tablePanel7.Controls.Add(this.btnBrowse);
            this.tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Name = "tablePanel7";
            this.tablePanel9.SetRow(this.tablePanel7, 13);
            this.tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel7.TabIndex = 13;
            // 
            // txtSavePath
            // 
            this.tablePanel7.SetColumn(this.txtSavePath, 0);
            this.txtSavePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSavePath.Name = "txtSavePath";
            this.tablePanel7.SetRow(this.txtSavePath, 0);
            this.txtSavePath.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.tablePanel7.SetColumn(this.btnBrowse, 1);
            this.btnBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowse.Name = "btnBrowse";
            this.tablePanel7.SetRow(this.btnBrowse, 0);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // tablePanel6
            // 
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 90F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 90F)});
            this.tablePanel6.Controls.Add(this.btnOK);
            this.tablePanel6.Controls.Add(this.btnCancel);
            this.tablePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Name = "tablePanel6";
            this.tablePanel2.SetRow(this.tablePanel6, 1);
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel6.TabIndex = 1;
            // 
            // btnOK
            // 
            this.tablePanel6.SetColumn(this.btnOK, 1);
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Name = "btnOK";
            this.tablePanel6.SetRow(this.btnOK, 0);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "导出";
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.tablePanel6.SetColumn(this.btnCancel, 2);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Name = "btnCancel";
            this.tablePanel6.SetRow(this.btnCancel, 0);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            // 
            // groupPreview
            // 
            this.tablePanel1.SetColumn(this.groupPreview, 1);
            this.groupPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPreview.Name = "groupPreview";
            this.tablePanel1.SetRow(this.groupPreview, 0);
            this.groupPreview.TabIndex = 1;
            this.groupPreview.Text = "预览";
            // 
            // SummaryExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.tablePanel1);
            this.Name = "SummaryExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出病例总结";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SummaryExportForm_FormClosing);
            this.Shown += new System.EventHandler(this.SummaryExportForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel9)).EndInit();
            this.tablePanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMeasuring.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbStage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWatermark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtWatermark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMosaic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgMosaic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel7)).EndInit();
            this.tablePanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSavePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel6)).EndInit();
            this.tablePanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmPatientCorrection
    {
        private void InitializeComponentPart5()
        {
            this.tablePanel13.SetRow(this.tablePanel14, 0);
            this.tablePanel14.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel14.Size = new System.Drawing.Size(904, 45);
            this.tablePanel14.TabIndex = 0;
            // 
            // ceMandibularCorrection
            // 
            this.tablePanel14.SetColumn(this.ceMandibularCorrection, 2);
            this.ceMandibularCorrection.Location = new System.Drawing.Point(238, 9);
            this.ceMandibularCorrection.Name = "ceMandibularCorrection";
            this.ceMandibularCorrection.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceMandibularCorrection.Properties.Appearance.Options.UseFont = true;
            this.ceMandibularCorrection.Properties.Caption = "下颌矫治";
            this.ceMandibularCorrection.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.tablePanel14.SetRow(this.ceMandibularCorrection, 0);
            this.ceMandibularCorrection.Size = new System.Drawing.Size(112, 27);
            this.ceMandibularCorrection.TabIndex = 2;
            // 
            // ceMaxillaryCorrection
            // 
            this.tablePanel14.SetColumn(this.ceMaxillaryCorrection, 1);
            this.ceMaxillaryCorrection.Location = new System.Drawing.Point(121, 9);
            this.ceMaxillaryCorrection.Name = "ceMaxillaryCorrection";
            this.ceMaxillaryCorrection.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceMaxillaryCorrection.Properties.Appearance.Options.UseFont = true;
            this.ceMaxillaryCorrection.Properties.Caption = "上颌矫治";
            this.ceMaxillaryCorrection.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.tablePanel14.SetRow(this.ceMaxillaryCorrection, 0);
            this.ceMaxillaryCorrection.Size = new System.Drawing.Size(112, 27);
            this.ceMaxillaryCorrection.TabIndex = 1;
            // 
            // ceFullMouthCorrection
            // 
            this.tablePanel14.SetColumn(this.ceFullMouthCorrection, 0);
            this.ceFullMouthCorrection.Location = new System.Drawing.Point(3, 9);
            this.ceFullMouthCorrection.Name = "ceFullMouthCorrection";
            this.ceFullMouthCorrection.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceFullMouthCorrection.Properties.Appearance.Options.UseFont = true;
            this.ceFullMouthCorrection.Properties.Caption = "全口矫治";
            this.ceFullMouthCorrection.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.tablePanel14.SetRow(this.ceFullMouthCorrection, 0);
            this.ceFullMouthCorrection.Size = new System.Drawing.Size(112, 27);
            this.ceFullMouthCorrection.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupControl1, 1);
            this.groupControl1.Controls.Add(this.tablePanel3);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.groupControl1.Location = new System.Drawing.Point(19, 143);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl1.Name = "groupControl1";
            this.tablePanel1.SetRow(this.groupControl1, 1);
            this.groupControl1.Size = new System.Drawing.Size(926, 429);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "目标方案";
            // 
            // tablePanel3
            // 
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 9F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 13F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel3.Controls.Add(this.cbeReceiptAddress);
            this.tablePanel3.Controls.Add(this.cbeOrderType);
            this.tablePanel3.Controls.Add(this.groupControl11);
            this.tablePanel3.Controls.Add(this.groupControl10);
            this.tablePanel3.Controls.Add(this.groupControl9);
            this.tablePanel3.Controls.Add(this.groupControl8);
            this.tablePanel3.Controls.Add(this.groupControl7);
            this.tablePanel3.Controls.Add(this.groupControl6);
            this.tablePanel3.Controls.Add(this.groupControl5);
            this.tablePanel3.Controls.Add(this.groupControl4);
            this.tablePanel3.Controls.Add(this.groupControl3);
            this.tablePanel3.Controls.Add(this.teSpecialNeeds);
            this.tablePanel3.Controls.Add(this.teCorrectionTarget);
            this.tablePanel3.Controls.Add(this.labelControl4);
            this.tablePanel3.Controls.Add(this.labelControl3);
            this.tablePanel3.Controls.Add(this.labelControl2);
            this.tablePanel3.Controls.Add(this.labelControl1);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(2, 30);
            this.tablePanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 13F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 13F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 21F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 21F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel3.Size = new System.Drawing.Size(922, 397);
            this.tablePanel3.TabIndex = 0;
            // 
            // cbeReceiptAddress
            // 
            this.tablePanel3.SetColumn(this.cbeReceiptAddress, 7);
            this.tablePanel3.SetColumnSpan(this.cbeReceiptAddress, 3);
            this.cbeReceiptAddress.Location = new System.Drawing.Point(434, 6);
            this.cbeReceiptAddress.Margin = new System.Windows.Forms.Padding(0);
            this.cbeReceiptAddress.Name = "cbeReceiptAddress";
            this.cbeReceiptAddress.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbeReceiptAddress.Properties.Appearance.Options.UseFont = true;
            this.cbeReceiptAddress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tablePanel3.SetRow(this.cbeReceiptAddress, 1);
            this.cbeReceiptAddress.Size = new System.Drawing.Size(479, 28);
            this.cbeReceiptAddress.TabIndex = 18;
            // 
            // cbeOrderType
            // 
            this.tablePanel3.SetColumn(this.cbeOrderType, 2);
            this.tablePanel3.SetColumnSpan(this.cbeOrderType, 2);
            this.cbeOrderType.Location = new System.Drawing.Point(90, 6);
            this.cbeOrderType.Margin = new System.Windows.Forms.Padding(0);
            this.cbeOrderType.Name = "cbeOrderType";
            this.cbeOrderType.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbeOrderType.Properties.Appearance.Options.UseFont = true;
            this.cbeOrderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tablePanel3.SetRow(this.cbeOrderType, 1);
            this.cbeOrderType.Size = new System.Drawing.Size(208, 28);
            this.cbeOrderType.TabIndex = 17;
            // 
            // groupControl11
            // 
            this.groupControl11.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl11.AppearanceCaption.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.groupControl11, 8);
            this.groupControl11.Controls.Add(this.tablePanel12);
            this.groupControl11.Location = new System.Drawing.Point(554, 314);
            this.groupControl11.Name = "groupControl11";
            this.tablePanel3.SetRow(this.groupControl11, 10);
            this.groupControl11.Size = new System.Drawing.Size(175, 77);
            this.groupControl11.TabIndex = 16;
            this.groupControl11.Text = "过矫正";
            // 
            // tablePanel12
            // 
            this.tablePanel12.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 70F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F)});
            this.tablePanel12.Controls.Add(this.labelControl5);
            this.tablePanel12.Controls.Add(this.teOvercorrectionLength);
            this.tablePanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Location = new System.Drawing.Point(2, 30);
            this.tablePanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel12.Name = "tablePanel12";
            this.tablePanel12.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel12.Size = new System.Drawing.Size(171, 45);
            this.tablePanel12.TabIndex = 2;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.tablePanel12.SetColumn(this.labelControl5, 2);
            this.labelControl5.Location = new System.Drawing.Point(131, 12);
            this.labelControl5.Name = "labelControl5";
            this.tablePanel12.SetRow(this.labelControl5, 0);
            this.labelControl5.Size = new System.Drawing.Size(30, 21);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "mm";
            // 
            // teOvercorrectionLength
            // 
            this.tablePanel12.SetColumn(this.teOvercorrectionLength, 1);
            this.teOvercorrectionLength.Location = new System.Drawing.Point(12, 8);
            this.teOvercorrectionLength.Name = "teOvercorrectionLength";
            this.teOvercorrectionLength.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teOvercorrectionLength.Properties.Appearance.Options.UseFont = true;
            this.tablePanel12.SetRow(this.teOvercorrectionLength, 0);
            this.teOvercorrectionLength.Size = new System.Drawing.Size(114, 28);
            this.teOvercorrectionLength.TabIndex = 0;
            // 
            // groupControl10
            // 
            this.groupControl10.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl10.AppearanceCaption.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.groupControl10, 6);
            this.tablePanel3.SetColumnSpan(this.groupControl10, 2);
            this.groupControl10.Controls.Add(this.tablePanel11);
            this.groupControl10.Location = new System.Drawing.Point(374, 314);
            this.groupControl10.Name = "groupControl10";
            this.tablePanel3.SetRow(this.groupControl10, 10);
            this.groupControl10.Size = new System.Drawing.Size(175, 77);
            this.groupControl10.TabIndex = 15;
            this.groupControl10.Text = "配合牵引";
            // 
            // tablePanel11
            // 
            this.tablePanel11.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tablePanel11.Controls.Add(this.ceTractionNeed);
            this.tablePanel11.Controls.Add(this.ceTractionNoNeed);
            this.tablePanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel11.Location = new System.Drawing.Point(2, 30);
            this.tablePanel11.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel11.Name = "tablePanel11";
            this.tablePanel11.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel11.Size = new System.Drawing.Size(171, 45);
            this.tablePanel11.TabIndex = 1;
            // 
            // ceTractionNeed
            // 
            this.tablePanel11.SetColumn(this.ceTractionNeed, 2);
            this.ceTractionNeed.Location = new System.Drawing.Point(97, 9);
            this.ceTractionNeed.Name = "ceTractionNeed";
            this.ceTractionNeed.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceTractionNeed.Properties.Appearance.Options.UseFont = true;
            this.ceTractionNeed.Properties.Caption = "需要";
            this.tablePanel11.SetRow(this.ceTractionNeed, 0);
            this.ceTractionNeed.Size = new System.Drawing.Size(71, 27);
            this.ceTractionNeed.TabIndex = 1;
            // 
            // ceTractionNoNeed
            // 
            this.tablePanel11.SetColumn(this.ceTractionNoNeed, 0);
            this.ceTractionNoNeed.Location = new System.Drawing.Point(3, 9);
            this.ceTractionNoNeed.Name = "ceTractionNoNeed";
            this.ceTractionNoNeed.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceTractionNoNeed.Properties.Appearance.Options.UseFont = true;
            this.ceTractionNoNeed.Properties.Caption = "不需要";
            this.tablePanel11.SetRow(this.ceTractionNoNeed, 0);
            this.ceTractionNoNeed.Size = new System.Drawing.Size(71, 27);
            this.ceTractionNoNeed.TabIndex = 0;
            // 
            // groupControl9
            // 
            this.groupControl9.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl9.AppearanceCaption.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.groupControl9, 3);
            this.tablePanel3.SetColumnSpan(this.groupControl9, 3);
            this.groupControl9.Controls.Add(this.tablePanel10);
            this.groupControl9.Location = new System.Drawing.Point(193, 314);
            this.groupControl9.Name = "groupControl9";
            this.tablePanel3.SetRow(this.groupControl9, 10);
            this.groupControl9.Size = new System.Drawing.Size(175, 77);
            this.groupControl9.TabIndex = 14;
            this.groupControl9.Text = "后牙锁颌";
            // 
            // tablePanel10
            // 
            this.tablePanel10.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tablePanel10.Controls.Add(this.cePosteriorImprove);
            this.tablePanel10.Controls.Add(this.cePosteriorHold);
            this.tablePanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel10.Location = new System.Drawing.Point(2, 30);
            this.tablePanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel10.Name = "tablePanel10";
            this.tablePanel10.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel10.Size = new System.Drawing.Size(171, 45);
            this.tablePanel10.TabIndex = 1;
            // 
            // cePosteriorImprove
            // 
            this.tablePanel10.SetColumn(this.cePosteriorImprove, 2);
            this.cePosteriorImprove.Location = new System.Drawing.Point(97, 9);
            this.cePosteriorImprove.Name = "cePosteriorImprove";
            this.cePosteriorImprove.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cePosteriorImprove.Properties.Appearance.Options.UseFont = true;
            this.cePosteriorImprove.Properties.Caption = "改善";
            this.tablePanel10.SetRow(this.cePosteriorImprove, 0);
            this.cePosteriorImprove.Size = new System.Drawing.Size(71, 27);
            this.cePosteriorImprove.TabIndex = 1;
            // 
            // cePosteriorHold
            // 
            this.tablePanel10.SetColumn(this.cePosteriorHold, 0);
            this.cePosteriorHold.Location = new System.Drawing.Point(3, 9);
            this.cePosteriorHold.Name = "cePosteriorHold";
            this.cePosteriorHold.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cePosteriorHold.Properties.Appearance.Options.UseFont = true;
            this.cePosteriorHold.Properties.Caption = "保持";
            this.tablePanel10.SetRow(this.cePosteriorHold, 0);
            this.cePosteriorHold.Size = new System.Drawing.Size(71, 27);
            this.cePosteriorHold.TabIndex = 0;
            // 
            // groupControl8
            // 
            this.groupControl8.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl8.AppearanceCaption.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.groupControl8, 1);
            this.tablePanel3.SetColumnSpan(this.groupControl8, 2);
            this.groupControl8.Controls.Add(this.tablePanel9);
            this.groupControl8.Location = new System.Drawing.Point(12, 314);
            this.groupControl8.Name = "groupControl8";
            this.tablePanel3.SetRow(this.groupControl8, 10);
            this.groupControl8.Size = new System.Drawing.Size(174, 77);
            this.groupControl8.TabIndex = 13;
            this.groupControl8.Text = "中线关系";
            // 
            // tablePanel9
            // 
            this.tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tablePanel9.Controls.Add(this.ceMidlineImprove);
            this.tablePanel9.Controls.Add(this.ceMidlineHold);
            this.tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel9.Location = new System.Drawing.Point(2, 30);
            this.tablePanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel9.Name = "tablePanel9";
            this.tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel9.Size = new System.Drawing.Size(170, 45);
            this.tablePanel9.TabIndex = 1;
            // 
            // ceMidlineImprove
            // 
            this.tablePanel9.SetColumn(this.ceMidlineImprove, 2);
            this.ceMidlineImprove.Location = new System.Drawing.Point(97, 9);
            this.ceMidlineImprove.Name = "ceMidlineImprove";
            this.ceMidlineImprove.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceMidlineImprove.Properties.Appearance.Options.UseFont = true;
            this.ceMidlineImprove.Properties.Caption = "改善";
            this.tablePanel9.SetRow(this.ceMidlineImprove, 0);
            this.ceMidlineImprove.Size = new System.Drawing.Size(71, 27);
            this.ceMidlineImprove.TabIndex = 1;
            // 
            // ceMidlineHold
            // 
            this.tablePanel9.SetColumn(this.ceMidlineHold, 0);
            this.ceMidlineHold.Location = new System.Drawing.Point(3, 9);
            this.ceMidlineHold.Name = "ceMidlineHold";
            this.ceMidlineHold.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceMidlineHold.Properties.Appearance.Options.UseFont = true;
            this.ceMidlineHold.Properties.Caption = "保持";
            this.tablePanel9.SetRow(this.ceMidlineHold, 0);
            this.ceMidlineHold.Size = new System.Drawing.Size(71, 27);
            this.ceMidlineHold.TabIndex = 0;
            // 
            // groupControl7
            // 
            this.groupControl7.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl7.AppearanceCaption.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.groupControl7, 9);
            this.groupControl7.Controls.Add(this.tablePanel8);
            this.groupControl7.Location = new System.Drawing.Point(735, 231);
            this.groupControl7.Name = "groupControl7";
            this.tablePanel3.SetRow(this.groupControl7, 9);
            this.groupControl7.Size = new System.Drawing.Size(175, 77);
            this.groupControl7.TabIndex = 12;
            this.groupControl7.Text = "speed曲线";
            // 
            // tablePanel8
            // 
            this.tablePanel8.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tablePanel8.Controls.Add(this.ceSpeedCurveImprove);
            this.tablePanel8.Controls.Add(this.ceSpeedCurveHold);
            this.tablePanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel8.Location = new System.Drawing.Point(2, 30);
            this.tablePanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel8.Name = "tablePanel8";
            this.tablePanel8.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel8.Size = new System.Drawing.Size(171, 45);
            this.tablePanel8.TabIndex = 1;
            // 
            // ceSpeedCurveImprove
            // 
            this.tablePanel8.SetColumn(this.ceSpeedCurveImprove, 2);
            this.ceSpeedCurveImprove.Location = new System.Drawing.Point(97, 9);
            this.ceSpeedCurveImprove.Name = "ceSpeedCurveImprove";
            this.ceSpeedCurveImprove.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceSpeedCurveImprove.Properties.Appearance.Options.UseFont = true;
            this.ceSpeedCurveImprove.Properties.Caption = "改善";
            this.tablePanel8.SetRow(this.ceSpeedCurveImprove, 0);
            this.ceSpeedCurveImprove.Size = new System.Drawing.Size(71, 27);
            this.ceSpeedCurveImprove.TabIndex = 1;
            // 
            // ceSpeedCurveHold
            // 
            this.tablePanel8.SetColumn(this.ceSpeedCurveHold, 0);
            this.ceSpeedCurveHold.Location = new System.Drawing.Point(3, 9);
            this.ceSpeedCurveHold.Name = "ceSpeedCurveHold";
            this.ceSpeedCurveHold.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceSpeedCurveHold.Properties.Appearance.Options.UseFont = true;
            this.ceSpeedCurveHold.Properties.Caption = "保持";
            this.tablePanel8.SetRow(this.ceSpeedCurveHold, 0);
            this.ceSpeedCurveHold.Size = new System.Drawing.Size(71, 27);
            this.ceSpeedCurveHold.TabIndex = 0;
            // 
            // groupControl6
            // 
            this.groupControl6.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl6.AppearanceCaption.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.groupControl6, 8);
            this.groupControl6.Controls.Add(this.tablePanel7);
            this.groupControl6.Location = new System.Drawing.Point(554, 231);
            this.groupControl6.Name = "groupControl6";
            this.tablePanel3.SetRow(this.groupControl6, 9);
            this.groupControl6.Size = new System.Drawing.Size(175, 77);
            this.groupControl6.TabIndex = 11;
            this.groupControl6.Text = "前牙覆盖";
            // 
            // tablePanel7
            // 
            this.tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tablePanel7.Controls.Add(this.ceCoveringImprove);
            this.tablePanel7.Controls.Add(this.ceCoveringHold);
            this.tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel7.Location = new System.Drawing.Point(2, 30);
            this.tablePanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel7.Name = "tablePanel7";
            this.tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel7.Size = new System.Drawing.Size(171, 45);
            this.tablePanel7.TabIndex = 1;
            // 
            // ceCoveringImprove
            // 
            this.tablePanel7.SetColumn(this.ceCoveringImprove, 2);
            this.ceCoveringImprove.Location = new System.Drawing.Point(97, 9);
            this.ceCoveringImprove.Name = "ceCoveringImprove";
            this.ceCoveringImprove.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceCoveringImprove.Properties.Appearance.Options.UseFont = true;
            this.ceCoveringImprove.Properties.Caption = "改善";
            this.tablePanel7.SetRow(this.ceCoveringImprove, 0);
            this.ceCoveringImprove.Size = new System.Drawing.Size(71, 27);
            this.ceCoveringImprove.TabIndex = 1;
            // 
            // ceCoveringHold
            // 
            this.tablePanel7.SetColumn(this.ceCoveringHold, 0);
            this.ceCoveringHold.Location = new System.Drawing.Point(3, 9);
            this.ceCoveringHold.Name = "ceCoveringHold";
            this.ceCoveringHold.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceCoveringHold.Properties.Appearance.Options.UseFont = true;
            this.ceCoveringHold.Properties.Caption = "保持";
            this.tablePanel7.SetRow(this.ceCoveringHold, 0);
            this.ceCoveringHold.Size = new System.Drawing.Size(71, 27);
            this.ceCoveringHold.TabIndex = 0;
            // 
            // groupControl5
            // 
            this.groupControl5.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl5.AppearanceCaption.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.groupControl5, 6);
            this.tablePanel3.SetColumnSpan(this.groupControl5, 2);
            this.groupControl5.Controls.Add(this.tablePanel6);
            this.groupControl5.Location = new System.Drawing.Point(374, 231);
            this.groupControl5.Name = "groupControl5";
            this.tablePanel3.SetRow(this.groupControl5, 9);
            this.groupControl5.Size = new System.Drawing.Size(175, 77);
            this.groupControl5.TabIndex = 10;
            this.groupControl5.Text = "前牙覆颌";
            // 
            // tablePanel6
            // 
            this.tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tablePanel6.Controls.Add(this.ceAnteriorImprove);
            this.tablePanel6.Controls.Add(this.ceAnteriorHold);
            this.tablePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel6.Location = new System.Drawing.Point(2, 30);
            this.tablePanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel6.Name = "tablePanel6";
            this.tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel6.Size = new System.Drawing.Size(171, 45);
            this.tablePanel6.TabIndex = 1;
            // 
            // ceAnteriorImprove
            // 
            this.tablePanel6.SetColumn(this.ceAnteriorImprove, 2);
            this.ceAnteriorImprove.Location = new System.Drawing.Point(97, 9);
            this.ceAnteriorImprove.Name = "ceAnteriorImprove";
            this.ceAnteriorImprove.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceAnteriorImprove.Properties.Appearance.Options.UseFont = true;
            this.ceAnteriorImprove.Properties.Caption = "改善";
            this.tablePanel6.SetRow(this.ceAnteriorImprove, 0);
            this.ceAnteriorImprove.Size = new System.Drawing.Size(71, 27);
            this.ceAnteriorImprove.TabIndex = 1;
            // 
            // ceAnteriorHold
            // 
            this.tablePanel6.SetColumn(this.ceAnteriorHold, 0);
            this.ceAnteriorHold.Location = new System.Drawing.Point(3, 9);
            this.ceAnteriorHold.Name = "ceAnteriorHold";
            this.ceAnteriorHold.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceAnteriorHold.Properties.Appearance.Options.UseFont = true;
            this.ceAnteriorHold.Properties.Caption = "保持";
            this.tablePanel6.SetRow(this.ceAnteriorHold, 0);
            this.ceAnteriorHold.Size = new System.Drawing.Size(71, 27);
            this.ceAnteriorHold.TabIndex = 0;
            // 
            // groupControl4
            // 
            this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl4.AppearanceCaption.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.groupControl4, 3);
            this.tablePanel3.SetColumnSpan(this.groupControl4, 3);
            this.groupControl4.Controls.Add(this.tablePanel5);
            this.groupControl4.Location = new System.Drawing.Point(193, 231);
            this.groupControl4.Name = "groupControl4";
            this.tablePanel3.SetRow(this.groupControl4, 9);
            this.groupControl4.Size = new System.Drawing.Size(175, 77);
            this.groupControl4.TabIndex = 9;
            this.groupControl4.Text = "原始尖牙关系";
            // 
            // tablePanel5
            // 
            this.tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tablePanel5.Controls.Add(this.ceCanineImprove);
            this.tablePanel5.Controls.Add(this.ceCanineHold);
            this.tablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel5.Location = new System.Drawing.Point(2, 30);
            this.tablePanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel5.Name = "tablePanel5";
            this.tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel5.Size = new System.Drawing.Size(171, 45);
            this.tablePanel5.TabIndex = 1;
            // 
            // ceCanineImprove
            // 
            this.tablePanel5.SetColumn(this.ceCanineImprove, 2);
            this.ceCanineImprove.Location = new System.Drawing.Point(97, 9);
            this.ceCanineImprove.Name = "ceCanineImprove";
            this.ceCanineImprove.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceCanineImprove.Properties.Appearance.Options.UseFont = true;
            this.ceCanineImprove.Properties.Caption = "改善";
            this.tablePanel5.SetRow(this.ceCanineImprove, 0);
            this.ceCanineImprove.Size = new System.Drawing.Size(71, 27);
            this.ceCanineImprove.TabIndex = 1;
            // 
            // ceCanineHold
            // 
            this.tablePanel5.SetColumn(this.ceCanineHold, 0);
            this.ceCanineHold.Location = new System.Drawing.Point(3, 9);
            this.ceCanineHold.Name = "ceCanineHold";
            this.ceCanineHold.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceCanineHold.Properties.Appearance.Options.UseFont = true;
            this.ceCanineHold.Properties.Caption = "保持";
            this.tablePanel5.SetRow(this.ceCanineHold, 0);
            this.ceCanineHold.Size = new System.Drawing.Size(71, 27);
            this.ceCanineHold.TabIndex = 0;
            // 
            // groupControl3
            // 
            this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.groupControl3, 1);
            this.tablePanel3.SetColumnSpan(this.groupControl3, 2);
            this.groupControl3.Controls.Add(this.tablePanel4);
            this.groupControl3.Location = new System.Drawing.Point(12, 231);
            this.groupControl3.Name = "groupControl3";
            this.tablePanel3.SetRow(this.groupControl3, 9);
            this.groupControl3.Size = new System.Drawing.Size(174, 77);
            this.groupControl3.TabIndex = 8;
            this.groupControl3.Text = "原始磨牙关系";
            // 
            // tablePanel4
            // 
            this.tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tablePanel4.Controls.Add(this.ceMolarImprove);
            this.tablePanel4.Controls.Add(this.ceMolarHold);
            this.tablePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel4.Location = new System.Drawing.Point(2, 30);
            this.tablePanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel4.Name = "tablePanel4";
            this.tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel4.Size = new System.Drawing.Size(170, 45);
            this.tablePanel4.TabIndex = 0;
            // 
            // ceMolarImprove
            // 
            this.tablePanel4.SetColumn(this.ceMolarImprove, 2);
            this.ceMolarImprove.Location = new System.Drawing.Point(97, 9);
            this.ceMolarImprove.Name = "ceMolarImprove";
            this.ceMolarImprove.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceMolarImprove.Properties.Appearance.Options.UseFont = true;
            this.ceMolarImprove.Properties.Caption = "改善";
            this.tablePanel4.SetRow(this.ceMolarImprove, 0);
            this.ceMolarImprove.Size = new System.Drawing.Size(71, 27);
            this.ceMolarImprove.TabIndex = 1;
            // 
            // ceMolarHold
            // 
            this.tablePanel4.SetColumn(this.ceMolarHold, 0);
            this.ceMolarHold.Location = new System.Drawing.Point(3, 9);
            this.ceMolarHold.Name = "ceMolarHold";
            this.ceMolarHold.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceMolarHold.Properties.Appearance.Options.UseFont = true;
            this.ceMolarHold.Properties.Caption = "保持";
            this.tablePanel4.SetRow(this.ceMolarHold, 0);
            this.ceMolarHold.Size = new System.Drawing.Size(71, 27);
            this.ceMolarHold.TabIndex = 0;
            // 
            // teSpecialNeeds
            // 
            this.tablePanel3.SetColumn(this.teSpecialNeeds, 2);
            this.tablePanel3.SetColumnSpan(this.teSpecialNeeds, 8);
            this.teSpecialNeeds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teSpecialNeeds.Location = new System.Drawing.Point(90, 136);
            this.teSpecialNeeds.Margin = new System.Windows.Forms.Padding(0);
            this.teSpecialNeeds.Name = "teSpecialNeeds";
            this.teSpecialNeeds.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teSpecialNeeds.Properties.Appearance.Options.UseFont = true;
            this.teSpecialNeeds.Properties.AutoHeight = false;
            this.tablePanel3.SetRow(this.teSpecialNeeds, 6);
            this.tablePanel3.SetRowSpan(this.teSpecialNeeds, 2);
            this.teSpecialNeeds.Size = new System.Drawing.Size(823, 84);
            this.teSpecialNeeds.TabIndex = 7;
            // 
            // teCorrectionTarget
            // 
            this.tablePanel3.SetColumn(this.teCorrectionTarget, 2);
            this.tablePanel3.SetColumnSpan(this.teCorrectionTarget, 8);
            this.teCorrectionTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teCorrectionTarget.Location = new System.Drawing.Point(90, 44);
            this.teCorrectionTarget.Margin = new System.Windows.Forms.Padding(0);
            this.teCorrectionTarget.Name = "teCorrectionTarget";
            this.teCorrectionTarget.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teCorrectionTarget.Properties.Appearance.Options.UseFont = true;
            this.teCorrectionTarget.Properties.AutoHeight = false;
            this.tablePanel3.SetRow(this.teCorrectionTarget, 3);
            this.tablePanel3.SetRowSpan(this.teCorrectionTarget, 2);
            this.teCorrectionTarget.Size = new System.Drawing.Size(823, 84);
            this.teCorrectionTarget.TabIndex = 6;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelControl4, 1);
            this.labelControl4.Location = new System.Drawing.Point(12, 140);
            this.labelControl4.Name = "labelControl4";
            this.tablePanel3.SetRow(this.labelControl4, 6);
            this.labelControl4.Size = new System.Drawing.Size(68, 23);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "特殊需求";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelControl3, 1);
            this.labelControl3.Location = new System.Drawing.Point(12, 48);
            this.labelControl3.Name = "labelControl3";
            this.tablePanel3.SetRow(this.labelControl3, 3);
            this.labelControl3.Size = new System.Drawing.Size(68, 23);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "矫治目标";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelControl2, 5);
            this.labelControl2.Location = new System.Drawing.Point(356, 8);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel3.SetRow(this.labelControl2, 1);
            this.labelControl2.Size = new System.Drawing.Size(68, 23);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "收货地址";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel3.SetColumn(this.labelControl1, 1);
            this.labelControl1.Location = new System.Drawing.Point(12, 8);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel3.SetRow(this.labelControl1, 1);
            this.labelControl1.Size = new System.Drawing.Size(68, 23);
        }
    }
}

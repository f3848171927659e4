namespace QuanoVio.CephPro.PatientDataControl
{
    partial class FrmPatientCorrection
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.teLowerGap.Location = new System.Drawing.Point(129, 1);
            this.teLowerGap.Margin = new System.Windows.Forms.Padding(1);
            this.teLowerGap.Name = "teLowerGap";
            this.teLowerGap.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teLowerGap.Properties.Appearance.Options.UseFont = true;
            this.tablePanel30.SetRow(this.teLowerGap, 0);
            this.teLowerGap.Size = new System.Drawing.Size(95, 26);
            this.teLowerGap.TabIndex = 0;
            // 
            // panelControl9
            // 
            this.tablePanel17.SetColumn(this.panelControl9, 2);
            this.panelControl9.Controls.Add(this.tablePanel29);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl9.Location = new System.Drawing.Point(118, 115);
            this.panelControl9.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl9.Name = "panelControl9";
            this.tablePanel17.SetRow(this.panelControl9, 5);
            this.panelControl9.Size = new System.Drawing.Size(393, 23);
            this.panelControl9.TabIndex = 15;
            // 
            // tablePanel29
            // 
            this.tablePanel29.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tablePanel29.Controls.Add(this.labelControl23);
            this.tablePanel29.Controls.Add(this.teUpperGap);
            this.tablePanel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel29.Location = new System.Drawing.Point(2, 2);
            this.tablePanel29.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel29.Name = "tablePanel29";
            this.tablePanel29.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel29.Size = new System.Drawing.Size(389, 19);
            this.tablePanel29.TabIndex = 0;
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl23.Appearance.Options.UseFont = true;
            this.tablePanel29.SetColumn(this.labelControl23, 2);
            this.labelControl23.Location = new System.Drawing.Point(215, 0);
            this.labelControl23.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelControl23.Name = "labelControl23";
            this.tablePanel29.SetRow(this.labelControl23, 0);
            this.labelControl23.Size = new System.Drawing.Size(26, 20);
            this.labelControl23.TabIndex = 4;
            this.labelControl23.Text = "mm";
            // 
            // teUpperGap
            // 
            this.tablePanel29.SetColumn(this.teUpperGap, 1);
            this.teUpperGap.Location = new System.Drawing.Point(118, 1);
            this.teUpperGap.Margin = new System.Windows.Forms.Padding(1);
            this.teUpperGap.Name = "teUpperGap";
            this.teUpperGap.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teUpperGap.Properties.Appearance.Options.UseFont = true;
            this.tablePanel29.SetRow(this.teUpperGap, 0);
            this.teUpperGap.Size = new System.Drawing.Size(95, 26);
            this.teUpperGap.TabIndex = 0;
            // 
            // panelControl8
            // 
            this.tablePanel17.SetColumn(this.panelControl8, 3);
            this.panelControl8.Controls.Add(this.tablePanel28);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Location = new System.Drawing.Point(511, 69);
            this.panelControl8.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl8.Name = "panelControl8";
            this.tablePanel17.SetRow(this.panelControl8, 3);
            this.tablePanel17.SetRowSpan(this.panelControl8, 2);
            this.panelControl8.Size = new System.Drawing.Size(393, 46);
            this.panelControl8.TabIndex = 14;
            // 
            // tablePanel28
            // 
            this.tablePanel28.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 23F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 42F)});
            this.tablePanel28.Controls.Add(this.teMolarLowerRightMoveLength);
            this.tablePanel28.Controls.Add(this.teMolarLowerLeftMoveLength);
            this.tablePanel28.Controls.Add(this.labelControl19);
            this.tablePanel28.Controls.Add(this.labelControl20);
            this.tablePanel28.Controls.Add(this.labelControl21);
            this.tablePanel28.Controls.Add(this.labelControl22);
            this.tablePanel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel28.Location = new System.Drawing.Point(2, 2);
            this.tablePanel28.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel28.Name = "tablePanel28";
            this.tablePanel28.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel28.Size = new System.Drawing.Size(389, 42);
            this.tablePanel28.TabIndex = 1;
            // 
            // teMolarLowerRightMoveLength
            // 
            this.tablePanel28.SetColumn(this.teMolarLowerRightMoveLength, 2);
            this.teMolarLowerRightMoveLength.Location = new System.Drawing.Point(129, 22);
            this.teMolarLowerRightMoveLength.Margin = new System.Windows.Forms.Padding(1);
            this.teMolarLowerRightMoveLength.Name = "teMolarLowerRightMoveLength";
            this.teMolarLowerRightMoveLength.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teMolarLowerRightMoveLength.Properties.Appearance.Options.UseFont = true;
            this.tablePanel28.SetRow(this.teMolarLowerRightMoveLength, 1);
            this.teMolarLowerRightMoveLength.Size = new System.Drawing.Size(95, 26);
            this.teMolarLowerRightMoveLength.TabIndex = 5;
            // 
            // teMolarLowerLeftMoveLength
            // 
            this.tablePanel28.SetColumn(this.teMolarLowerLeftMoveLength, 2);
            this.teMolarLowerLeftMoveLength.Location = new System.Drawing.Point(129, 1);
            this.teMolarLowerLeftMoveLength.Margin = new System.Windows.Forms.Padding(1);
            this.teMolarLowerLeftMoveLength.Name = "teMolarLowerLeftMoveLength";
            this.teMolarLowerLeftMoveLength.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teMolarLowerLeftMoveLength.Properties.Appearance.Options.UseFont = true;
            this.tablePanel28.SetRow(this.teMolarLowerLeftMoveLength, 0);
            this.teMolarLowerLeftMoveLength.Size = new System.Drawing.Size(95, 26);
            this.teMolarLowerLeftMoveLength.TabIndex = 4;
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl19.Appearance.Options.UseFont = true;
            this.tablePanel28.SetColumn(this.labelControl19, 3);
            this.labelControl19.Location = new System.Drawing.Point(227, 21);
            this.labelControl19.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelControl19.Name = "labelControl19";
            this.tablePanel28.SetRow(this.labelControl19, 1);
            this.labelControl19.Size = new System.Drawing.Size(26, 20);
            this.labelControl19.TabIndex = 3;
            this.labelControl19.Text = "mm";
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl20.Appearance.Options.UseFont = true;
            this.tablePanel28.SetColumn(this.labelControl20, 3);
            this.labelControl20.Location = new System.Drawing.Point(227, 0);
            this.labelControl20.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelControl20.Name = "labelControl20";
            this.tablePanel28.SetRow(this.labelControl20, 0);
            this.labelControl20.Size = new System.Drawing.Size(26, 20);
            this.labelControl20.TabIndex = 2;
            this.labelControl20.Text = "mm";
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl21.Appearance.Options.UseFont = true;
            this.tablePanel28.SetColumn(this.labelControl21, 1);
            this.labelControl21.Location = new System.Drawing.Point(90, 22);
            this.labelControl21.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl21.Name = "labelControl21";
            this.tablePanel28.SetRow(this.labelControl21, 1);
            this.labelControl21.Size = new System.Drawing.Size(30, 20);
            this.labelControl21.TabIndex = 1;
            this.labelControl21.Text = "右侧";
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl22.Appearance.Options.UseFont = true;
            this.tablePanel28.SetColumn(this.labelControl22, 1);
            this.labelControl22.Location = new System.Drawing.Point(90, 1);
            this.labelControl22.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl22.Name = "labelControl22";
            this.tablePanel28.SetRow(this.labelControl22, 0);
            this.labelControl22.Size = new System.Drawing.Size(30, 20);
            this.labelControl22.TabIndex = 0;
            this.labelControl22.Text = "左侧";
            // 
            // panelControl7
            // 
            this.tablePanel17.SetColumn(this.panelControl7, 2);
            this.panelControl7.Controls.Add(this.tablePanel27);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl7.Location = new System.Drawing.Point(118, 69);
            this.panelControl7.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl7.Name = "panelControl7";
            this.tablePanel17.SetRow(this.panelControl7, 3);
            this.tablePanel17.SetRowSpan(this.panelControl7, 2);
            this.panelControl7.Size = new System.Drawing.Size(393, 46);
            this.panelControl7.TabIndex = 13;
            // 
            // tablePanel27
            // 
            this.tablePanel27.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F)});
            this.tablePanel27.Controls.Add(this.teMolarUpperRightMoveLength);
            this.tablePanel27.Controls.Add(this.teMolarUpperLeftMoveLength);
            this.tablePanel27.Controls.Add(this.labelControl18);
            this.tablePanel27.Controls.Add(this.labelControl17);
            this.tablePanel27.Controls.Add(this.labelControl16);
            this.tablePanel27.Controls.Add(this.labelControl15);
            this.tablePanel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel27.Location = new System.Drawing.Point(2, 2);
            this.tablePanel27.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel27.Name = "tablePanel27";
            this.tablePanel27.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel27.Size = new System.Drawing.Size(389, 42);
            this.tablePanel27.TabIndex = 0;
            // 
            // teMolarUpperRightMoveLength
            // 
            this.tablePanel27.SetColumn(this.teMolarUpperRightMoveLength, 2);
            this.teMolarUpperRightMoveLength.Location = new System.Drawing.Point(118, 22);
            this.teMolarUpperRightMoveLength.Margin = new System.Windows.Forms.Padding(1);
            this.teMolarUpperRightMoveLength.Name = "teMolarUpperRightMoveLength";
            this.teMolarUpperRightMoveLength.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teMolarUpperRightMoveLength.Properties.Appearance.Options.UseFont = true;
            this.tablePanel27.SetRow(this.teMolarUpperRightMoveLength, 1);
            this.teMolarUpperRightMoveLength.Size = new System.Drawing.Size(95, 26);
            this.teMolarUpperRightMoveLength.TabIndex = 5;
            // 
            // teMolarUpperLeftMoveLength
            // 
            this.tablePanel27.SetColumn(this.teMolarUpperLeftMoveLength, 2);
            this.teMolarUpperLeftMoveLength.Location = new System.Drawing.Point(118, 1);
            this.teMolarUpperLeftMoveLength.Margin = new System.Windows.Forms.Padding(1);
            this.teMolarUpperLeftMoveLength.Name = "teMolarUpperLeftMoveLength";
            this.teMolarUpperLeftMoveLength.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teMolarUpperLeftMoveLength.Properties.Appearance.Options.UseFont = true;
            this.tablePanel27.SetRow(this.teMolarUpperLeftMoveLength, 0);
            this.teMolarUpperLeftMoveLength.Size = new System.Drawing.Size(95, 26);
            this.teMolarUpperLeftMoveLength.TabIndex = 4;
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl18.Appearance.Options.UseFont = true;
            this.tablePanel27.SetColumn(this.labelControl18, 3);
            this.labelControl18.Location = new System.Drawing.Point(215, 21);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelControl18.Name = "labelControl18";
            this.tablePanel27.SetRow(this.labelControl18, 1);
            this.labelControl18.Size = new System.Drawing.Size(26, 20);
            this.labelControl18.TabIndex = 3;
            this.labelControl18.Text = "mm";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl17.Appearance.Options.UseFont = true;
            this.tablePanel27.SetColumn(this.labelControl17, 3);
            this.labelControl17.Location = new System.Drawing.Point(215, 0);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelControl17.Name = "labelControl17";
            this.tablePanel27.SetRow(this.labelControl17, 0);
            this.labelControl17.Size = new System.Drawing.Size(26, 20);
            this.labelControl17.TabIndex = 2;
            this.labelControl17.Text = "mm";
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl16.Appearance.Options.UseFont = true;
            this.tablePanel27.SetColumn(this.labelControl16, 1);
            this.labelControl16.Location = new System.Drawing.Point(79, 22);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl16.Name = "labelControl16";
            this.tablePanel27.SetRow(this.labelControl16, 1);
            this.labelControl16.Size = new System.Drawing.Size(30, 20);
            this.labelControl16.TabIndex = 1;
            this.labelControl16.Text = "右侧";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl15.Appearance.Options.UseFont = true;
            this.tablePanel27.SetColumn(this.labelControl15, 1);
            this.labelControl15.Location = new System.Drawing.Point(79, 1);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(1);
            this.labelControl15.Name = "labelControl15";
            this.tablePanel27.SetRow(this.labelControl15, 0);
            this.labelControl15.Size = new System.Drawing.Size(30, 20);
            this.labelControl15.TabIndex = 0;
            this.labelControl15.Text = "左侧";
            // 
            // panelControl6
            // 
            this.tablePanel17.SetColumn(this.panelControl6, 3);
            this.panelControl6.Controls.Add(this.tablePanel26);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl6.Location = new System.Drawing.Point(511, 46);
            this.panelControl6.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl6.Name = "panelControl6";
            this.tablePanel17.SetRow(this.panelControl6, 2);
            this.panelControl6.Size = new System.Drawing.Size(393, 23);
            this.panelControl6.TabIndex = 12;
            // 
            // tablePanel26
            // 
            this.tablePanel26.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 42.5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 57.5F)});
            this.tablePanel26.Controls.Add(this.ceLowerExpansion);
            this.tablePanel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel26.Location = new System.Drawing.Point(2, 2);
            this.tablePanel26.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel26.Name = "tablePanel26";
            this.tablePanel26.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel26.Size = new System.Drawing.Size(389, 19);
            this.tablePanel26.TabIndex = 2;
            // 
            // ceLowerExpansion
            // 
            this.tablePanel26.SetColumn(this.ceLowerExpansion, 1);
            this.ceLowerExpansion.Location = new System.Drawing.Point(166, 1);
            this.ceLowerExpansion.Margin = new System.Windows.Forms.Padding(1);
            this.ceLowerExpansion.Name = "ceLowerExpansion";
            this.ceLowerExpansion.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceLowerExpansion.Properties.Appearance.Options.UseFont = true;
            this.ceLowerExpansion.Properties.Caption = "";
            this.tablePanel26.SetRow(this.ceLowerExpansion, 0);
            this.ceLowerExpansion.Size = new System.Drawing.Size(222, 19);
            this.ceLowerExpansion.TabIndex = 0;
            // 
            // panelControl5
            // 
            this.tablePanel17.SetColumn(this.panelControl5, 2);
            this.panelControl5.Controls.Add(this.tablePanel23);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Location = new System.Drawing.Point(118, 46);
            this.panelControl5.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl5.Name = "panelControl5";
            this.tablePanel17.SetRow(this.panelControl5, 2);
            this.panelControl5.Size = new System.Drawing.Size(393, 23);
            this.panelControl5.TabIndex = 11;
            // 
            // tablePanel23
            // 
            this.tablePanel23.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 39F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 61F)});
            this.tablePanel23.Controls.Add(this.ceUpperExpansion);
            this.tablePanel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel23.Location = new System.Drawing.Point(2, 2);
            this.tablePanel23.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel23.Name = "tablePanel23";
            this.tablePanel23.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel23.Size = new System.Drawing.Size(389, 19);
            this.tablePanel23.TabIndex = 1;
            // 
            // ceUpperExpansion
            // 
            this.tablePanel23.SetColumn(this.ceUpperExpansion, 1);
            this.ceUpperExpansion.Location = new System.Drawing.Point(153, 1);
            this.ceUpperExpansion.Margin = new System.Windows.Forms.Padding(1);
            this.ceUpperExpansion.Name = "ceUpperExpansion";
            this.ceUpperExpansion.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceUpperExpansion.Properties.Appearance.Options.UseFont = true;
            this.ceUpperExpansion.Properties.Caption = "";
            this.tablePanel23.SetRow(this.ceUpperExpansion, 0);
            this.ceUpperExpansion.Size = new System.Drawing.Size(235, 19);
            this.ceUpperExpansion.TabIndex = 0;
            // 
            // panelControl4
            // 
            this.tablePanel17.SetColumn(this.panelControl4, 3);
            this.panelControl4.Controls.Add(this.tablePanel25);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(511, 23);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl4.Name = "panelControl4";
            this.tablePanel17.SetRow(this.panelControl4, 1);
            this.panelControl4.Size = new System.Drawing.Size(393, 23);
            this.panelControl4.TabIndex = 10;
            // 
            // tablePanel25
            // 
            this.tablePanel25.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 42.5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 57.5F)});
            this.tablePanel25.Controls.Add(this.ceLowerLabialLip);
            this.tablePanel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel25.Location = new System.Drawing.Point(2, 2);
            this.tablePanel25.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel25.Name = "tablePanel25";
            this.tablePanel25.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel25.Size = new System.Drawing.Size(389, 19);
            this.tablePanel25.TabIndex = 2;
            // 
            // ceLowerLabialLip
            // 
            this.tablePanel25.SetColumn(this.ceLowerLabialLip, 1);
            this.ceLowerLabialLip.Location = new System.Drawing.Point(166, 1);
            this.ceLowerLabialLip.Margin = new System.Windows.Forms.Padding(1);
            this.ceLowerLabialLip.Name = "ceLowerLabialLip";
            this.ceLowerLabialLip.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceLowerLabialLip.Properties.Appearance.Options.UseFont = true;
            this.ceLowerLabialLip.Properties.Caption = "";
            this.tablePanel25.SetRow(this.ceLowerLabialLip, 0);
            this.ceLowerLabialLip.Size = new System.Drawing.Size(222, 19);
            this.ceLowerLabialLip.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.tablePanel17.SetColumn(this.panelControl3, 2);
            this.panelControl3.Controls.Add(this.tablePanel22);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(118, 23);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl3.Name = "panelControl3";
            this.tablePanel17.SetRow(this.panelControl3, 1);
            this.panelControl3.Size = new System.Drawing.Size(393, 23);
            this.panelControl3.TabIndex = 9;
            // 
            // tablePanel22
            // 
            this.tablePanel22.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 39F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 61F)});
            this.tablePanel22.Controls.Add(this.ceUpperLabialLip);
            this.tablePanel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel22.Location = new System.Drawing.Point(2, 2);
            this.tablePanel22.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel22.Name = "tablePanel22";
            this.tablePanel22.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel22.Size = new System.Drawing.Size(389, 19);
            this.tablePanel22.TabIndex = 1;
            // 
            // ceUpperLabialLip
            // 
            this.tablePanel22.SetColumn(this.ceUpperLabialLip, 1);
            this.ceUpperLabialLip.Location = new System.Drawing.Point(153, 1);
            this.ceUpperLabialLip.Margin = new System.Windows.Forms.Padding(1);
            this.ceUpperLabialLip.Name = "ceUpperLabialLip";
            this.ceUpperLabialLip.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceUpperLabialLip.Properties.Appearance.Options.UseFont = true;
            this.ceUpperLabialLip.Properties.Caption = "";
            this.tablePanel22.SetRow(this.ceUpperLabialLip, 0);
            this.ceUpperLabialLip.Size = new System.Drawing.Size(235, 19);
            this.ceUpperLabialLip.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.tablePanel17.SetColumn(this.panelControl2, 3);
            this.panelControl2.Controls.Add(this.tablePanel24);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(511, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl2.Name = "panelControl2";
            this.tablePanel17.SetRow(this.panelControl2, 0);
            this.panelControl2.Size = new System.Drawing.Size(393, 23);
            this.panelControl2.TabIndex = 8;
            // 
            // tablePanel24
            // 
            this.tablePanel24.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 42.5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 57.5F)});
            this.tablePanel24.Controls.Add(this.ceLowerAdjacentGlaze);
            this.tablePanel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel24.Location = new System.Drawing.Point(2, 2);
            this.tablePanel24.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel24.Name = "tablePanel24";
            this.tablePanel24.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel24.Size = new System.Drawing.Size(389, 19);
            this.tablePanel24.TabIndex = 1;
            // 
            // ceLowerAdjacentGlaze
            // 
            this.tablePanel24.SetColumn(this.ceLowerAdjacentGlaze, 1);
            this.ceLowerAdjacentGlaze.Location = new System.Drawing.Point(166, 1);
            this.ceLowerAdjacentGlaze.Margin = new System.Windows.Forms.Padding(1);
            this.ceLowerAdjacentGlaze.Name = "ceLowerAdjacentGlaze";
            this.ceLowerAdjacentGlaze.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceLowerAdjacentGlaze.Properties.Appearance.Options.UseFont = true;
            this.ceLowerAdjacentGlaze.Properties.Caption = "";
            this.tablePanel24.SetRow(this.ceLowerAdjacentGlaze, 0);
            this.ceLowerAdjacentGlaze.Size = new System.Drawing.Size(222, 19);
            this.ceLowerAdjacentGlaze.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.tablePanel17.SetColumn(this.panelControl1, 2);
            this.panelControl1.Controls.Add(this.tablePanel21);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(118, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.tablePanel17.SetRow(this.panelControl1, 0);
            this.panelControl1.Size = new System.Drawing.Size(393, 23);
            this.panelControl1.TabIndex = 7;
            // 
            // tablePanel21
            // 
            this.tablePanel21.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 39F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 61F)});
            this.tablePanel21.Controls.Add(this.ceUpperAdjacentGlaze);
            this.tablePanel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel21.Location = new System.Drawing.Point(2, 2);
            this.tablePanel21.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel21.Name = "tablePanel21";
            this.tablePanel21.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel21.Size = new System.Drawing.Size(389, 19);
            this.tablePanel21.TabIndex = 0;
            // 
            // ceUpperAdjacentGlaze
            // 
            this.tablePanel21.SetColumn(this.ceUpperAdjacentGlaze, 1);
            this.ceUpperAdjacentGlaze.Location = new System.Drawing.Point(153, 1);
            this.ceUpperAdjacentGlaze.Margin = new System.Windows.Forms.Padding(1);
            this.ceUpperAdjacentGlaze.Name = "ceUpperAdjacentGlaze";
            this.ceUpperAdjacentGlaze.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ceUpperAdjacentGlaze.Properties.Appearance.Options.UseFont = true;
            this.ceUpperAdjacentGlaze.Properties.Caption = "";
            this.tablePanel21.SetRow(this.ceUpperAdjacentGlaze, 0);
            this.ceUpperAdjacentGlaze.Size = new System.Drawing.Size(235, 19);
            this.ceUpperAdjacentGlaze.TabIndex = 0;
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl14.Appearance.Options.UseFont = true;
            this.tablePanel17.SetColumn(this.labelControl14, 1);
            this.labelControl14.Location = new System.Drawing.Point(12, 149);
            this.labelControl14.Name = "labelControl14";
            this.tablePanel17.SetRow(this.labelControl14, 6);
            this.tablePanel17.SetRowSpan(this.labelControl14, 2);
            this.labelControl14.Size = new System.Drawing.Size(30, 20);
            this.labelControl14.TabIndex = 6;
            this.labelControl14.Text = "其他";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl13.Appearance.Options.UseFont = true;
            this.tablePanel17.SetColumn(this.labelControl13, 1);
            this.labelControl13.Location = new System.Drawing.Point(12, 118);
            this.labelControl13.Name = "labelControl13";
            this.tablePanel17.SetRow(this.labelControl13, 5);
            this.labelControl13.Size = new System.Drawing.Size(90, 20);
            this.labelControl13.TabIndex = 5;
            this.labelControl13.Text = "内收关闭间隙";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl12.Appearance.Options.UseFont = true;
            this.tablePanel17.SetColumn(this.labelControl12, 1);
            this.labelControl12.Location = new System.Drawing.Point(12, 82);
            this.labelControl12.Name = "labelControl12";
            this.tablePanel17.SetRow(this.labelControl12, 3);
            this.tablePanel17.SetRowSpan(this.labelControl12, 2);
            this.labelControl12.Size = new System.Drawing.Size(60, 20);
            this.labelControl12.TabIndex = 4;
            this.labelControl12.Text = "磨牙远移";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl11.Appearance.Options.UseFont = true;
            this.tablePanel17.SetColumn(this.labelControl11, 1);
            this.labelControl11.Location = new System.Drawing.Point(12, 49);
            this.labelControl11.Name = "labelControl11";
            this.tablePanel17.SetRow(this.labelControl11, 2);
            this.labelControl11.Size = new System.Drawing.Size(90, 20);
            this.labelControl11.TabIndex = 3;
            this.labelControl11.Text = "钱磨牙区扩弓";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl10.Appearance.Options.UseFont = true;
            this.tablePanel17.SetColumn(this.labelControl10, 1);
            this.labelControl10.Location = new System.Drawing.Point(12, 26);
            this.labelControl10.Name = "labelControl10";
            this.tablePanel17.SetRow(this.labelControl10, 1);
            this.labelControl10.Size = new System.Drawing.Size(60, 20);
            this.labelControl10.TabIndex = 2;
            this.labelControl10.Text = "前牙唇展";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.tablePanel17.SetColumn(this.labelControl9, 1);
            this.labelControl9.Location = new System.Drawing.Point(12, 3);
            this.labelControl9.Name = "labelControl9";
            this.tablePanel17.SetRow(this.labelControl9, 0);
            this.labelControl9.Size = new System.Drawing.Size(60, 20);
            this.labelControl9.TabIndex = 1;
            this.labelControl9.Text = "邻面去釉";
            // 
            // tablePanel16
            // 
            this.tablePanel13.SetColumn(this.tablePanel16, 1);
            this.tablePanel16.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F)});
            this.tablePanel16.Controls.Add(this.labelControl8);
            this.tablePanel16.Controls.Add(this.labelControl7);
            this.tablePanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel16.Location = new System.Drawing.Point(9, 404);
            this.tablePanel16.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel16.Name = "tablePanel16";
            this.tablePanel13.SetRow(this.tablePanel16, 2);
            this.tablePanel16.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel16.Size = new System.Drawing.Size(904, 45);
            this.tablePanel16.TabIndex = 2;
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.tablePanel16.SetColumn(this.labelControl8, 2);
            this.labelControl8.Location = new System.Drawing.Point(681, 11);
            this.labelControl8.Name = "labelControl8";
            this.tablePanel16.SetRow(this.labelControl8, 0);
            this.labelControl8.Size = new System.Drawing.Size(34, 23);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "下颌";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.tablePanel16.SetColumn(this.labelControl7, 1);
            this.labelControl7.Location = new System.Drawing.Point(274, 11);
            this.labelControl7.Name = "labelControl7";
            this.tablePanel16.SetRow(this.labelControl7, 0);
            this.labelControl7.Size = new System.Drawing.Size(34, 23);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "上颌";
            // 
            // tablePanel15
            // 
            this.tablePanel13.SetColumn(this.tablePanel15, 1);
            this.tablePanel15.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 6F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F)});
            this.tablePanel15.Controls.Add(this.peLowerLeftThirdMolar);
            this.tablePanel15.Controls.Add(this.peLowerLeftSecondMolar);
            this.tablePanel15.Controls.Add(this.peLowerLeftFirstMolar);
            this.tablePanel15.Controls.Add(this.peLowerLeftSecondPremolar);
            this.tablePanel15.Controls.Add(this.peLowerLeftFirstPremolar);
            this.tablePanel15.Controls.Add(this.peLowerLeftCanine);
            this.tablePanel15.Controls.Add(this.peLowerLeftLateralIncisor);
            this.tablePanel15.Controls.Add(this.peLowerLeftCentralIncisor);
            this.tablePanel15.Controls.Add(this.peLowerRightCentralIncisor);
            this.tablePanel15.Controls.Add(this.peLowerRightLateralIncisor);
            this.tablePanel15.Controls.Add(this.peLowerRightCanine);
            this.tablePanel15.Controls.Add(this.peLowerRightFirstPremolar);
            this.tablePanel15.Controls.Add(this.peLowerRightSecondPremolar);
            this.tablePanel15.Controls.Add(this.peLowerRightFirstMolar);
            this.tablePanel15.Controls.Add(this.peLowerRightSecondMolar);
            this.tablePanel15.Controls.Add(this.peLowerRightThirdMolar);
            this.tablePanel15.Controls.Add(this.peUpperLeftThirdMolar);
            this.tablePanel15.Controls.Add(this.peUpperLeftSecondMolar);
            this.tablePanel15.Controls.Add(this.peUpperLeftFirstMolar);
            this.tablePanel15.Controls.Add(this.peUpperLeftSecondPremolar);
            this.tablePanel15.Controls.Add(this.peUpperLeftFirstPremolar);
            this.tablePanel15.Controls.Add(this.peUpperLeftCanine);
            this.tablePanel15.Controls.Add(this.peUpperLeftLateralIncisor);
            this.tablePanel15.Controls.Add(this.peUpperLeftCentralIncisor);
            this.tablePanel15.Controls.Add(this.peUpperRightCentralIncisor);
            this.tablePanel15.Controls.Add(this.peUpperRightLateralIncisor);
            this.tablePanel15.Controls.Add(this.peUpperRightCanine);
            this.tablePanel15.Controls.Add(this.peUpperRightFirstPremolar);
            this.tablePanel15.Controls.Add(this.peUpperRightSecondPremolar);
            this.tablePanel15.Controls.Add(this.peUpperRightFirstMolar);
            this.tablePanel15.Controls.Add(this.peUpperRightSecondMolar);
            this.tablePanel15.Controls.Add(this.peUpperRightThirdMolar);
            this.tablePanel15.Controls.Add(this.labelControl6);
            this.tablePanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel15.Location = new System.Drawing.Point(9, 45);
            this.tablePanel15.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel15.Name = "tablePanel15";
            this.tablePanel13.SetRow(this.tablePanel15, 1);
        }

        #endregion
    }
}

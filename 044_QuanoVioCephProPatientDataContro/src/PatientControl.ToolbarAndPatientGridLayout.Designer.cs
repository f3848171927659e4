#region Using directives

using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

#endregion

namespace QuanoVio.CephPro.PatientDataControl
{
    partial class PatientControl
    {
        private void InitializeComponentPart2()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tpAiShow.SetRow(this.pictureEdit1, 0);
            this.pictureEdit1.Size = new System.Drawing.Size(44, 34);
            this.pictureEdit1.TabIndex = 0;
            // 
            // btnRefreshData
            // 
            this.btnRefreshData.AutoSize = true;
            this.btnRefreshData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tablePanel2.SetColumn(this.btnRefreshData, 2);
            this.btnRefreshData.ImageOptions.SvgImage = QuanoVio.CephPro.PatientDataControl.Properties.Resources.Liebiaoshuaxin;
            this.btnRefreshData.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btnRefreshData.Location = new System.Drawing.Point(442, 5);
            this.btnRefreshData.Name = "btnRefreshData";
            this.tablePanel2.SetRow(this.btnRefreshData, 0);
            this.btnRefreshData.Size = new System.Drawing.Size(37, 35);
            this.btnRefreshData.TabIndex = 34;
            this.btnRefreshData.ToolTip = "同步";
            this.btnRefreshData.Click += new System.EventHandler(this.btnRefreshData_Click);
            // 
            // beSearch
            // 
            this.tablePanel2.SetColumn(this.beSearch, 1);
            this.beSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beSearch.Location = new System.Drawing.Point(173, 3);
            this.beSearch.MenuManager = this.barManager1;
            this.beSearch.Name = "beSearch";
            this.beSearch.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.beSearch.Properties.Appearance.Options.UseFont = true;
            this.beSearch.Properties.AutoHeight = false;
            editorButtonImageOptions1.SvgImageSize = new System.Drawing.Size(20, 20);
            editorButtonImageOptions2.SvgImageSize = new System.Drawing.Size(20, 20);
            editorButtonImageOptions3.SvgImage = QuanoVio.CephPro.PatientDataControl.Properties.Resources.Shaixuan;
            editorButtonImageOptions3.SvgImageSize = new System.Drawing.Size(20, 20);
            this.beSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, false, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "高级筛选", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.beSearch.Properties.CloseOnLostFocus = false;
            this.beSearch.Properties.CloseOnOuterMouseClick = false;
            this.beSearch.Properties.FocusPopupControl = false;
            this.beSearch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.beSearch.Properties.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.beSearch_Properties_KeyPress);
            this.tablePanel2.SetRow(this.beSearch, 0);
            this.beSearch.Size = new System.Drawing.Size(263, 40);
            this.beSearch.TabIndex = 33;
            this.beSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beSearch_ButtonClick);
            this.beSearch.EditValueChanged += new System.EventHandler(this.beSearch_EditValueChanged);
            // 
            // tablePanelSpace
            // 
            this.tablePanelSpace.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 10F)});
            this.tablePanelSpace.Controls.Add(this.progressBarSpace);
            this.tablePanelSpace.Controls.Add(this.peSpace);
            this.tablePanelSpace.Controls.Add(this.labelSpace);
            this.tablePanel2.SetColumn(this.tablePanelSpace, 9);
            this.tablePanelSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelSpace.Location = new System.Drawing.Point(1296, 3);
            this.tablePanelSpace.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tablePanelSpace.Name = "tablePanelSpace";
            this.tablePanel2.SetRow(this.tablePanelSpace, 0);
            this.tablePanelSpace.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F)});
            this.tablePanelSpace.Size = new System.Drawing.Size(196, 40);
            this.tablePanelSpace.TabIndex = 18;
            this.tablePanelSpace.Visible = false;
            // 
            // progressBarSpace
            // 
            this.tablePanelSpace.SetColumn(this.progressBarSpace, 1);
            this.progressBarSpace.Location = new System.Drawing.Point(53, 23);
            this.progressBarSpace.MenuManager = this.barManager1;
            this.progressBarSpace.Name = "progressBarSpace";
            this.tablePanelSpace.SetRow(this.progressBarSpace, 1);
            this.progressBarSpace.Size = new System.Drawing.Size(140, 14);
            this.progressBarSpace.TabIndex = 3;
            // 
            // peSpace
            // 
            this.tablePanelSpace.SetColumn(this.peSpace, 0);
            this.peSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peSpace.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.Space;
            this.peSpace.Location = new System.Drawing.Point(3, 3);
            this.peSpace.MenuManager = this.barManager1;
            this.peSpace.Name = "peSpace";
            this.peSpace.Properties.AllowFocused = false;
            this.peSpace.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peSpace.Properties.Appearance.Options.UseBackColor = true;
            this.peSpace.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peSpace.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peSpace.Properties.ShowMenu = false;
            this.peSpace.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanelSpace.SetRow(this.peSpace, 0);
            this.tablePanelSpace.SetRowSpan(this.peSpace, 2);
            this.peSpace.Size = new System.Drawing.Size(44, 34);
            this.peSpace.TabIndex = 2;
            // 
            // labelSpace
            // 
            this.labelSpace.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelSpace.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelSpace.Appearance.Options.UseBackColor = true;
            this.labelSpace.Appearance.Options.UseFont = true;
            this.tablePanelSpace.SetColumn(this.labelSpace, 1);
            this.labelSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSpace.Location = new System.Drawing.Point(55, 4);
            this.labelSpace.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.labelSpace.Name = "labelSpace";
            this.tablePanelSpace.SetRow(this.labelSpace, 0);
            this.labelSpace.Size = new System.Drawing.Size(136, 12);
            this.labelSpace.TabIndex = 0;
            // 
            // btnSmartLoadData
            // 
            this.btnSmartLoadData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSmartLoadData.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.btnSmartLoadData, 7);
            this.btnSmartLoadData.ImageOptions.Image = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.SmartImportNormal;
            this.btnSmartLoadData.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnSmartLoadData.Location = new System.Drawing.Point(778, 5);
            this.btnSmartLoadData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSmartLoadData.Name = "btnSmartLoadData";
            this.tablePanel2.SetRow(this.btnSmartLoadData, 0);
            this.btnSmartLoadData.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnSmartLoadData.Size = new System.Drawing.Size(134, 36);
            this.btnSmartLoadData.TabIndex = 17;
            this.btnSmartLoadData.Click += new System.EventHandler(this.btnSmartLoadData_Click);
            this.btnSmartLoadData.MouseEnter += new System.EventHandler(this.btnSmartLoadData_MouseEnter);
            this.btnSmartLoadData.MouseLeave += new System.EventHandler(this.btnSmartLoadData_MouseLeave);
            // 
            // btnLoadDatafromXmls
            // 
            this.btnLoadDatafromXmls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadDatafromXmls.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.btnLoadDatafromXmls, 5);
            this.btnLoadDatafromXmls.ImageOptions.Image = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.ImportDataNormal;
            this.btnLoadDatafromXmls.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnLoadDatafromXmls.Location = new System.Drawing.Point(630, 5);
            this.btnLoadDatafromXmls.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLoadDatafromXmls.Name = "btnLoadDatafromXmls";
            this.tablePanel2.SetRow(this.btnLoadDatafromXmls, 0);
            this.btnLoadDatafromXmls.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnLoadDatafromXmls.Size = new System.Drawing.Size(134, 36);
            this.btnLoadDatafromXmls.TabIndex = 16;
            this.btnLoadDatafromXmls.Click += new System.EventHandler(this.btnLoadDatafromXmls_Click);
            this.btnLoadDatafromXmls.MouseEnter += new System.EventHandler(this.btnLoadDatafromXmls_MouseEnter);
            this.btnLoadDatafromXmls.MouseLeave += new System.EventHandler(this.btnLoadDatafromXmls_MouseLeave);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.panelControl1, 13);
            this.panelControl1.Controls.Add(this.tablePanelPatientNum);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(1660, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.tablePanel2.SetRow(this.panelControl1, 0);
            this.panelControl1.Size = new System.Drawing.Size(210, 46);
            this.panelControl1.TabIndex = 12;
            // 
            // tablePanelPatientNum
            // 
            this.tablePanelPatientNum.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 10F)});
            this.tablePanelPatientNum.Controls.Add(this.labelpcount);
            this.tablePanelPatientNum.Controls.Add(this.pePatsNum);
            this.tablePanelPatientNum.Controls.Add(this.labelpcont);
            this.tablePanelPatientNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelPatientNum.Location = new System.Drawing.Point(0, 0);
            this.tablePanelPatientNum.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanelPatientNum.Name = "tablePanelPatientNum";
            this.tablePanelPatientNum.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F)});
            this.tablePanelPatientNum.Size = new System.Drawing.Size(210, 46);
            this.tablePanelPatientNum.TabIndex = 2;
            // 
            // labelpcount
            // 
            this.labelpcount.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelpcount.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelpcount.Appearance.Options.UseBackColor = true;
            this.labelpcount.Appearance.Options.UseFont = true;
            this.labelpcount.Appearance.Options.UseTextOptions = true;
            this.labelpcount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tablePanelPatientNum.SetColumn(this.labelpcount, 1);
            this.labelpcount.Location = new System.Drawing.Point(50, 24);
            this.labelpcount.Margin = new System.Windows.Forms.Padding(0);
            this.labelpcount.Name = "labelpcount";
            this.tablePanelPatientNum.SetRow(this.labelpcount, 1);
            this.labelpcount.Size = new System.Drawing.Size(90, 20);
            this.labelpcount.TabIndex = 1;
            this.labelpcount.Text = "当前患者数量";
            // 
            // pePatsNum
            // 
            this.tablePanelPatientNum.SetColumn(this.pePatsNum, 0);
            this.pePatsNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePatsNum.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.PatsNum;
            this.pePatsNum.Location = new System.Drawing.Point(3, 3);
            this.pePatsNum.MenuManager = this.barManager1;
            this.pePatsNum.Name = "pePatsNum";
            this.pePatsNum.Properties.AllowFocused = false;
            this.pePatsNum.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pePatsNum.Properties.Appearance.Options.UseBackColor = true;
            this.pePatsNum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pePatsNum.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pePatsNum.Properties.ShowMenu = false;
            this.pePatsNum.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tablePanelPatientNum.SetRow(this.pePatsNum, 0);
            this.tablePanelPatientNum.SetRowSpan(this.pePatsNum, 2);
            this.pePatsNum.Size = new System.Drawing.Size(44, 40);
            this.pePatsNum.TabIndex = 2;
            // 
            // labelpcont
            // 
            this.labelpcont.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelpcont.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.labelpcont.Appearance.Options.UseBackColor = true;
            this.labelpcont.Appearance.Options.UseFont = true;
            this.tablePanelPatientNum.SetColumn(this.labelpcont, 1);
            this.labelpcont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelpcont.Location = new System.Drawing.Point(50, 0);
            this.labelpcont.Margin = new System.Windows.Forms.Padding(0);
            this.labelpcont.Name = "labelpcont";
            this.tablePanelPatientNum.SetRow(this.labelpcont, 0);
            this.labelpcont.Size = new System.Drawing.Size(160, 23);
            this.labelpcont.TabIndex = 0;
            this.labelpcont.Text = "65人";
            // 
            // buttonCreatePatient
            // 
            this.buttonCreatePatient.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonCreatePatient.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablePanel2.SetColumn(this.buttonCreatePatient, 3);
            this.buttonCreatePatient.ImageOptions.Image = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.CreatePatientNormal;
            this.buttonCreatePatient.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.buttonCreatePatient.Location = new System.Drawing.Point(486, 5);
            this.buttonCreatePatient.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCreatePatient.Name = "buttonCreatePatient";
            this.tablePanel2.SetRow(this.buttonCreatePatient, 0);
            this.buttonCreatePatient.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonCreatePatient.Size = new System.Drawing.Size(130, 36);
            this.buttonCreatePatient.TabIndex = 1;
            this.buttonCreatePatient.Click += new System.EventHandler(this.buttonCreatePatient_Click);
            this.buttonCreatePatient.MouseEnter += new System.EventHandler(this.buttonCreatePatient_MouseEnter);
            this.buttonCreatePatient.MouseLeave += new System.EventHandler(this.buttonCreatePatient_MouseLeave);
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(flpMainContainer);
            this.panelControl7.Location = new System.Drawing.Point(613, 515);
            this.panelControl7.Margin = new System.Windows.Forms.Padding(2, 3, 2, 0);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(1259, 512);
            this.panelControl7.TabIndex = 12;
            // 
            // flpMainContainer
            // 
            this.flpMainContainer.AutoScroll = true;
            this.flpMainContainer.BackColor = System.Drawing.Color.White;
            this.flpMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMainContainer.Location = new System.Drawing.Point(2, 2);
            this.flpMainContainer.Name = "flpMainContainer";
            this.flpMainContainer.Size = new System.Drawing.Size(1255, 508);
            this.flpMainContainer.TabIndex = 0;
            this.flpMainContainer.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flpMainContainer_ControlRemoved);
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.tpPatients);
            this.panelControl6.Location = new System.Drawing.Point(2, 52);
            this.panelControl6.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(607, 975);
            this.panelControl6.TabIndex = 11;
            // 
            // tpPatients
            // 
            this.tpPatients.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 1F)});
            this.tpPatients.Controls.Add(this.panelControl12);
            this.tpPatients.Controls.Add(this.stackPanel1);
            this.tpPatients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpPatients.Location = new System.Drawing.Point(2, 2);
            this.tpPatients.Margin = new System.Windows.Forms.Padding(0);
            this.tpPatients.Name = "tpPatients";
            this.tpPatients.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 0.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 68.600045F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 163.1995F, false),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 0.5F)});
            this.tpPatients.Size = new System.Drawing.Size(603, 971);
            this.tpPatients.TabIndex = 22;
            // 
            // panelControl12
            // 
            this.tpPatients.SetColumn(this.panelControl12, 0);
            this.panelControl12.Controls.Add(this.gridMain);
            this.panelControl12.Controls.Add(this.tabHeightQuery);
            this.panelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl12.Location = new System.Drawing.Point(3, 4);
            this.panelControl12.Name = "panelControl12";
            this.tpPatients.SetRow(this.panelControl12, 1);
            this.tpPatients.SetRowSpan(this.panelControl12, 3);
            this.panelControl12.Size = new System.Drawing.Size(597, 964);
            this.panelControl12.TabIndex = 25;
            // 
            // gridMain
            // 
            this.gridMain.DataSource = this.virtualServerModeSource1;
            this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMain.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.gridMain.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridMain.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.gridMain.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridMain.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.gridMain.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridMain.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.gridMain.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridMain.EmbeddedNavigator.Buttons.First.Enabled = false;
            this.gridMain.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridMain.EmbeddedNavigator.Buttons.Last.Enabled = false;
            this.gridMain.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridMain.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridMain.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridMain.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridMain.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridMain.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridMain.EmbeddedNavigator.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] {
            new DevExpress.XtraEditors.NavigatorCustomButton(0),
            new DevExpress.XtraEditors.NavigatorCustomButton(2),
            new DevExpress.XtraEditors.NavigatorCustomButton(3)
            ,new DevExpress.XtraEditors.NavigatorCustomButton(5)
            });
            this.gridMain.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.gridMain.EmbeddedNavigator.TextStringFormat = "";
            gridLevelNode1.RelationName = "Level1";
            this.gridMain.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridMain.Location = new System.Drawing.Point(2, 160);
            this.gridMain.MainView = this.bandedGridMain;
            this.gridMain.Margin = new System.Windows.Forms.Padding(0);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(593, 802);
            this.gridMain.TabIndex = 21;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridMain,
            this.gridView1,
            this.layoutView3});
            this.virtualServerModeSource1.ConfigurationChanged += new System.EventHandler<DevExpress.Data.VirtualServerModeRowsEventArgs>(this.virtualServerModeSource1_ConfigurationChanged);
            this.virtualServerModeSource1.MoreRows += new System.EventHandler<DevExpress.Data.VirtualServerModeRowsEventArgs>(this.virtualServerModeSource1_MoreRows);
            // 
            // bandedGridMain
            // 
            this.bandedGridMain.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.bandedGridMain.Appearance.HeaderPanel.Options.UseFont = true;
            this.bandedGridMain.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.bandedGridMain.Appearance.Row.Options.UseFont = true;
            this.bandedGridMain.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.bandedGridMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bandedGridMain.ColumnPanelRowHeight = 58;
            this.bandedGridMain.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colName,
            this.colId,
            this.colBirthday,
            this.colState});
            this.bandedGridMain.DetailHeight = 391;
            this.bandedGridMain.FixedLineWidth = 3;
            this.bandedGridMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.bandedGridMain.GridControl = this.gridMain;
            this.bandedGridMain.IndicatorWidth = 43;
            this.bandedGridMain.Name = "bandedGridMain";
            this.bandedGridMain.OptionsBehavior.Editable = false;
            this.bandedGridMain.OptionsCustomization.AllowBandMoving = false;
            this.bandedGridMain.OptionsCustomization.AllowColumnMoving = false;
            this.bandedGridMain.OptionsCustomization.AllowColumnResizing = false;
            this.bandedGridMain.OptionsCustomization.AllowFilter = false;
            this.bandedGridMain.OptionsCustomization.AllowGroup = false;
            this.bandedGridMain.OptionsDetail.EnableMasterViewMode = false;
            this.bandedGridMain.OptionsFilter.AllowColumnMRUFilterList = false;
            this.bandedGridMain.OptionsFilter.AllowFilterEditor = false;
            this.bandedGridMain.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.bandedGridMain.OptionsFilter.AllowMRUFilterList = false;
            this.bandedGridMain.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.bandedGridMain.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.bandedGridMain.OptionsFind.AllowFindPanel = false;
            this.bandedGridMain.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridMain.OptionsSelection.MultiSelect = true;
            this.bandedGridMain.OptionsView.ShowBands = false;
            this.bandedGridMain.OptionsView.ShowGroupPanel = false;
            this.bandedGridMain.OptionsView.ShowIndicator = false;
            this.bandedGridMain.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridMain.RowHeight = 50;
            this.bandedGridMain.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.bandedGridMain_PopupMenuShowing);
            this.bandedGridMain.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.bandedGridMain_SelectionChanged);
            this.bandedGridMain.EndSorting += new System.EventHandler(this.bandedGridMain_EndSorting);
            this.bandedGridMain.DoubleClick += new System.EventHandler(this.bandedGridMain_DoubleClick);
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Columns.Add(this.colName);
            this.gridBand1.Columns.Add(this.colBirthday);
            this.gridBand1.Columns.Add(this.colId);
            this.gridBand1.Columns.Add(this.colState);
            this.gridBand1.MinWidth = 14;
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 502;
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseTextOptions = true;
            this.colName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.Caption = "患者姓名";
            this.colName.FieldName = "PatientName";
            this.colName.MinWidth = 22;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsFilter.AllowFilter = false;
            this.colName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colName.Visible = true;
            this.colName.Width = 203;
            // 
            // colBirthday
            // 
            this.colBirthday.AppearanceCell.Options.UseTextOptions = true;
            this.colBirthday.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBirthday.AppearanceHeader.Options.UseTextOptions = true;
            this.colBirthday.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBirthday.Caption = "创建时间";
            this.colBirthday.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.colBirthday.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colBirthday.FieldName = "Createtime";
            this.colBirthday.MinWidth = 22;
            this.colBirthday.Name = "colBirthday";
            this.colBirthday.OptionsColumn.AllowEdit = false;
            this.colBirthday.OptionsFilter.AllowFilter = false;
            this.colBirthday.Visible = true;
            this.colBirthday.Width = 205;
            // 
            // colId
            // 
            this.colId.AppearanceCell.Options.UseTextOptions = true;
            this.colId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colId.AppearanceHeader.Options.UseTextOptions = true;
            this.colId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colId.Caption = "患者ID";
            this.colId.FieldName = "Code";
            this.colId.MinWidth = 22;
            this.colId.Name = "colId";
            this.colId.OptionsColumn.AllowEdit = false;
            this.colId.OptionsFilter.AllowFilter = false;
            this.colId.Width = 144;
            // 
            // colState
            // 
            this.colState.AppearanceCell.Options.UseTextOptions = true;
            this.colState.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colState.AppearanceHeader.Options.UseTextOptions = true;
            this.colState.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colState.Caption = "状态";
            this.colState.ColumnEdit = this.repositoryStateImageComboBox;
            this.colState.FieldName = "CloudState";
            this.colState.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.colState.MinWidth = 25;
            this.colState.Name = "colState";
            this.colState.OptionsColumn.AllowEdit = false;
            this.colState.OptionsColumn.AllowFocus = false;
            this.colState.OptionsColumn.AllowMove = false;
            this.colState.OptionsColumn.AllowSize = false;
            this.colState.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colState.OptionsFilter.AllowAutoFilter = false;
            this.colState.OptionsFilter.AllowFilter = false;
            this.colState.Visible = true;
            this.colState.Width = 94;
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.ColumnPanelRowHeight = 60;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMainName,
            this.colMainID,
            this.colMainCurrentTime});
            this.gridView1.DetailHeight = 391;
            this.gridView1.FixedLineWidth = 3;
            this.gridView1.GridControl = this.gridMain;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsFilter.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView1.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.gridView1.OptionsFind.AllowFindPanel = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.RowHeight = 49;
            // 
            // colMainName
            // 
            this.colMainName.AppearanceCell.Options.UseTextOptions = true;
            this.colMainName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMainName.AppearanceHeader.Options.UseTextOptions = true;
            this.colMainName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMainName.Caption = "患者姓名";
            this.colMainName.FieldName = "Name";
            this.colMainName.MinWidth = 22;
            this.colMainName.Name = "colMainName";
            this.colMainName.OptionsColumn.AllowEdit = false;
            this.colMainName.Visible = true;
            this.colMainName.VisibleIndex = 0;
            this.colMainName.Width = 215;
            // 
            // colMainID
            // 
            this.colMainID.AppearanceCell.Options.UseTextOptions = true;
            this.colMainID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMainID.AppearanceHeader.Options.UseTextOptions = true;
            this.colMainID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMainID.Caption = "患者ID";
            this.colMainID.FieldName = "Code";
            this.colMainID.MinWidth = 22;
            this.colMainID.Name = "colMainID";
            this.colMainID.OptionsColumn.AllowEdit = false;
            this.colMainID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
            this.colMainID.Visible = true;
            this.colMainID.VisibleIndex = 1;
            this.colMainID.Width = 147;
            // 
            // colMainCurrentTime
            // 
            this.colMainCurrentTime.AppearanceCell.Options.UseTextOptions = true;
            this.colMainCurrentTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMainCurrentTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colMainCurrentTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMainCurrentTime.Caption = "最近就诊时间";
            this.colMainCurrentTime.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.colMainCurrentTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colMainCurrentTime.FieldName = "FirstVisitTime";
            this.colMainCurrentTime.MinWidth = 22;
            this.colMainCurrentTime.Name = "colMainCurrentTime";
            this.colMainCurrentTime.OptionsColumn.AllowEdit = false;
            this.colMainCurrentTime.Visible = true;
            this.colMainCurrentTime.VisibleIndex = 2;
            this.colMainCurrentTime.Width = 215;
            // 
            // layoutView3
            // 
            this.layoutView3.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.layoutView3.Appearance.HeaderPanel.Options.UseFont = true;
            this.layoutView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.layoutViewColumn2,
            this.layoutViewColumn1,
            this.layoutViewColumn3});
            this.layoutView3.DetailHeight = 391;
            this.layoutView3.GridControl = this.gridMain;
            this.layoutView3.Name = "layoutView3";
            this.layoutView3.OptionsFilter.AllowColumnMRUFilterList = false;
            this.layoutView3.OptionsFilter.AllowFilterEditor = false;
            this.layoutView3.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.layoutView3.OptionsFilter.AllowMRUFilterList = false;
            this.layoutView3.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.layoutView3.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.layoutView3.OptionsFind.AllowFindPanel = false;
            this.layoutView3.OptionsSelection.MultiSelect = true;
            this.layoutView3.TemplateCard = this.layoutViewCard3;
            // 
            // layoutViewColumn2
            // 
            this.layoutViewColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.layoutViewColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutViewColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.layoutViewColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutViewColumn2.Caption = "患者姓名";
            this.layoutViewColumn2.FieldName = "Name";
            this.layoutViewColumn2.LayoutViewField = this.layoutViewField_colName;
            this.layoutViewColumn2.MinWidth = 22;
            this.layoutViewColumn2.Name = "layoutViewColumn2";
            this.layoutViewColumn2.OptionsColumn.AllowEdit = false;
            this.layoutViewColumn2.Width = 215;
            // 
            // layoutViewField_colName
            // 
            this.layoutViewField_colName.EditorPreferredWidth = 99;
            this.layoutViewField_colName.Location = new System.Drawing.Point(0, 28);
            this.layoutViewField_colName.Name = "layoutViewField_colName";
            this.layoutViewField_colName.Size = new System.Drawing.Size(203, 28);
            this.layoutViewField_colName.TextSize = new System.Drawing.Size(95, 18);
            // 
            // layoutViewColumn1
            // 
            this.layoutViewColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.layoutViewColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutViewColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.layoutViewColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutViewColumn1.Caption = "患者ID";
            this.layoutViewColumn1.FieldName = "PatientID";
            this.layoutViewColumn1.LayoutViewField = this.layoutViewField_colId;
            this.layoutViewColumn1.MinWidth = 22;
            this.layoutViewColumn1.Name = "layoutViewColumn1";
            this.layoutViewColumn1.OptionsColumn.AllowEdit = false;
            this.layoutViewColumn1.Width = 147;
            // 
            // layoutViewField_colId
            // 
            this.layoutViewField_colId.EditorPreferredWidth = 99;
            this.layoutViewField_colId.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_colId.Name = "layoutViewField_colId";
            this.layoutViewField_colId.Size = new System.Drawing.Size(203, 28);
            this.layoutViewField_colId.TextSize = new System.Drawing.Size(95, 18);
            // 
            // layoutViewColumn3
            // 
            this.layoutViewColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.layoutViewColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutViewColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.layoutViewColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutViewColumn3.Caption = "最近就诊时间";
            this.layoutViewColumn3.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.layoutViewColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.layoutViewColumn3.FieldName = "FirstVisitTime";
            this.layoutViewColumn3.LayoutViewField = this.layoutViewField_colBirthday;
            this.layoutViewColumn3.MinWidth = 22;
            this.layoutViewColumn3.Name = "layoutViewColumn3";
            this.layoutViewColumn3.OptionsColumn.AllowEdit = false;
            this.layoutViewColumn3.Width = 215;
            // 
            // layoutViewField_colBirthday
            // 
            this.layoutViewField_colBirthday.EditorPreferredWidth = 99;
            this.layoutViewField_colBirthday.Location = new System.Drawing.Point(0, 56);
            this.layoutViewField_colBirthday.Name = "layoutViewField_colBirthday";
            this.layoutViewField_colBirthday.Size = new System.Drawing.Size(203, 28);
            this.layoutViewField_colBirthday.TextSize = new System.Drawing.Size(95, 18);
            // 
            // layoutViewCard3
            // 
            this.layoutViewCard3.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colName,
            this.layoutViewField_colId,
            this.layoutViewField_colBirthday});
            this.layoutViewCard3.Name = "layoutViewTemplateCard";
            // 
            // tabHeightQuery
            // 
            this.tabHeightQuery.ColumnCount = 4;
            this.tabHeightQuery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tabHeightQuery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabHeightQuery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tabHeightQuery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabHeightQuery.Controls.Add(this.panelControl25, 1, 2);
            this.tabHeightQuery.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tabHeightQuery.Controls.Add(this.panelControl22, 0, 2);
            this.tabHeightQuery.Controls.Add(this.panelControl21, 3, 1);
            this.tabHeightQuery.Controls.Add(this.panelControl20, 2, 1);
            this.tabHeightQuery.Controls.Add(this.panelControl18, 0, 1);
            this.tabHeightQuery.Controls.Add(this.panelControl17, 3, 0);
            this.tabHeightQuery.Controls.Add(this.panelControl16, 2, 0);
            this.tabHeightQuery.Controls.Add(this.panelControl15, 1, 0);
            this.tabHeightQuery.Controls.Add(this.panelControl14, 0, 0);
        }
    }
}

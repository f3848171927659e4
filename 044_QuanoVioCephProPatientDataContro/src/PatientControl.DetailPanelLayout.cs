/*
 * Positions and styles the patient detail labels, action icons, avatar tile grid and popup menus.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class PatientControl : XtraUserControl
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientControl));
            comOrgan.SetRow(btnOrthodonticInfo, 1);
            //
            // btnOrthodonticInfo
            //
            this.btnOrthodonticInfo.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOrthodonticInfo.Size = new System.Drawing.Size(40, 19);
            this.btnOrthodonticInfo.TabIndex = 20;
            this.btnOrthodonticInfo.ToolTip = "患者详情";
            this.btnOrthodonticInfo.Click += new System.EventHandler(this.btnOrthodonticInfo_Click);

            //
            // btnQRCode
            //
            this.btnQRCode.Anchor = AnchorStyles.Right;
            this.btnQRCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnQRCode.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            comOrgan.SetColumn(this.btnQRCode, 5);
            this.btnQRCode.Enabled = false;
            this.btnQRCode.ImageOptions.SvgImage = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.QRCode;
            this.btnQRCode.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.btnQRCode.Location = new System.Drawing.Point(504, 12);
            this.btnQRCode.Name = "btnQRCode";
            comOrgan.SetRow(this.btnQRCode, 1);
            this.btnQRCode.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnQRCode.Size = new System.Drawing.Size(40, 19);
            this.btnQRCode.TabIndex = 22;
            this.btnQRCode.MouseHover += new System.EventHandler(this.btnQRCode_MouseHover);
            //
            // tablePanel12
            //
            comOrgan.SetColumn(this.tablePanel12, 0);
            this.tablePanel12.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel12.Controls.Add(this.labelControl2);
            this.tablePanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel12.Location = new System.Drawing.Point(0, 5);
            this.tablePanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel12.Name = "tablePanel12";
            comOrgan.SetRow(this.tablePanel12, 1);
            this.tablePanel12.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel12.Size = new System.Drawing.Size(398, 34);
            this.tablePanel12.TabIndex = 21;
            //
            // labelControl2
            //
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            tablePanel12.SetColumn(this.labelControl2, 0);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(2, 3);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(394, 28);
            this.tablePanel12.SetRow(this.labelControl2, 0);
            this.labelControl2.TabIndex = 15;
            this.labelControl2.Text = "患者详细信息";
            //
            // labelAttendingPhysician
            //
            this.labelAttendingPhysician.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelAttendingPhysician.Appearance.Options.UseFont = true;
            btnFileType.SetColumn(this.labelAttendingPhysician, 8);
            btnFileType.SetColumnSpan(this.labelAttendingPhysician, 2);
            this.labelAttendingPhysician.Location = new System.Drawing.Point(798, 121);
            this.labelAttendingPhysician.Name = "labelAttendingPhysician";
            btnFileType.SetRow(this.labelAttendingPhysician, 5);
            this.labelAttendingPhysician.Size = new System.Drawing.Size(8, 23);
            this.labelAttendingPhysician.TabIndex = ShowPatientCount;
            this.labelAttendingPhysician.Text = "/";
            //
            // labelControl1
            //
            this.labelControl1.Anchor = AnchorStyles.Left;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelControl1.Appearance.Options.UseFont = true;
            btnFileType.SetColumn(this.labelControl1, 7);
            btnFileType.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(706, 121);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(11, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            btnFileType.SetRow(this.labelControl1, 5);
            this.labelControl1.Size = new System.Drawing.Size(72, 24);
            this.labelControl1.TabIndex = 29;
            this.labelControl1.Text = "主治医师";
            //
            // tablePanel1
            //
            btnFileType.SetColumn(this.tablePanel1, 9);
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel1.Controls.Add(this.btnImportRecord);
            this.tablePanel1.Controls.Add(this.labelSummary);
            this.tablePanel1.Controls.Add(this.labelOpenReport);
            this.tablePanel1.Controls.Add(this.labelOverlapping);
            this.tablePanel1.Controls.Add(this.peSummary);
            this.tablePanel1.Controls.Add(this.peOpenReport);
            this.tablePanel1.Controls.Add(this.peOverlapping);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(1109, 9);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel1.Name = "tablePanel1";
            btnFileType.SetRow(this.tablePanel1, 1);
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative,1F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F)});
            btnFileType.SetRowSpan(this.tablePanel1, 8);
            this.tablePanel1.Size = new System.Drawing.Size(150, 216);
            this.tablePanel1.TabIndex = 27;
            // btnImportRecord
            //
            this.btnImportRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImportRecord.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel1.SetColumn(this.btnImportRecord, 2);
            this.btnImportRecord.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImportRecord.ImageOptions.Image")));
            this.btnImportRecord.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnImportRecord.Location = new System.Drawing.Point(123, 136);
            this.btnImportRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImportRecord.Name = "btnImportRecord";
            tablePanel1.SetRow(this.btnImportRecord, 4);
            this.btnImportRecord.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnImportRecord.Size = new System.Drawing.Size(24, 22);
            this.btnImportRecord.TabIndex = 13;
            this.btnImportRecord.Visible = false;
            this.btnImportRecord.Click += new System.EventHandler(this.BtnImportRecord_Click);
            this.btnImportRecord.MouseEnter += new System.EventHandler(this.btnImportRecord_MouseEnter);
            this.btnImportRecord.MouseLeave += new System.EventHandler(this.btnImportRecord_MouseLeave);
            //
            // labelSummary
            //
            this.labelSummary.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labelSummary.Appearance.Options.UseFont = true;
            this.labelSummary.Appearance.Options.UseTextOptions = true;
            this.labelSummary.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelSummary.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            tablePanel1.SetColumn(this.labelSummary, 1);
            this.labelSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSummary.Location = new System.Drawing.Point(31, 168);
            this.labelSummary.Margin = new System.Windows.Forms.Padding(1);
            this.labelSummary.Name = "labelSummary";
            tablePanel1.SetRow(this.labelSummary, 5);
            this.labelSummary.Size = new System.Drawing.Size(88, 23);
            this.labelSummary.TabIndex = 42;
            this.labelSummary.Text = "总结";
            this.labelSummary.ToolTip = "病例总结";
            this.labelSummary.Click += new System.EventHandler(this.btnOrder_Click);
            //
            // labelOpenReport
            //
            this.labelOpenReport.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labelOpenReport.Appearance.Options.UseFont = true;
            this.labelOpenReport.Appearance.Options.UseTextOptions = true;
            this.labelOpenReport.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelOpenReport.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            tablePanel1.SetColumn(this.labelOpenReport, 1);
            this.labelOpenReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOpenReport.Location = new System.Drawing.Point(31, 104);
            this.labelOpenReport.Margin = new System.Windows.Forms.Padding(1);
            this.labelOpenReport.Name = "labelOpenReport";
            tablePanel1.SetRow(this.labelOpenReport, 3);
            this.labelOpenReport.Size = new System.Drawing.Size(88, 23);
            this.labelOpenReport.TabIndex = 41;
            this.labelOpenReport.Text = "报告";
            this.labelOpenReport.ToolTip = "打开报告";
            this.labelOpenReport.Click += new System.EventHandler(this.BtnOpenReport_Click);
            //
            // labelOverlapping
            //
            this.labelOverlapping.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labelOverlapping.Appearance.Options.UseFont = true;
            this.labelOverlapping.Appearance.Options.UseTextOptions = true;
            this.labelOverlapping.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelOverlapping.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            tablePanel1.SetColumn(this.labelOverlapping, 1);
            this.labelOverlapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOverlapping.Location = new System.Drawing.Point(31, 40);
            this.labelOverlapping.Margin = new System.Windows.Forms.Padding(1);
            this.labelOverlapping.Name = "labelOverlapping";
            tablePanel1.SetRow(this.labelOverlapping, 1);
            this.labelOverlapping.Size = new System.Drawing.Size(88, 23);
            this.labelOverlapping.TabIndex = 40;
            this.labelOverlapping.Text = "重叠";
            this.labelOverlapping.ToolTip = "重叠";
            this.labelOverlapping.Click += new System.EventHandler(this.btnOverlapping_Click);
            //
            // peSummary
            //
            tablePanel1.SetColumn(this.peSummary, 1);
            this.peSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peSummary.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.SummaryExport;
            this.peSummary.Location = new System.Drawing.Point(33, 131);
            this.peSummary.MenuManager = this.barManager1;
            this.peSummary.Name = "peSummary";
            this.peSummary.Properties.AllowFocused = false;
            this.peSummary.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peSummary.Properties.Appearance.Options.UseBackColor = true;
            this.peSummary.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peSummary.Properties.PictureAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.peSummary.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peSummary.Properties.SvgImageSize = new System.Drawing.Size(ShowPatientCount, ShowPatientCount);
            tablePanel1.SetRow(this.peSummary, 4);
            this.peSummary.Size = new System.Drawing.Size(84, 33);
            this.peSummary.TabIndex = 39;
            this.peSummary.ToolTip = "病例总结";
            this.peSummary.Click += new System.EventHandler(this.btnOrder_Click);
            //
            // peOpenReport
            //
            tablePanel1.SetColumn(this.peOpenReport, 1);
            this.peOpenReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peOpenReport.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.OpenReport;
            this.peOpenReport.Location = new System.Drawing.Point(33, 67);
            this.peOpenReport.MenuManager = this.barManager1;
            this.peOpenReport.Name = "peOpenReport";
            this.peOpenReport.Properties.AllowFocused = false;
            this.peOpenReport.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peOpenReport.Properties.Appearance.Options.UseBackColor = true;
            this.peOpenReport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peOpenReport.Properties.PictureAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.peOpenReport.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peOpenReport.Properties.SvgImageSize = new System.Drawing.Size(ShowPatientCount, ShowPatientCount);
            tablePanel1.SetRow(this.peOpenReport, 2);
            this.peOpenReport.Size = new System.Drawing.Size(84, 33);
            this.peOpenReport.TabIndex = 38;
            this.peOpenReport.ToolTip = "打开报告";
            this.peOpenReport.Click += new System.EventHandler(this.BtnOpenReport_Click);
            //
            // peOverlapping
            //
            tablePanel1.SetColumn(this.peOverlapping, 1);
            this.peOverlapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peOverlapping.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.OverlapSvg;
            this.peOverlapping.Location = new System.Drawing.Point(33, 3);
            this.peOverlapping.MenuManager = this.barManager1;
            this.peOverlapping.Name = "peOverlapping";
            this.peOverlapping.Properties.AllowFocused = false;
            this.peOverlapping.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peOverlapping.Properties.Appearance.Options.UseBackColor = true;
            this.peOverlapping.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peOverlapping.Properties.Caption.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peOverlapping.Properties.Caption.Appearance.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.peOverlapping.Properties.Caption.Appearance.Options.UseBackColor = true;
            this.peOverlapping.Properties.Caption.Appearance.Options.UseFont = true;
            this.peOverlapping.Properties.Caption.Appearance.Options.UseTextOptions = true;
            this.peOverlapping.Properties.Caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.peOverlapping.Properties.Caption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.peOverlapping.Properties.Caption.ContentPadding = new System.Windows.Forms.Padding(0);
            this.peOverlapping.Properties.Caption.Offset = new System.Drawing.Point(0, 0);
            this.peOverlapping.Properties.PictureAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.peOverlapping.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peOverlapping.Properties.SvgImageSize = new System.Drawing.Size(ShowPatientCount, ShowPatientCount);
            tablePanel1.SetRow(this.peOverlapping, 0);
            this.peOverlapping.Size = new System.Drawing.Size(84, 33);
            this.peOverlapping.TabIndex = 37;
            this.peOverlapping.ToolTip = "重叠";
            this.peOverlapping.Click += new System.EventHandler(this.btnOverlapping_Click);
            //
            // gridAvatar
            //
            btnFileType.SetColumn(this.gridAvatar, 1);
            this.gridAvatar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAvatar.Location = new System.Drawing.Point(10, 0);
            this.gridAvatar.MainView = this.tileViewAvatar;
            this.gridAvatar.Margin = new System.Windows.Forms.Padding(0);
            this.gridAvatar.Name = "gridAvatar";
            btnFileType.SetRow(this.gridAvatar, 0);
            btnFileType.SetRowSpan(this.gridAvatar, 8);
            this.gridAvatar.Size = new System.Drawing.Size(198, 225);
            this.gridAvatar.TabIndex = 26;
            this.gridAvatar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tileViewAvatar,
            this.gridView2});
            //
            // tileViewAvatar
            //
            this.tileViewAvatar.Appearance.EmptySpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.tileViewAvatar.Appearance.EmptySpace.Options.UseBackColor = true;
            this.tileViewAvatar.Appearance.Group.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.tileViewAvatar.Appearance.Group.Options.UseBackColor = true;
            this.tileViewAvatar.Appearance.ItemFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.tileViewAvatar.Appearance.ItemFocused.Options.UseBackColor = true;
            this.tileViewAvatar.Appearance.ItemHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.tileViewAvatar.Appearance.ItemHovered.Options.UseBackColor = true;
            this.tileViewAvatar.Appearance.ItemNormal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tileViewAvatar.Appearance.ItemNormal.Options.UseBackColor = true;
            this.tileViewAvatar.Appearance.ItemSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.tileViewAvatar.Appearance.ItemSelected.Options.UseBackColor = true;
            this.tileViewAvatar.Appearance.ViewCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.tileViewAvatar.Appearance.ViewCaption.Options.UseBackColor = true;
            this.tileViewAvatar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tileViewAvatar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.tvcImage});
            this.tileViewAvatar.ContextButtonOptions.ShowToolTips = false;
            this.tileViewAvatar.GridControl = this.gridAvatar;
            this.tileViewAvatar.Name = "tileViewAvatar";
            this.tileViewAvatar.OptionsDragDrop.ShowDropIndicators = false;
            this.tileViewAvatar.OptionsTiles.ItemBackgroundImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileViewAvatar.OptionsTiles.ItemBorderVisibility = DevExpress.XtraEditors.TileItemBorderVisibility.Never;
            this.tileViewAvatar.OptionsTiles.ItemSize = new System.Drawing.Size(220, 350);
            this.tileViewAvatar.OptionsTiles.Padding = new System.Windows.Forms.Padding(0);
            this.tileViewAvatar.OptionsTiles.ShowGroupText = false;
            //
            // tvcImage
            //
            this.tvcImage.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.tvcImage.AppearanceCell.Options.UseBackColor = true;
            this.tvcImage.AppearanceHeader.BackColor = System.Drawing.Color.White;
            this.tvcImage.AppearanceHeader.Options.UseBackColor = true;
            this.tvcImage.FieldName = "ImagePath";
            this.tvcImage.MinWidth = 25;
            this.tvcImage.Name = "tvcImage";
            this.tvcImage.Visible = true;
            this.tvcImage.VisibleIndex = 0;
            this.tvcImage.Width = 94;
            //
            // gridView2
            //
            this.gridView2.FixedLineWidth = 3;
            this.gridView2.GridControl = this.gridAvatar;
            this.gridView2.Name = "gridView2";
            //
            // labelTeethAge
            //
            this.labelTeethAge.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelTeethAge.Appearance.Options.UseFont = true;
            btnFileType.SetColumn(this.labelTeethAge, 8);
            this.labelTeethAge.Location = new System.Drawing.Point(798, 89);
            this.labelTeethAge.Name = "labelTeethAge";
            btnFileType.SetRow(this.labelTeethAge, 4);
            this.labelTeethAge.Size = new System.Drawing.Size(8, 23);
            this.labelTeethAge.TabIndex = 24;
            this.labelTeethAge.Text = "/";
            //
            // labelControl8
            //
            this.labelControl8.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelControl8.Appearance.Options.UseFont = true;
            btnFileType.SetColumn(this.labelControl8, 7);
            this.labelControl8.Location = new System.Drawing.Point(706, 89);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(11, 4, 3, 4);
            this.labelControl8.Name = "labelControl8";
            btnFileType.SetRow(this.labelControl8, 4);
            this.labelControl8.Size = new System.Drawing.Size(72, 24);
            this.labelControl8.TabIndex = 23;
            this.labelControl8.Text = "患者牙龄";
            //
            // labelAge
            //
            this.labelAge.Anchor = AnchorStyles.Left;
            this.labelAge.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelAge.Appearance.Options.UseFont = true;
            btnFileType.SetColumn(this.labelAge, 5);
            this.labelAge.Location = new System.Drawing.Point(385, 89);
            this.labelAge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelAge.Name = "labelAge";
            btnFileType.SetRow(this.labelAge, 4);
            this.labelAge.Size = new System.Drawing.Size(8, 23);
            this.labelAge.TabIndex = 12;
            this.labelAge.Text = "/";
            //
            // labelName
            //
            this.labelName.Anchor = AnchorStyles.Left;
            this.labelName.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelName.Appearance.Options.UseFont = true;
            btnFileType.SetColumn(this.labelName, 8);
            this.labelName.Location = new System.Drawing.Point(798, 57);
            this.labelName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelName.Name = "labelName";
            btnFileType.SetRow(this.labelName, 3);
            this.labelName.Size = new System.Drawing.Size(8, 23);
            this.labelName.TabIndex = 5;
            this.labelName.Text = "/";
            //
            // labelControl4
            //
            this.labelControl4.Anchor = AnchorStyles.Left;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelControl4.Appearance.Options.UseFont = true;
            btnFileType.SetColumn(this.labelControl4, 7);
            this.labelControl4.Location = new System.Drawing.Point(706, 57);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(11, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            btnFileType.SetRow(this.labelControl4, 3);
            this.labelControl4.Size = new System.Drawing.Size(72, 24);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "患者姓名";
            //
            // labelCheckTime
            //
            this.labelCheckTime.Anchor = AnchorStyles.Left;
            this.labelCheckTime.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelCheckTime.Appearance.Options.UseFont = true;
            btnFileType.SetColumn(this.labelCheckTime, 5);
            btnFileType.SetColumnSpan(this.labelCheckTime, 2);
            this.labelCheckTime.Location = new System.Drawing.Point(385, 121);
            this.labelCheckTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelCheckTime.Name = "labelCheckTime";
            btnFileType.SetRow(this.labelCheckTime, 5);
            this.labelCheckTime.Size = new System.Drawing.Size(8, 23);
            this.labelCheckTime.TabIndex = 7;
            this.labelCheckTime.Text = "/";
            //
            // labelControl12
            //
            this.labelControl12.Anchor = AnchorStyles.Left;
            this.labelControl12.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Appearance.Options.UseTextOptions = true;
            this.labelControl12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            btnFileType.SetColumn(this.labelControl12, 3);
            btnFileType.SetColumnSpan(this.labelControl12, 2);
            this.labelControl12.Location = new System.Drawing.Point(240, 89);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(11, 4, 3, 4);
            this.labelControl12.Name = "labelControl12";
            btnFileType.SetRow(this.labelControl12, 4);
            this.labelControl12.Size = new System.Drawing.Size(107, 24);
            this.labelControl12.TabIndex = 9;
            this.labelControl12.Text = "       初诊年龄";
            //
            // labelControl3
            //
            this.labelControl3.Anchor = AnchorStyles.Left;
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelControl3.Appearance.Options.UseFont = true;
            btnFileType.SetColumn(this.labelControl3, 3);
            btnFileType.SetColumnSpan(this.labelControl3, 2);
            this.labelControl3.Location = new System.Drawing.Point(240, 57);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(11, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            btnFileType.SetRow(this.labelControl3, 3);
            this.labelControl3.Size = new System.Drawing.Size(105, 24);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "       患 者  ID";
            //
            // labelControl6
            //
            this.labelControl6.Anchor = AnchorStyles.Left;
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelControl6.Appearance.Options.UseFont = true;
            btnFileType.SetColumn(this.labelControl6, 3);
            btnFileType.SetColumnSpan(this.labelControl6, 2);
            this.labelControl6.Location = new System.Drawing.Point(240, 121);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(11, 4, 3, 4);
            this.labelControl6.Name = "labelControl6";
            btnFileType.SetRow(this.labelControl6, 5);
            this.labelControl6.Size = new System.Drawing.Size(107, 24);
            this.labelControl6.TabIndex = 3;
            this.labelControl6.Text = "       初诊时间";
            //
            // labelUID
            //
            this.labelUID.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.labelUID.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelUID.Appearance.Options.UseFont = true;
            btnFileType.SetColumn(this.labelUID, 5);
            btnFileType.SetColumnSpan(this.labelUID, 2);
            this.labelUID.Location = new System.Drawing.Point(385, 57);
            this.labelUID.Name = "labelUID";
            btnFileType.SetRow(this.labelUID, 3);
            this.labelUID.Size = new System.Drawing.Size(8, 23);
            this.labelUID.TabIndex = 20;
            this.labelUID.Text = "/";
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1874, 1029);
            this.Root.TextVisible = false;
            //
            // layoutControlItem5
            //
            this.layoutControlItem5.Control = this.panelControl2;
            this.layoutControlItem5.Location = new System.Drawing.Point(611, 50);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(3, 225);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1263, 225);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            //
            // layoutControlItem8
            //
            this.layoutControlItem8.Control = this.panelControl6;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(611, 979);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            //
            // layoutControlItem1
            //
            this.layoutControlItem1.Control = this.panelControl7;
            this.layoutControlItem1.Location = new System.Drawing.Point(611, 513);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(3, 4);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1263, 516);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            //
            // layoutControlItem4
            //
            this.layoutControlItem4.Control = this.panelControl9;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 55);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(99, 50);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(1874, 50);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            //
            // layoutControlItem2
            //
            this.layoutControlItem2.Control = this.panelControl10;
            this.layoutControlItem2.Location = new System.Drawing.Point(611, 275);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(5, 125);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1263, 238);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            //
            // ppmImportData
            //
            this.ppmImportData.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnQRCode),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnBatchImportPatients)});
            this.ppmImportData.Manager = this.barManager1;
            this.ppmImportData.Name = "ppmImportData";
            //
            // ppmMainForm
            //
            this.ppmMainForm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUpload),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExportAllRecord),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnMove),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDelete)});
            this.ppmMainForm.Manager = this.barManager1;
            this.ppmMainForm.Name = "ppmMainForm";
            //
            // tablePanel8
            //
            this.tablePanel8.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 3F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 70F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 3F)});
            this.tablePanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel8.Location = new System.Drawing.Point(2, 2);
            this.tablePanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel8.Name = "tablePanel8";
            this.tablePanel8.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel8.Size = new System.Drawing.Size(552, 24);
            this.tablePanel8.TabIndex = 0;
            //
            // labelStatistics
            //
            this.labelStatistics.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labelStatistics.Appearance.Options.UseFont = true;
            this.labelStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatistics.Location = new System.Drawing.Point(7, 3);
            this.labelStatistics.Name = "labelStatistics";
            this.labelStatistics.Size = new System.Drawing.Size(154, 18);
            this.labelStatistics.TabIndex = 0;
            //
            // ceFilterOrderUsers
            //
            this.ceFilterOrderUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ceFilterOrderUsers.Location = new System.Drawing.Point(407, 3);
            this.ceFilterOrderUsers.Name = "ceFilterOrderUsers";
            this.ceFilterOrderUsers.Properties.AllowFocused = false;
            this.ceFilterOrderUsers.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ceFilterOrderUsers.Properties.Appearance.Options.UseFont = true;
            this.ceFilterOrderUsers.Properties.Caption = "筛选订单用户";
            this.ceFilterOrderUsers.Size = new System.Drawing.Size(138, 28);
            this.ceFilterOrderUsers.TabIndex = 1;
            this.ceFilterOrderUsers.Visible = false;
        }
    }
}

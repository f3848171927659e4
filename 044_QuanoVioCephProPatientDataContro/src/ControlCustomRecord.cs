/*
 * A patient-record card control, with a phase image on top, a check-date editor below it and a
 * strip of small icon buttons at the bottom for check info, export, delete and merge. The
 * constructor builds the layout, blanks the date editor's context menu and applies localized
 * tooltips. It then retunes the bottom row and fonts for a few specific primary-screen
 * working-area widths. The fields are public so owning code can attach handlers and read or set
 * the date.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common;

namespace QuanoVio.CephPro.PatientDataControl
{
    public class ControlCustomRecord : XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 检查信息
        /// </summary>
        public DevExpress.XtraEditors.PictureEdit peCheckInfo;
        /// <summary>
        /// 删除
        /// </summary>
        public DevExpress.XtraEditors.PictureEdit peClose;
        /// <summary>
        /// 日期
        /// </summary>
        public DevExpress.XtraEditors.DateEdit deCheckTime;
        /// <summary>
        /// 是否获得焦点
        /// </summary>
        public bool WhetherFocus { get; set; }
        /// <summary>
        /// 表格面板
        /// </summary>
        public DevExpress.Utils.Layout.TablePanel tpBackgroud;
        /// <summary>
        /// Fills table row 1 across columns 1–7 and starts with a placeholder image resource.
        /// </summary>
        public DevExpress.XtraEditors.PictureEdit pePhase;
        /// <summary>
        /// 导出病历
        /// </summary>
        public DevExpress.XtraEditors.PictureEdit peExportRecord;
        /// <summary>
        /// Borderless host for the four icon buttons, filling table row 4, with the icons at fixed
        /// positions inside it.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// 合并病历
        /// </summary>
        public DevExpress.XtraEditors.PictureEdit picMergeRecord;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ControlCustomRecord()
        {
            this.InitializeComponent();
            // An empty menu replaces the editor's default right-click menu.
            this.deCheckTime.ContextMenu = new System.Windows.Forms.ContextMenu();
            // Must follow InitializeComponent, which creates the picture edits and sets the
            // hard-coded tooltips this overwrites.
            this.DesignerI18N();
            if (LvPrimaryScreen.WorkingArea.Width == 1366)
            {
                peExportRecord.Dock = System.Windows.Forms.DockStyle.None;
                // Row 4 holds the icon strip and rows 1–4 are relative, so raising its weight from
                // 30 to 35 gives it 35/170 instead of 30/165 of the height left after the 2-pixel
                // top row.
                tpBackgroud.Rows[4].Height = 35;
                tpBackgroud.Rows[4].Style = DevExpress.Utils.Layout.TablePanelEntityStyle.Relative;
                deCheckTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                deCheckTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            }
            else if (LvPrimaryScreen.WorkingArea.Width == 1440)
            {
                tpBackgroud.Rows[4].Height = 35;
                tpBackgroud.Rows[4].Style = DevExpress.Utils.Layout.TablePanelEntityStyle.Relative;
                deCheckTime.Font = new System.Drawing.Font("微软雅黑", 11.5F);
            }
            else if (LvPrimaryScreen.WorkingArea.Width == 2560)
            {
                // At 2560 the layout changes only at a DPI rate of 1.75 or more, and lower rates
                // keep the designer values.
                if (LvPrimaryScreen.DPIRate >= 1.75)
                {
                    tpBackgroud.Rows[4].Height = 40;
                    tpBackgroud.Rows[4].Style = DevExpress.Utils.Layout.TablePanelEntityStyle.Relative;
                    deCheckTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    deCheckTime.Font = new System.Drawing.Font("微软雅黑", 10F);
                    peCheckInfo.Height = 25;
                    peExportRecord.Height = 25;
                    peClose.Height = 25;
                }
            }
        }

        /// <summary>
        /// 设置国际化语言
        /// </summary>
        private void DesignerI18N()
        {
            this.peExportRecord.ToolTip = I18N.I18N._("导出病历");
            this.peCheckInfo.ToolTip = I18N.I18N._("检查信息");
            this.peClose.ToolTip = I18N.I18N._("删除病历");
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a nine-column table with fixed 8- and 15-pixel columns on each side, and every
        /// child spans columns 1 to 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.tpBackgroud = new DevExpress.Utils.Layout.TablePanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.picMergeRecord = new DevExpress.XtraEditors.PictureEdit();
            this.peExportRecord = new DevExpress.XtraEditors.PictureEdit();
            this.peClose = new DevExpress.XtraEditors.PictureEdit();
            this.peCheckInfo = new DevExpress.XtraEditors.PictureEdit();
            this.pePhase = new DevExpress.XtraEditors.PictureEdit();
            this.deCheckTime = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tpBackgroud)).BeginInit();
            this.tpBackgroud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMergeRecord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExportRecord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peCheckInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pePhase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCheckTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCheckTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tpBackgroud
            // 
            this.tpBackgroud.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tpBackgroud.Appearance.Options.UseBackColor = true;
            this.tpBackgroud.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 8F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 15F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 8F)});
            this.tpBackgroud.Controls.Add(this.panelControl1);
            this.tpBackgroud.Controls.Add(this.pePhase);
            this.tpBackgroud.Controls.Add(this.deCheckTime);
            this.tpBackgroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpBackgroud.Location = new System.Drawing.Point(0, 0);
            this.tpBackgroud.Margin = new System.Windows.Forms.Padding(0);
            this.tpBackgroud.Name = "tpBackgroud";
            this.tpBackgroud.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F)});
            this.tpBackgroud.Size = new System.Drawing.Size(181, 171);
            this.tpBackgroud.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tpBackgroud.SetColumn(this.panelControl1, 1);
            this.tpBackgroud.SetColumnSpan(this.panelControl1, 7);
            this.panelControl1.Controls.Add(this.picMergeRecord);
            this.panelControl1.Controls.Add(this.peExportRecord);
            this.panelControl1.Controls.Add(this.peClose);
            this.panelControl1.Controls.Add(this.peCheckInfo);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(20, 144);
            this.panelControl1.Name = "panelControl1";
            this.tpBackgroud.SetRow(this.panelControl1, 4);
            this.panelControl1.Size = new System.Drawing.Size(141, 24);
            this.panelControl1.TabIndex = 6;
            // 
            // picMergeRecord
            // 
            this.picMergeRecord.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.合并_1_;
            this.picMergeRecord.Location = new System.Drawing.Point(72, 3);
            this.picMergeRecord.Margin = new System.Windows.Forms.Padding(0);
            this.picMergeRecord.Name = "picMergeRecord";
            this.picMergeRecord.Properties.AllowFocused = false;
            this.picMergeRecord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picMergeRecord.Properties.Appearance.Options.UseBackColor = true;
            this.picMergeRecord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picMergeRecord.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picMergeRecord.Properties.ShowMenu = false;
            this.picMergeRecord.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picMergeRecord.Size = new System.Drawing.Size(20, 20);
            this.picMergeRecord.TabIndex = 5;
            this.picMergeRecord.ToolTip = "合并治疗阶段";
            // 
            // peExportRecord
            // 
            this.peExportRecord.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.ExportRecord;
            this.peExportRecord.Location = new System.Drawing.Point(45, 3);
            this.peExportRecord.Margin = new System.Windows.Forms.Padding(0);
            this.peExportRecord.Name = "peExportRecord";
            this.peExportRecord.Properties.AllowFocused = false;
            this.peExportRecord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peExportRecord.Properties.Appearance.Options.UseBackColor = true;
            this.peExportRecord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peExportRecord.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peExportRecord.Properties.ShowMenu = false;
            this.peExportRecord.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peExportRecord.Size = new System.Drawing.Size(20, 20);
            this.peExportRecord.TabIndex = 4;
            this.peExportRecord.ToolTip = "导出病历";
            this.peExportRecord.Visible = false;
            // 
            // peClose
            // 
            this.peClose.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.Delete;
            this.peClose.Location = new System.Drawing.Point(100, 3);
            this.peClose.Margin = new System.Windows.Forms.Padding(0);
            this.peClose.Name = "peClose";
            this.peClose.Properties.AllowFocused = false;
            this.peClose.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peClose.Properties.Appearance.Options.UseBackColor = true;
            this.peClose.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peClose.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peClose.Properties.ShowMenu = false;
            this.peClose.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peClose.Size = new System.Drawing.Size(20, 20);
            this.peClose.TabIndex = 0;
            this.peClose.ToolTip = "删除病历";
            // 
            // peCheckInfo
            // 
            this.peCheckInfo.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.RecordCheckInfo;
            this.peCheckInfo.Location = new System.Drawing.Point(18, 3);
            this.peCheckInfo.Margin = new System.Windows.Forms.Padding(0);
            this.peCheckInfo.Name = "peCheckInfo";
            this.peCheckInfo.Properties.AllowFocused = false;
            this.peCheckInfo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peCheckInfo.Properties.Appearance.Options.UseBackColor = true;
            this.peCheckInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peCheckInfo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peCheckInfo.Properties.ShowMenu = false;
            this.peCheckInfo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.peCheckInfo.Size = new System.Drawing.Size(20, 20);
            this.peCheckInfo.TabIndex = 1;
            this.peCheckInfo.ToolTip = "检查信息";
            // 
            // pePhase
            // 
            this.tpBackgroud.SetColumn(this.pePhase, 1);
            this.tpBackgroud.SetColumnSpan(this.pePhase, 7);
            this.pePhase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pePhase.EditValue = global::QuanoVio.CephPro.PatientDataControl.Properties.Resources.FrontNormal;
            this.pePhase.Location = new System.Drawing.Point(20, 9);
            this.pePhase.Name = "pePhase";
            this.pePhase.Properties.AllowFocused = false;
            this.pePhase.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pePhase.Properties.Appearance.Options.UseBackColor = true;
            this.pePhase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pePhase.Properties.NullText = " ";
            this.pePhase.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pePhase.Properties.ShowMenu = false;
            this.pePhase.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.tpBackgroud.SetRow(this.pePhase, 1);
            this.pePhase.Size = new System.Drawing.Size(141, 94);
            this.pePhase.TabIndex = 3;
            // 
            // deCheckTime
            // 
            this.tpBackgroud.SetColumn(this.deCheckTime, 1);
            this.tpBackgroud.SetColumnSpan(this.deCheckTime, 7);
            this.deCheckTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deCheckTime.EditValue = null;
            this.deCheckTime.Location = new System.Drawing.Point(17, 111);
            this.deCheckTime.Margin = new System.Windows.Forms.Padding(0);
            this.deCheckTime.Name = "deCheckTime";
            this.deCheckTime.Properties.AllowFocused = false;
            this.deCheckTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.deCheckTime.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.deCheckTime.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11.5F);
            this.deCheckTime.Properties.Appearance.Options.UseBackColor = true;
            this.deCheckTime.Properties.Appearance.Options.UseFont = true;
            this.deCheckTime.Properties.Appearance.Options.UseTextOptions = true;
            this.deCheckTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this.deCheckTime.Size = new System.Drawing.Size(147, 30);
            this.deCheckTime.TabIndex = 2;
            // 
            // ControlCustomRecord
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tpBackgroud);
            this.DoubleBuffered = true;
            this.Name = "ControlCustomRecord";
            this.Size = new System.Drawing.Size(181, 171);
            ((System.ComponentModel.ISupportInitialize)(this.tpBackgroud)).EndInit();
            this.tpBackgroud.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMergeRecord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peExportRecord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peCheckInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pePhase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCheckTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCheckTime.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

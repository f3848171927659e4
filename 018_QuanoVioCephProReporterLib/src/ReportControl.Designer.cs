namespace QuanoVio.CephPro.ReporterLib
{
    partial class ReportControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPageReport = new DevExpress.XtraBars.Ribbon.RibbonPage("报告");
            this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup("文件");
            this.ribbonPageGroupInsert = new DevExpress.XtraBars.Ribbon.RibbonPageGroup("插入");
            this.ribbonPageGroupPage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup("页面");
            this.barButtonSave = new DevExpress.XtraBars.BarButtonItem();
            this.fileSaveAsItem1 = new DevExpress.XtraRichEdit.UI.FileSaveAsItem();
            this.barButtonPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExcel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonMethod = new DevExpress.XtraBars.BarButtonItem();
            this.insterTextButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.changePageColorItem1 = new DevExpress.XtraRichEdit.UI.ChangePageColorItem();
            this.editPageHeaderItem1 = new DevExpress.XtraRichEdit.UI.EditPageHeaderItem();
            this.richEditBarController1 = new DevExpress.XtraRichEdit.UI.RichEditBarController();
            this.richEdit_Report = new DevExpress.XtraRichEdit.RichEditControl();
            this.panelRight = new DevExpress.XtraEditors.PanelControl();
            this.lueRecord = new DevExpress.XtraEditors.LookUpEdit();
            this.ImageGrid = new DevExpress.XtraGrid.GridControl();
            this.tileViewImage = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.colImageScreenshot = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colImageName = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colImageTime = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.ReportGrid = new DevExpress.XtraGrid.GridControl();
            this.tileViewReport = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.colReportScreenshot = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.colReportTime = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.popupMenuImage = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnImageDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnImageSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuReport = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnReportDelete = new DevExpress.XtraBars.BarButtonItem();
            this.imageSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // barButtonSave
            // 
            this.barButtonSave.Caption = "保存";
            this.barButtonSave.Name = "barButtonSave";
            this.barButtonSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonSave_ItemClick);
            // 
            // fileSaveAsItem1
            // 
            this.fileSaveAsItem1.Caption = "另存为";
            this.fileSaveAsItem1.Name = "fileSaveAsItem1";
            this.fileSaveAsItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FileSaveAsItem1_ItemClick);
            // 
            // barButtonPreview
            // 
            this.barButtonPreview.Caption = "打印预览";
            this.barButtonPreview.Name = "barButtonPreview";
            this.barButtonPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonPreview_ItemClick);
            // 
            // barButtonExcel
            // 
            this.barButtonExcel.Caption = "导出Excel";
            this.barButtonExcel.Name = "barButtonExcel";
            this.barButtonExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonExcel_ItemClick);
            // 
            // barButtonMethod
            // 
            this.barButtonMethod.Caption = "测量表";
            this.barButtonMethod.Name = "barButtonMethod";
            this.barButtonMethod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonMethod_ItemClick);
            // 
            // insterTextButtonItem
            // 
            this.insterTextButtonItem.Caption = "文本框";
            this.insterTextButtonItem.Name = "insterTextButtonItem";
            this.insterTextButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InsterTextButtonItem_ItemClick);
            // 
            // changePageColorItem1
            // 
            this.changePageColorItem1.Caption = "页面颜色";
            this.changePageColorItem1.Name = "changePageColorItem1";
            // 
            // editPageHeaderItem1
            // 
            this.editPageHeaderItem1.Caption = "页眉";
            this.editPageHeaderItem1.Name = "editPageHeaderItem1";
            // 
            // ribbonControl
            // 
            this.ribbonPageGroupFile.ItemLinks.Add(this.barButtonSave);
            this.ribbonPageGroupFile.ItemLinks.Add(this.fileSaveAsItem1);
            this.ribbonPageGroupFile.ItemLinks.Add(this.barButtonPreview);
            this.ribbonPageGroupFile.ItemLinks.Add(this.barButtonExcel);
            this.ribbonPageGroupInsert.ItemLinks.Add(this.barButtonMethod);
            this.ribbonPageGroupInsert.ItemLinks.Add(this.insterTextButtonItem);
            this.ribbonPageGroupPage.ItemLinks.Add(this.changePageColorItem1);
            this.ribbonPageGroupPage.ItemLinks.Add(this.editPageHeaderItem1);
            this.ribbonPageReport.Groups.Add(this.ribbonPageGroupFile);
            this.ribbonPageReport.Groups.Add(this.ribbonPageGroupInsert);
            this.ribbonPageReport.Groups.Add(this.ribbonPageGroupPage);
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.Add(this.ribbonPageReport);
            // 
            // richEditBarController1
            // 
            this.richEditBarController1.Control = this.richEdit_Report;
            this.richEditBarController1.AddRange(new DevExpress.XtraRichEdit.UI.RichEditCommandBarButtonItem[] {
            this.fileSaveAsItem1,
            this.changePageColorItem1,
            this.editPageHeaderItem1});
            // 
            // richEdit_Report
            // 
            this.richEdit_Report.AllowDrop = true;
            this.richEdit_Report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEdit_Report.Name = "richEdit_Report";
            this.richEdit_Report.ContentChanged += new System.EventHandler(this.ContentChanged);
            this.richEdit_Report.DragDrop += new System.Windows.Forms.DragEventHandler(this.RichEdit_Report_DragDrop);
            this.richEdit_Report.DragOver += new System.Windows.Forms.DragEventHandler(this.RichEdit_Report_DragOver);
            this.document = this.richEdit_Report.Document;
            // 
            // lueRecord
            // 
            this.lueRecord.Dock = System.Windows.Forms.DockStyle.Top;
            this.lueRecord.Name = "lueRecord";
            this.lueRecord.EditValueChanged += new System.EventHandler(this.LueRecord_Properties_EditValueChanged);
            // 
            // colImageScreenshot
            // 
            this.colImageScreenshot.FieldName = "Screenshot";
            this.colImageScreenshot.Name = "colImageScreenshot";
            this.colImageScreenshot.Visible = true;
            // 
            // colImageName
            // 
            this.colImageName.FieldName = "ResliceName";
            this.colImageName.Name = "colImageName";
            this.colImageName.Visible = true;
            // 
            // colImageTime
            // 
            this.colImageTime.FieldName = "CreateTime";
            this.colImageTime.Name = "colImageTime";
            this.colImageTime.Visible = true;
            // 
            // tileViewImage
            // 
            this.tileViewImage.Columns.Add(this.colImageScreenshot);
            this.tileViewImage.Columns.Add(this.colImageName);
            this.tileViewImage.Columns.Add(this.colImageTime);
            this.tileViewImage.ColumnSet.BackgroundImageColumn = this.colImageScreenshot;
            this.tileViewImage.Name = "tileViewImage";
            this.tileViewImage.OptionsTiles.ItemSize = new System.Drawing.Size(200, 150);
            this.tileViewImage.TileTemplate.Add(new DevExpress.XtraGrid.Views.Tile.TileViewItemElement { Column = this.colImageName, TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft });
            this.tileViewImage.ItemDoubleClick += new DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler(this.TileView1_ItemDoubleClick);
            this.tileViewImage.ItemRightClick += new DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler(this.TileView1_ItemRightClick);
            this.tileViewImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TileView1_MouseDown);
            this.tileViewImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TileView1_MouseMove);
            // 
            // ImageGrid
            // 
            this.ImageGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImageGrid.MainView = this.tileViewImage;
            this.ImageGrid.Name = "ImageGrid";
            // 
            // colReportScreenshot
            // 
            this.colReportScreenshot.FieldName = "Screenshot";
            this.colReportScreenshot.Name = "colReportScreenshot";
            this.colReportScreenshot.Visible = true;
            // 
            // colReportTime
            // 
            this.colReportTime.FieldName = "CreateTime";
            this.colReportTime.Name = "colReportTime";
            this.colReportTime.Visible = true;
            // 
            // tileViewReport
            // 
            this.tileViewReport.Columns.Add(this.colReportScreenshot);
            this.tileViewReport.Columns.Add(this.colReportTime);
            this.tileViewReport.ColumnSet.BackgroundImageColumn = this.colReportScreenshot;
            this.tileViewReport.Name = "tileViewReport";
            this.tileViewReport.OptionsTiles.ItemSize = new System.Drawing.Size(200, 150);
            this.tileViewReport.TileTemplate.Add(new DevExpress.XtraGrid.Views.Tile.TileViewItemElement { Column = this.colReportTime, TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft });
            this.tileViewReport.ItemDoubleClick += new DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler(this.TileViewReport_ItemDoubleClick);
            this.tileViewReport.ItemRightClick += new DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler(this.TileViewReport_ItemRightClick);
            // 
            // ReportGrid
            // 
            this.ReportGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ReportGrid.Height = 300;
            this.ReportGrid.MainView = this.tileViewReport;
            this.ReportGrid.Name = "ReportGrid";
            this.ReportGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportGrid_KeyDown);
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.ImageGrid);
            this.panelRight.Controls.Add(this.ReportGrid);
            this.panelRight.Controls.Add(this.lueRecord);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Name = "panelRight";
            this.panelRight.Width = 230;
            // 
            // btnImageDelete
            // 
            this.btnImageDelete.Caption = "删除";
            this.btnImageDelete.Name = "btnImageDelete";
            this.btnImageDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnImageDelete_ItemClick);
            // 
            // btnImageSaveAs
            // 
            this.btnImageSaveAs.Caption = "另存为";
            this.btnImageSaveAs.Name = "btnImageSaveAs";
            this.btnImageSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnImageSaveAs_ItemClick);
            // 
            // popupMenuImage
            // 
            this.popupMenuImage.AddItem(this.btnImageDelete);
            this.popupMenuImage.AddItem(this.btnImageSaveAs);
            this.popupMenuImage.Name = "popupMenuImage";
            // 
            // btnReportDelete
            // 
            this.btnReportDelete.Caption = "删除";
            this.btnReportDelete.Name = "btnReportDelete";
            this.btnReportDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnReportDelete_ItemClick);
            // 
            // popupMenuReport
            // 
            this.popupMenuReport.AddItem(this.btnReportDelete);
            this.popupMenuReport.Name = "popupMenuReport";
            // 
            // imageSaveFileDialog
            // 
            this.imageSaveFileDialog.Filter = "JPEG|*.jpg|BMP|*.bmp|PNG|*.png";
            // 
            // ReportControl
            // 
            this.Controls.Add(this.richEdit_Report);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.ribbonControl);
            this.Name = "ReportControl";
            this.Size = new System.Drawing.Size(1200, 800);
            this.Load += new System.EventHandler(this.ReportControl_Load);
            this.panelRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageReport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupInsert;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPage;
        private DevExpress.XtraBars.BarButtonItem barButtonSave;
        private DevExpress.XtraRichEdit.UI.FileSaveAsItem fileSaveAsItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonPreview;
        private DevExpress.XtraBars.BarButtonItem barButtonExcel;
        private DevExpress.XtraBars.BarButtonItem barButtonMethod;
        private DevExpress.XtraBars.BarButtonItem insterTextButtonItem;
        private DevExpress.XtraRichEdit.UI.ChangePageColorItem changePageColorItem1;
        private DevExpress.XtraRichEdit.UI.EditPageHeaderItem editPageHeaderItem1;
        private DevExpress.XtraRichEdit.UI.RichEditBarController richEditBarController1;
        private DevExpress.XtraRichEdit.RichEditControl richEdit_Report;
        private DevExpress.XtraRichEdit.API.Native.Document document;
        private DevExpress.XtraEditors.PanelControl panelRight;
        private DevExpress.XtraEditors.LookUpEdit lueRecord;
        private DevExpress.XtraGrid.GridControl ImageGrid;
        private DevExpress.XtraGrid.Views.Tile.TileView tileViewImage;
        private DevExpress.XtraGrid.Columns.TileViewColumn colImageScreenshot;
        private DevExpress.XtraGrid.Columns.TileViewColumn colImageName;
        private DevExpress.XtraGrid.Columns.TileViewColumn colImageTime;
        private DevExpress.XtraGrid.GridControl ReportGrid;
        private DevExpress.XtraGrid.Views.Tile.TileView tileViewReport;
        private DevExpress.XtraGrid.Columns.TileViewColumn colReportScreenshot;
        private DevExpress.XtraGrid.Columns.TileViewColumn colReportTime;
        private DevExpress.XtraBars.PopupMenu popupMenuImage;
        private DevExpress.XtraBars.BarButtonItem btnImageDelete;
        private DevExpress.XtraBars.BarButtonItem btnImageSaveAs;
        private DevExpress.XtraBars.PopupMenu popupMenuReport;
        private DevExpress.XtraBars.BarButtonItem btnReportDelete;
        private System.Windows.Forms.SaveFileDialog imageSaveFileDialog;
    }
}

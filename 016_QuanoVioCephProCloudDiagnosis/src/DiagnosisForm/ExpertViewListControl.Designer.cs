using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuanoVio.CephPro.CloudDiagnosis.DiagnosisForm
{
    public class ExpertViewListControl : DevExpress.XtraEditors.XtraUserControl
    {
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpertViewListControl));
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition3 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition4 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition5 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition6 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition3 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition4 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition5 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan2 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan3 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan4 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan5 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan6 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement2 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement3 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement4 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement5 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement6 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement7 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            tileViewColumn1 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn2 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            tileViewColumn3 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn4 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn5 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn7 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn8 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn9 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn10 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            tileViewColumn6 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            repositoryItemPictureEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            tablePanel12 = new DevExpress.Utils.Layout.TablePanel();
            btnLastPage = new DevExpress.XtraEditors.SimpleButton();
            btnNextPage = new DevExpress.XtraEditors.SimpleButton();
            btnPrevPage = new DevExpress.XtraEditors.SimpleButton();
            btnFirstPage = new DevExpress.XtraEditors.SimpleButton();
            labelPageInfo = new DevExpress.XtraEditors.LabelControl();
            gridDiagnosis = new DevExpress.XtraGrid.GridControl();
            tileViewDiagnosis = new DevExpress.XtraGrid.Views.Tile.TileView();
            repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            repositoryItemButtonEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            layoutViewUnanswered = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            BaseInfo = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            layoutViewField_suoluetu = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            Gender = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            layoutViewField_name = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            ChiefComplaint = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            layoutViewField_num = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            Description = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            CreateTime = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            layoutViewField_layoutViewColumn2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            CanShare = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            layoutViewField_layoutViewColumn3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tablePanel1)).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tablePanel12)).BeginInit();
            tablePanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridDiagnosis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tileViewDiagnosis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewUnanswered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_suoluetu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_layoutViewColumn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_layoutViewColumn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bandedGridView1)).BeginInit();
            SuspendLayout();
            // 
            // tileViewColumn1
            // 
            tileViewColumn1.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            tileViewColumn1.AppearanceCell.Options.UseFont = true;
            tileViewColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tileViewColumn1.FieldName = "BaseInfo";
            tileViewColumn1.MinWidth = 25;
            tileViewColumn1.Name = "tileViewColumn1";
            tileViewColumn1.OptionsColumn.AllowEdit = false;
            tileViewColumn1.OptionsColumn.AllowFocus = false;
            tileViewColumn1.OptionsColumn.ShowInCustomizationForm = false;
            tileViewColumn1.OptionsColumn.ShowInExpressionEditor = false;
            tileViewColumn1.Visible = true;
            tileViewColumn1.VisibleIndex = 0;
            tileViewColumn1.Width = 97;
            // 
            // tileViewColumn2
            // 
            tileViewColumn2.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            tileViewColumn2.AppearanceCell.Options.UseFont = true;
            tileViewColumn2.AppearanceHeader.Options.UseTextOptions = true;
            tileViewColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tileViewColumn2.ColumnEdit = repositoryItemPictureEdit1;
            tileViewColumn2.FieldName = "GenderImage";
            tileViewColumn2.MinWidth = 25;
            tileViewColumn2.Name = "tileViewColumn2";
            tileViewColumn2.OptionsColumn.AllowEdit = false;
            tileViewColumn2.OptionsColumn.AllowFocus = false;
            tileViewColumn2.Visible = true;
            tileViewColumn2.VisibleIndex = 1;
            tileViewColumn2.Width = 97;
            // 
            // repositoryItemPictureEdit1
            // 
            repositoryItemPictureEdit1.AllowFocused = false;
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            repositoryItemPictureEdit1.NullText = " ";
            repositoryItemPictureEdit1.ShowMenu = false;
            repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // tileViewColumn3
            // 
            tileViewColumn3.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            tileViewColumn3.AppearanceCell.Options.UseFont = true;
            tileViewColumn3.AppearanceHeader.Options.UseTextOptions = true;
            tileViewColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            tileViewColumn3.FieldName = "EnumStr";
            tileViewColumn3.MinWidth = 25;
            tileViewColumn3.Name = "tileViewColumn3";
            tileViewColumn3.OptionsColumn.AllowEdit = false;
            tileViewColumn3.OptionsColumn.AllowFocus = false;
            tileViewColumn3.Visible = true;
            tileViewColumn3.VisibleIndex = 2;
            tileViewColumn3.Width = 97;
            // 
            // tileViewColumn4
            // 
            tileViewColumn4.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            tileViewColumn4.AppearanceCell.Options.UseFont = true;
            tileViewColumn4.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            tileViewColumn4.AppearanceHeader.Options.UseFont = true;
            tileViewColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            tileViewColumn4.FieldName = "Question";
            tileViewColumn4.MinWidth = 25;
            tileViewColumn4.Name = "tileViewColumn4";
            tileViewColumn4.OptionsColumn.AllowEdit = false;
            tileViewColumn4.OptionsColumn.AllowFocus = false;
            tileViewColumn4.Visible = true;
            tileViewColumn4.VisibleIndex = 3;
            tileViewColumn4.Width = 94;
            // 
            // tileViewColumn5
            // 
            tileViewColumn5.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            tileViewColumn5.AppearanceCell.Options.UseFont = true;
            tileViewColumn5.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            tileViewColumn5.AppearanceHeader.Options.UseFont = true;
            tileViewColumn5.FieldName = "DateTime";
            tileViewColumn5.MinWidth = 25;
            tileViewColumn5.Name = "tileViewColumn5";
            tileViewColumn5.Visible = true;
            tileViewColumn5.VisibleIndex = 4;
            tileViewColumn5.Width = 94;
            // 
            // tileViewColumn7
            // 
            tileViewColumn7.FieldName = "QuestionerInfo";
            tileViewColumn7.MinWidth = 25;
            tileViewColumn7.Name = "tileViewColumn7";
            tileViewColumn7.Visible = true;
            tileViewColumn7.VisibleIndex = 6;
            tileViewColumn7.Width = 94;
            // 
            // tileViewColumn8
            // 
            tileViewColumn8.Caption = "病历信息：";
            tileViewColumn8.FieldName = "ExpertLabel1";
            tileViewColumn8.MinWidth = 25;
            tileViewColumn8.Name = "tileViewColumn8";
            tileViewColumn8.Visible = true;
            tileViewColumn8.VisibleIndex = 7;
            tileViewColumn8.Width = 94;
            // 
            // tileViewColumn9
            // 
            tileViewColumn9.Caption = "患者主诉：";
            tileViewColumn9.FieldName = "ExpertLabel2";
            tileViewColumn9.MinWidth = 25;
            tileViewColumn9.Name = "tileViewColumn9";
            tileViewColumn9.Visible = true;
            tileViewColumn9.VisibleIndex = 8;
            tileViewColumn9.Width = 94;
            // 
            // tileViewColumn10
            // 
            tileViewColumn10.Caption = "患者姓名：";
            tileViewColumn10.FieldName = "ExpertLabel3";
            tileViewColumn10.MinWidth = 25;
            tileViewColumn10.Name = "tileViewColumn10";
            tileViewColumn10.Visible = true;
            tileViewColumn10.VisibleIndex = 9;
            tileViewColumn10.Width = 94;
            // 
            // tileViewColumn6
            // 
            tileViewColumn6.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            tileViewColumn6.AppearanceCell.Options.UseFont = true;
            tileViewColumn6.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            tileViewColumn6.AppearanceHeader.Options.UseFont = true;
            tileViewColumn6.ColumnEdit = repositoryItemPictureEdit3;
            tileViewColumn6.FieldName = "ShareImage";
            tileViewColumn6.MinWidth = 25;
            tileViewColumn6.Name = "tileViewColumn6";
            tileViewColumn6.Visible = true;
            tileViewColumn6.VisibleIndex = 5;
            tileViewColumn6.Width = 94;
            // 
            // repositoryItemPictureEdit3
            // 
            repositoryItemPictureEdit3.AllowFocused = false;
            repositoryItemPictureEdit3.Name = "repositoryItemPictureEdit3";
            repositoryItemPictureEdit3.NullText = " ";
            repositoryItemPictureEdit3.ShowMenu = false;
            repositoryItemPictureEdit3.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F) });
            tablePanel1.Controls.Add(tablePanel12);
            tablePanel1.Controls.Add(gridDiagnosis);
            tablePanel1.Dock = DockStyle.Fill;
            tablePanel1.Location = new Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 35F) });
            tablePanel1.Size = new Size(737, 819);
            tablePanel1.TabIndex = 0;
            // 
            // tablePanel12
            // 
            tablePanel1.SetColumn(tablePanel12, 0);
            tablePanel12.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F) });
            tablePanel12.Controls.Add(btnLastPage);
            tablePanel12.Controls.Add(btnNextPage);
            tablePanel12.Controls.Add(btnPrevPage);
            tablePanel12.Controls.Add(btnFirstPage);
            tablePanel12.Controls.Add(labelPageInfo);
            tablePanel12.Dock = DockStyle.Fill;
            tablePanel12.Location = new Point(0, 784);
            tablePanel12.Margin = new Padding(0);
            tablePanel12.Name = "tablePanel12";
            tablePanel1.SetRow(tablePanel12, 1);
            tablePanel12.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F) });
            tablePanel12.Size = new Size(737, 35);
            tablePanel12.TabIndex = 25;
            // 
            // btnLastPage
            // 
            btnLastPage.Appearance.BackColor = Color.Transparent;
            btnLastPage.Appearance.Options.UseBackColor = true;
            btnLastPage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel12.SetColumn(btnLastPage, 4);
            btnLastPage.Dock = DockStyle.Fill;
            btnLastPage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            btnLastPage.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnLastPage.ImageOptions.SvgImage");
            btnLastPage.ImageOptions.SvgImageSize = new Size(18, 18);
            btnLastPage.Location = new Point(617, 3);
            btnLastPage.Name = "btnLastPage";
            tablePanel12.SetRow(btnLastPage, 0);
            btnLastPage.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnLastPage.Size = new Size(117, 29);
            btnLastPage.TabIndex = 4;
            btnLastPage.Click += btnLastPage_Click;
            // 
            // btnNextPage
            // 
            btnNextPage.Appearance.BackColor = Color.Transparent;
            btnNextPage.Appearance.Options.UseBackColor = true;
            btnNextPage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel12.SetColumn(btnNextPage, 3);
            btnNextPage.Dock = DockStyle.Fill;
            btnNextPage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            btnNextPage.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnNextPage.ImageOptions.SvgImage");
            btnNextPage.ImageOptions.SvgImageSize = new Size(18, 18);
            btnNextPage.Location = new Point(494, 3);
            btnNextPage.Name = "btnNextPage";
            tablePanel12.SetRow(btnNextPage, 0);
            btnNextPage.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnNextPage.Size = new Size(117, 29);
            btnNextPage.TabIndex = 3;
            btnNextPage.Click += btnNextPage_Click;
            // 
            // btnPrevPage
            // 
            btnPrevPage.Appearance.BackColor = Color.Transparent;
            btnPrevPage.Appearance.Options.UseBackColor = true;
            btnPrevPage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel12.SetColumn(btnPrevPage, 1);
            btnPrevPage.Dock = DockStyle.Fill;
            btnPrevPage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            btnPrevPage.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnPrevPage.ImageOptions.SvgImage");
            btnPrevPage.ImageOptions.SvgImageSize = new Size(18, 18);
            btnPrevPage.Location = new Point(126, 3);
            btnPrevPage.Name = "btnPrevPage";
            tablePanel12.SetRow(btnPrevPage, 0);
            btnPrevPage.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnPrevPage.Size = new Size(117, 29);
            btnPrevPage.TabIndex = 2;
            btnPrevPage.Click += btnPrevPage_Click;
            // 
            // btnFirstPage
            // 
            btnFirstPage.Appearance.BackColor = Color.Transparent;
            btnFirstPage.Appearance.Options.UseBackColor = true;
            btnFirstPage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel12.SetColumn(btnFirstPage, 0);
            btnFirstPage.Dock = DockStyle.Fill;
            btnFirstPage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            btnFirstPage.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnFirstPage.ImageOptions.SvgImage");
            btnFirstPage.ImageOptions.SvgImageSize = new Size(18, 18);
            btnFirstPage.Location = new Point(3, 3);
            btnFirstPage.Name = "btnFirstPage";
            tablePanel12.SetRow(btnFirstPage, 0);
            btnFirstPage.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnFirstPage.Size = new Size(117, 29);
            btnFirstPage.TabIndex = 1;
            btnFirstPage.Click += btnFirstPage_Click;
            // 
            // labelPageInfo
            // 
            labelPageInfo.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelPageInfo.Appearance.Options.UseFont = true;
            labelPageInfo.Appearance.Options.UseTextOptions = true;
            labelPageInfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tablePanel12.SetColumn(labelPageInfo, 2);
            labelPageInfo.Dock = DockStyle.Fill;
            labelPageInfo.Location = new Point(249, 3);
            labelPageInfo.Name = "labelPageInfo";
            tablePanel12.SetRow(labelPageInfo, 0);
            labelPageInfo.Size = new Size(240, 29);
            labelPageInfo.TabIndex = 0;
            // 
            // gridDiagnosis
            // 
            tablePanel1.SetColumn(gridDiagnosis, 0);
            gridDiagnosis.Dock = DockStyle.Fill;
            gridDiagnosis.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            gridDiagnosis.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridDiagnosis.EmbeddedNavigator.Margin = new Padding(6);
            gridDiagnosis.Location = new Point(0, 0);
            gridDiagnosis.MainView = tileViewDiagnosis;
            gridDiagnosis.Margin = new Padding(0);
            gridDiagnosis.Name = "gridDiagnosis";
            gridDiagnosis.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemImageComboBox1, repositoryItemPictureEdit2, repositoryItemButtonEdit3, repositoryItemButtonEdit4, repositoryItemPictureEdit1, repositoryItemPictureEdit3 });
            tablePanel1.SetRow(gridDiagnosis, 0);
            gridDiagnosis.Size = new Size(737, 784);
            gridDiagnosis.TabIndex = 24;
            gridDiagnosis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { tileViewDiagnosis, layoutViewUnanswered, gridView2, bandedGridView1 });
            // 
            // tileViewDiagnosis
            // 
            tileViewDiagnosis.Appearance.EmptySpace.BackColor = Color.FromArgb(37, 37, 38);
            tileViewDiagnosis.Appearance.EmptySpace.Options.UseBackColor = true;
            tileViewDiagnosis.Appearance.ItemFocused.BackColor = Color.FromArgb(67, 67, 70);
            tileViewDiagnosis.Appearance.ItemFocused.BorderColor = Color.FromArgb(67, 67, 70);
            tileViewDiagnosis.Appearance.ItemFocused.Options.UseBackColor = true;
            tileViewDiagnosis.Appearance.ItemFocused.Options.UseBorderColor = true;
            tileViewDiagnosis.Appearance.ItemNormal.BorderColor = Color.FromArgb(67, 67, 70);
            tileViewDiagnosis.Appearance.ItemNormal.Options.UseBorderColor = true;
            tileViewDiagnosis.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tileViewDiagnosis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { tileViewColumn1, tileViewColumn2, tileViewColumn3, tileViewColumn4, tileViewColumn5, tileViewColumn6, tileViewColumn7, tileViewColumn8, tileViewColumn10, tileViewColumn9 });
            tileViewDiagnosis.DetailHeight = 503;
            tileViewDiagnosis.FocusBorderColor = Color.FromArgb(67, 67, 70);
            tileViewDiagnosis.GridControl = gridDiagnosis;
            tileViewDiagnosis.Name = "tileViewDiagnosis";
            tileViewDiagnosis.OptionsTiles.ItemSize = new Size(818, 197);
            tileViewDiagnosis.OptionsTiles.Orientation = Orientation.Vertical;
            tileViewDiagnosis.OptionsTiles.StretchItems = true;
            tableColumnDefinition1.Length.Value = 75D;
            tableColumnDefinition2.Length.Value = 24D;
            tableColumnDefinition3.Length.Value = 21D;
            tableColumnDefinition4.Length.Value = 404D;
            tableColumnDefinition5.Length.Value = 132D;
            tableColumnDefinition6.Length.Value = 132D;
            tileViewDiagnosis.TileColumns.Add(tableColumnDefinition1);
            tileViewDiagnosis.TileColumns.Add(tableColumnDefinition2);
            tileViewDiagnosis.TileColumns.Add(tableColumnDefinition3);
            tileViewDiagnosis.TileColumns.Add(tableColumnDefinition4);
            tileViewDiagnosis.TileColumns.Add(tableColumnDefinition5);
            tileViewDiagnosis.TileColumns.Add(tableColumnDefinition6);
            tileViewDiagnosis.TileRows.Add(tableRowDefinition1);
            tileViewDiagnosis.TileRows.Add(tableRowDefinition2);
            tileViewDiagnosis.TileRows.Add(tableRowDefinition3);
            tileViewDiagnosis.TileRows.Add(tableRowDefinition4);
            tileViewDiagnosis.TileRows.Add(tableRowDefinition5);
            tableSpan1.ColumnSpan = 6;
            tableSpan1.RowIndex = 2;
            tableSpan2.ColumnSpan = 6;
            tableSpan2.RowIndex = 1;
            tableSpan3.ColumnSpan = 6;
            tableSpan4.ColumnIndex = 2;
            tableSpan4.ColumnSpan = 4;
            tableSpan4.RowIndex = 4;
            tableSpan5.ColumnIndex = 3;
            tableSpan5.ColumnSpan = 3;
            tableSpan5.RowIndex = 3;
            tableSpan6.ColumnSpan = 2;
            tableSpan6.RowIndex = 3;
            tileViewDiagnosis.TileSpans.Add(tableSpan1);
            tileViewDiagnosis.TileSpans.Add(tableSpan2);
            tileViewDiagnosis.TileSpans.Add(tableSpan3);
            tileViewDiagnosis.TileSpans.Add(tableSpan4);
            tileViewDiagnosis.TileSpans.Add(tableSpan5);
            tileViewDiagnosis.TileSpans.Add(tableSpan6);
            tileViewItemElement1.Appearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9F);
            tileViewItemElement1.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            tileViewItemElement1.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement1.Appearance.Normal.Options.UseForeColor = true;
            tileViewItemElement1.Column = tileViewColumn1;
            tileViewItemElement1.ColumnIndex = 3;
            tileViewItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement1.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            tileViewItemElement1.RowIndex = 3;
            tileViewItemElement1.Text = "tileViewColumn1";
            tileViewItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElement2.Column = tileViewColumn2;
            tileViewItemElement2.ColumnIndex = 2;
            tileViewItemElement2.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement2.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            tileViewItemElement2.RowIndex = 3;
            tileViewItemElement2.Text = "tileViewColumn2";
            tileViewItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement3.Appearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9F);
            tileViewItemElement3.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            tileViewItemElement3.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement3.Appearance.Normal.Options.UseForeColor = true;
            tileViewItemElement3.Column = tileViewColumn3;
            tileViewItemElement3.ColumnIndex = 2;
            tileViewItemElement3.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement3.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            tileViewItemElement3.RowIndex = 4;
            tileViewItemElement3.Text = "tileViewColumn3";
            tileViewItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElement4.Appearance.Normal.Font = new System.Drawing.Font("微软雅黑", 11F);
            tileViewItemElement4.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement4.Column = tileViewColumn4;
            tileViewItemElement4.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement4.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            tileViewItemElement4.RowIndex = 2;
            tileViewItemElement4.Text = "tileViewColumn4";
            tileViewItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElement5.Appearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9F);
            tileViewItemElement5.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            tileViewItemElement5.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement5.Appearance.Normal.Options.UseForeColor = true;
            tileViewItemElement5.Column = tileViewColumn5;
            tileViewItemElement5.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement5.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            tileViewItemElement5.RowIndex = 1;
            tileViewItemElement5.Text = "tileViewColumn5";
            tileViewItemElement5.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElement6.Appearance.Normal.Font = new System.Drawing.Font("微软雅黑", 10F);
            tileViewItemElement6.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement6.Column = tileViewColumn7;
            tileViewItemElement6.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement6.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            tileViewItemElement6.Text = "tileViewColumn7";
            tileViewItemElement6.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElement7.Appearance.Normal.Font = new System.Drawing.Font("微软雅黑", 9F);
            tileViewItemElement7.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            tileViewItemElement7.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement7.Appearance.Normal.Options.UseForeColor = true;
            tileViewItemElement7.Column = tileViewColumn8;
            tileViewItemElement7.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement7.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            tileViewItemElement7.RowIndex = 3;
            tileViewItemElement7.StretchHorizontal = true;
            tileViewItemElement7.Text = "tileViewColumn8";
            tileViewItemElement7.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewDiagnosis.TileTemplate.Add(tileViewItemElement1);
            tileViewDiagnosis.TileTemplate.Add(tileViewItemElement2);
            tileViewDiagnosis.TileTemplate.Add(tileViewItemElement3);
            tileViewDiagnosis.TileTemplate.Add(tileViewItemElement4);
            tileViewDiagnosis.TileTemplate.Add(tileViewItemElement5);
            tileViewDiagnosis.TileTemplate.Add(tileViewItemElement6);
            tileViewDiagnosis.TileTemplate.Add(tileViewItemElement7);
            tileViewDiagnosis.FocusedRowChanged += TileView_FocusedRowChanged;
            // 
            // repositoryItemImageComboBox1
            // 
            repositoryItemImageComboBox1.AutoHeight = false;
            repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // repositoryItemPictureEdit2
            // 
            repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            // 
            // repositoryItemButtonEdit3
            // 
            repositoryItemButtonEdit3.AutoHeight = false;
            repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            // 
            // repositoryItemButtonEdit4
            // 
            repositoryItemButtonEdit4.AutoHeight = false;
            repositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit4.Name = "repositoryItemButtonEdit4";
            // 
            // layoutViewUnanswered
            // 
            layoutViewUnanswered.Appearance.FieldCaption.Options.UseTextOptions = true;
            layoutViewUnanswered.Appearance.FieldCaption.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            layoutViewUnanswered.Appearance.FieldValue.Options.UseFont = true;
            layoutViewUnanswered.Appearance.SeparatorLine.BackColor = Color.Transparent;
            layoutViewUnanswered.Appearance.SeparatorLine.Options.UseBackColor = true;
            layoutViewUnanswered.Appearance.ViewBackground.BackColor = Color.FromArgb(37, 37, 38);
            layoutViewUnanswered.Appearance.ViewBackground.Options.UseBackColor = true;
            layoutViewUnanswered.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            layoutViewUnanswered.CardMinSize = new Size(79, 126);
            layoutViewUnanswered.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] { BaseInfo, Gender, ChiefComplaint, Description, CreateTime, CanShare });
            layoutViewUnanswered.DetailHeight = 503;
            layoutViewUnanswered.GridControl = gridDiagnosis;
            layoutViewUnanswered.Name = "layoutViewUnanswered";
            layoutViewUnanswered.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Horizontal;
            layoutViewUnanswered.OptionsCarouselMode.StretchCardToViewWidth = true;
            layoutViewUnanswered.OptionsCustomization.AllowFilter = false;
            layoutViewUnanswered.OptionsCustomization.AllowSort = false;
            layoutViewUnanswered.OptionsItemText.AlignMode = DevExpress.XtraGrid.Views.Layout.FieldTextAlignMode.Manual;
            layoutViewUnanswered.OptionsMultiRecordMode.StretchCardToViewWidth = true;
            layoutViewUnanswered.OptionsSingleRecordMode.StretchCardToViewWidth = true;
            layoutViewUnanswered.OptionsView.AllowHotTrackFields = false;
            layoutViewUnanswered.OptionsView.ContentAlignment = ContentAlignment.TopCenter;
            layoutViewUnanswered.OptionsView.ShowCardBorderIfCaptionHidden = false;
            layoutViewUnanswered.OptionsView.ShowCardCaption = false;
            layoutViewUnanswered.OptionsView.ShowCardExpandButton = false;
            layoutViewUnanswered.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            layoutViewUnanswered.OptionsView.ShowHeaderPanel = false;
            layoutViewUnanswered.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.SingleRecord;
            layoutViewUnanswered.TemplateCard = layoutViewCard1;
            // 
            // BaseInfo
            // 
            BaseInfo.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            BaseInfo.AppearanceCell.Options.UseFont = true;
            BaseInfo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            BaseInfo.FieldName = "BaseInfo";
            BaseInfo.LayoutViewField = layoutViewField_suoluetu;
            BaseInfo.MinWidth = 25;
            BaseInfo.Name = "BaseInfo";
            BaseInfo.OptionsColumn.AllowEdit = false;
            BaseInfo.OptionsColumn.AllowFocus = false;
            BaseInfo.OptionsColumn.ShowCaption = false;
            BaseInfo.OptionsColumn.ShowInCustomizationForm = false;
            BaseInfo.OptionsColumn.ShowInExpressionEditor = false;
            BaseInfo.Width = 97;
            // 
            // layoutViewField_suoluetu
            // 
            layoutViewField_suoluetu.EditorPreferredWidth = 743;
            layoutViewField_suoluetu.Location = new Point(49, 0);
            layoutViewField_suoluetu.MaxSize = new Size(0, 33);
            layoutViewField_suoluetu.MinSize = new Size(24, 33);
            layoutViewField_suoluetu.Name = "layoutViewField_suoluetu";
            layoutViewField_suoluetu.Size = new Size(747, 33);
            layoutViewField_suoluetu.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutViewField_suoluetu.TextSize = new Size(0, 0);
            layoutViewField_suoluetu.TextVisible = false;
            // 
            // Gender
            // 
            Gender.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            Gender.AppearanceCell.Options.UseFont = true;
            Gender.AppearanceHeader.Options.UseTextOptions = true;
            Gender.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Gender.ColumnEdit = repositoryItemPictureEdit1;
            Gender.FieldName = "Gender";
            Gender.LayoutViewField = layoutViewField_name;
            Gender.MinWidth = 25;
            Gender.Name = "Gender";
            Gender.OptionsColumn.AllowEdit = false;
            Gender.OptionsColumn.AllowFocus = false;
            Gender.Width = 97;
            // 
            // layoutViewField_name
            // 
            layoutViewField_name.EditorPreferredWidth = 45;
            layoutViewField_name.Location = new Point(0, 0);
            layoutViewField_name.MaxSize = new Size(0, 33);
            layoutViewField_name.MinSize = new Size(27, 33);
            layoutViewField_name.Name = "layoutViewField_name";
            layoutViewField_name.Size = new Size(49, 33);
            layoutViewField_name.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutViewField_name.TextSize = new Size(0, 0);
            layoutViewField_name.TextVisible = false;
            // 
            // ChiefComplaint
            // 
            ChiefComplaint.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            ChiefComplaint.AppearanceCell.Options.UseFont = true;
            ChiefComplaint.AppearanceHeader.Options.UseTextOptions = true;
            ChiefComplaint.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            ChiefComplaint.FieldName = "ChiefComplaint";
            ChiefComplaint.LayoutViewField = layoutViewField_num;
            ChiefComplaint.MinWidth = 25;
            ChiefComplaint.Name = "ChiefComplaint";
            ChiefComplaint.OptionsColumn.AllowEdit = false;
            ChiefComplaint.OptionsColumn.AllowFocus = false;
            ChiefComplaint.Width = 97;
            // 
            // layoutViewField_num
            // 
            layoutViewField_num.EditorPreferredWidth = 792;
            layoutViewField_num.Location = new Point(0, 33);
            layoutViewField_num.MaxSize = new Size(0, 33);
            layoutViewField_num.MinSize = new Size(27, 33);
            layoutViewField_num.Name = "layoutViewField_num";
            layoutViewField_num.Size = new Size(796, 33);
            layoutViewField_num.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutViewField_num.TextLocation = DevExpress.Utils.Locations.Left;
            layoutViewField_num.TextSize = new Size(0, 0);
            layoutViewField_num.TextVisible = false;
            // 
            // Description
            // 
            Description.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            Description.AppearanceCell.Options.UseFont = true;
            Description.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            Description.AppearanceHeader.Options.UseFont = true;
            Description.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            Description.FieldName = "Description";
            Description.LayoutViewField = layoutViewField_layoutViewColumn1;
            Description.MinWidth = 25;
            Description.Name = "Description";
            Description.OptionsColumn.AllowEdit = false;
            Description.OptionsColumn.AllowFocus = false;
            Description.Width = 94;
            // 
            // layoutViewField_layoutViewColumn1
            // 
            layoutViewField_layoutViewColumn1.EditorPreferredWidth = 792;
            layoutViewField_layoutViewColumn1.Location = new Point(0, 66);
            layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            layoutViewField_layoutViewColumn1.Size = new Size(796, 28);
            layoutViewField_layoutViewColumn1.TextSize = new Size(0, 0);
            layoutViewField_layoutViewColumn1.TextVisible = false;
            // 
            // CreateTime
            // 
            CreateTime.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            CreateTime.AppearanceCell.Options.UseFont = true;
            CreateTime.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            CreateTime.AppearanceHeader.Options.UseFont = true;
            CreateTime.FieldName = "CreateTime";
            CreateTime.LayoutViewField = layoutViewField_layoutViewColumn2;
            CreateTime.MinWidth = 25;
            CreateTime.Name = "CreateTime";
            CreateTime.Width = 94;
            // 
            // layoutViewField_layoutViewColumn2
            // 
            layoutViewField_layoutViewColumn2.EditorPreferredWidth = 792;
            layoutViewField_layoutViewColumn2.Location = new Point(0, 94);
            layoutViewField_layoutViewColumn2.Name = "layoutViewField_layoutViewColumn2";
            layoutViewField_layoutViewColumn2.Size = new Size(796, 28);
            layoutViewField_layoutViewColumn2.TextSize = new Size(0, 0);
            layoutViewField_layoutViewColumn2.TextVisible = false;
            // 
            // CanShare
            // 
            CanShare.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            CanShare.AppearanceCell.Options.UseFont = true;
            CanShare.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            CanShare.AppearanceHeader.Options.UseFont = true;
            CanShare.ColumnEdit = repositoryItemPictureEdit3;
            CanShare.FieldName = "CanShare";
            CanShare.LayoutViewField = layoutViewField_layoutViewColumn3;
            CanShare.MinWidth = 25;
            CanShare.Name = "CanShare";
            CanShare.Width = 94;
            // 
            // layoutViewField_layoutViewColumn3
            // 
            layoutViewField_layoutViewColumn3.EditorPreferredWidth = 148;
            layoutViewField_layoutViewColumn3.Location = new Point(796, 0);
            layoutViewField_layoutViewColumn3.Name = "layoutViewField_layoutViewColumn3";
            layoutViewField_layoutViewColumn3.Size = new Size(152, 122);
            layoutViewField_layoutViewColumn3.TextSize = new Size(0, 0);
            layoutViewField_layoutViewColumn3.TextVisible = false;
            // 
            // layoutViewCard1
            // 
            layoutViewCard1.CustomizationFormText = "TemplateCard";
            layoutViewCard1.GroupBordersVisible = false;
            layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutViewField_num, layoutViewField_suoluetu, layoutViewField_layoutViewColumn1, layoutViewField_layoutViewColumn2, layoutViewField_layoutViewColumn3, layoutViewField_name });
            layoutViewCard1.Name = "layoutViewTemplateCard";
            layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
            layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutViewCard1.Text = "TemplateCard";
            layoutViewCard1.TextLocation = DevExpress.Utils.Locations.Default;
            // 
            // gridView2
            // 
            gridView2.FixedLineWidth = 3;
            gridView2.GridControl = gridDiagnosis;
            gridView2.Name = "gridView2";
            // 
            // bandedGridView1
            // 
            bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { gridBand1 });
            bandedGridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { bandedGridColumn1, bandedGridColumn2, bandedGridColumn3, bandedGridColumn4, bandedGridColumn5, bandedGridColumn6 });
            bandedGridView1.DetailHeight = 503;
            bandedGridView1.GridControl = gridDiagnosis;
            bandedGridView1.Name = "bandedGridView1";
            // 
            // gridBand1
            // 
            gridBand1.Caption = "gridBand1";
            gridBand1.Columns.Add(bandedGridColumn1);
            gridBand1.Columns.Add(bandedGridColumn2);
            gridBand1.Columns.Add(bandedGridColumn3);
            gridBand1.Columns.Add(bandedGridColumn4);
            gridBand1.Columns.Add(bandedGridColumn5);
            gridBand1.Columns.Add(bandedGridColumn6);
            gridBand1.Name = "gridBand1";
            gridBand1.VisibleIndex = 0;
            gridBand1.Width = 573;
            // 
            // bandedGridColumn1
            // 
            bandedGridColumn1.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            bandedGridColumn1.AppearanceCell.Options.UseFont = true;
            bandedGridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandedGridColumn1.FieldName = "BaseInfo";
            bandedGridColumn1.MinWidth = 25;
            bandedGridColumn1.Name = "bandedGridColumn1";
            bandedGridColumn1.OptionsColumn.AllowEdit = false;
            bandedGridColumn1.OptionsColumn.AllowFocus = false;
            bandedGridColumn1.OptionsColumn.ShowInCustomizationForm = false;
            bandedGridColumn1.OptionsColumn.ShowInExpressionEditor = false;
            bandedGridColumn1.Visible = true;
            bandedGridColumn1.Width = 97;
            // 
            // bandedGridColumn2
            // 
            bandedGridColumn2.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            bandedGridColumn2.AppearanceCell.Options.UseFont = true;
            bandedGridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            bandedGridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandedGridColumn2.ColumnEdit = repositoryItemPictureEdit1;
            bandedGridColumn2.FieldName = "Gender";
            bandedGridColumn2.MinWidth = 25;
            bandedGridColumn2.Name = "bandedGridColumn2";
            bandedGridColumn2.OptionsColumn.AllowEdit = false;
            bandedGridColumn2.OptionsColumn.AllowFocus = false;
            bandedGridColumn2.Visible = true;
            bandedGridColumn2.Width = 97;
            // 
            // bandedGridColumn3
            // 
            bandedGridColumn3.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            bandedGridColumn3.AppearanceCell.Options.UseFont = true;
            bandedGridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            bandedGridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            bandedGridColumn3.FieldName = "EnumStr";
            bandedGridColumn3.MinWidth = 25;
            bandedGridColumn3.Name = "bandedGridColumn3";
            bandedGridColumn3.OptionsColumn.AllowEdit = false;
            bandedGridColumn3.OptionsColumn.AllowFocus = false;
            bandedGridColumn3.Visible = true;
            bandedGridColumn3.Width = 97;
            // 
            // bandedGridColumn4
            // 
            bandedGridColumn4.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            bandedGridColumn4.AppearanceCell.Options.UseFont = true;
            bandedGridColumn4.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            bandedGridColumn4.AppearanceHeader.Options.UseFont = true;
            bandedGridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            bandedGridColumn4.FieldName = "Question";
            bandedGridColumn4.MinWidth = 25;
            bandedGridColumn4.Name = "bandedGridColumn4";
            bandedGridColumn4.OptionsColumn.AllowEdit = false;
            bandedGridColumn4.OptionsColumn.AllowFocus = false;
            bandedGridColumn4.Visible = true;
            bandedGridColumn4.Width = 94;
            // 
            // bandedGridColumn5
            // 
            bandedGridColumn5.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            bandedGridColumn5.AppearanceCell.Options.UseFont = true;
            bandedGridColumn5.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            bandedGridColumn5.AppearanceHeader.Options.UseFont = true;
            bandedGridColumn5.FieldName = "DateTime";
            bandedGridColumn5.MinWidth = 25;
            bandedGridColumn5.Name = "bandedGridColumn5";
            bandedGridColumn5.Visible = true;
            bandedGridColumn5.Width = 94;
            // 
            // bandedGridColumn6
            // 
            bandedGridColumn6.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            bandedGridColumn6.AppearanceCell.Options.UseFont = true;
            bandedGridColumn6.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            bandedGridColumn6.AppearanceHeader.Options.UseFont = true;
            bandedGridColumn6.ColumnEdit = repositoryItemPictureEdit3;
            bandedGridColumn6.FieldName = "CanShare";
            bandedGridColumn6.MinWidth = 25;
            bandedGridColumn6.Name = "bandedGridColumn6";
            bandedGridColumn6.Visible = true;
            bandedGridColumn6.Width = 94;
            // 
            // ExpertViewListControl
            // 
            AutoScaleDimensions = new SizeF(8F, 18F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tablePanel1);
            Name = "ExpertViewListControl";
            Size = new Size(737, 819);
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tablePanel1)).EndInit();
            tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tablePanel12)).EndInit();
            tablePanel12.ResumeLayout(false);
            tablePanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gridDiagnosis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tileViewDiagnosis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewUnanswered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_suoluetu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_layoutViewColumn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewField_layoutViewColumn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bandedGridView1)).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private string searchStr = string.Empty;
        private int pageIndex = 1;  //当前页
        private long userId;
        private int pageCapacity; //一页条数
        private int dataCount; //总条数
        private QuanoVio.CephPro.DBRecordLib.OnlineAdapter.OnlineQuestionAdapter questionAdapter =
            new QuanoVio.CephPro.DBRecordLib.OnlineAdapter.OnlineQuestionAdapter();

        private QuanoVio.CephPro.Entity.AnswerStateEnum currentAnswerState;//当前显示的状态集

        private QuanoVio.CephPro.DBRecordLib.OnlineAdapter.OnlineUserAdapter onlineUserAdapter = new QuanoVio.CephPro.DBRecordLib.OnlineAdapter.OnlineUserAdapter();

        public System.Action<LocalQuestionDisplay> TileViewFocusRowChangedEvent;

        private List<LocalQuestionDisplay> localList = new List<LocalQuestionDisplay>();

        /// <summary>
        /// 构造函数 
        /// </summary>
        public ExpertViewListControl()
        {
            InitializeComponent();
            DesignerI18N();
            if (QuanoVio.Utility.Screen.PrimaryScreen.WorkingArea.Width == 1366 || QuanoVio.Utility.Screen.PrimaryScreen.WorkingArea.Width == 1440)
                tileViewDiagnosis.TileColumns[0].Length.Value = 100;
        }

        /// <summary>
        /// 设置文本
        /// </summary>
        private void DesignerI18N()
        {
            tileViewColumn8.Caption = QuanoVio.I18N.I18N._("病历信息：");
            tileViewColumn9.Caption = QuanoVio.I18N.I18N._("患者主诉：");
            tileViewColumn10.Caption = QuanoVio.I18N.I18N._("患者姓名：");
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="questionList"></param>
        /// <param name="answerState">分类</param>
        /// <param name="scStr">搜索病例号和姓名</param>
        /// <param name="resetIndex">重置索引</param> 
        public void GetPatient(List<LocalQuestionDisplay> questionList, QuanoVio.CephPro.Entity.AnswerStateEnum answerState, string scStr = "", bool resetIndex = false)
        {
            currentAnswerState = answerState;// 保存当前使用的状态，目的是为了过滤后的page移动置后显示正确的
            searchStr = scStr;
            localList = questionList;
            userId = QuanoVio.CephPro.Config.GlobalConfig.GetInstance().OnlineUserId;
            if (resetIndex)
                pageIndex = 1;
            if (QuanoVio.CephPro.Config.GlobalConfig.GetInstance().CurrentOnlineUser != null)
            {
                localList.Clear();
                pageCapacity = 6;

                List<QuanoVio.CephPro.Entity.Online.OnlineQuestionDisplay> resultList = new List<QuanoVio.CephPro.Entity.Online.OnlineQuestionDisplay>();
                resultList = DiagnosisFormDataHelper.Instance.GetQuestionDisplayLists(userId, pageIndex, pageCapacity, out dataCount, scStr, answerState);
                if (pageCapacity > 0)
                {
                    labelPageInfo.Text = String.Format(QuanoVio.I18N.I18N._("第 {0}页，共 {1}页"), pageIndex, (int)((float)dataCount / pageCapacity + ((float)(pageCapacity - 1) / pageCapacity)));
                }
                if (dataCount == 0)
                {
                    //兼容查询，点击按钮时的状态,  页数自减一页
                    if (pageIndex > 1)
                    {
                        pageIndex -= 1;
                        resultList = DiagnosisFormDataHelper.Instance.GetQuestionDisplayLists(userId, pageIndex, pageCapacity, out dataCount, scStr, answerState);
                        if (dataCount == 0)
                            labelPageInfo.Text = string.Format(QuanoVio.I18N.I18N._("第 {0}页，共 {1}页"), 0, 0);
                        else
                            labelPageInfo.Text = String.Format(QuanoVio.I18N.I18N._("第 {0}页，共 {1}页"), pageIndex, (int)((float)dataCount / pageCapacity + ((float)(pageCapacity - 1) / pageCapacity)));
                    }
                    else
                    {
                        labelPageInfo.Text = string.Format(QuanoVio.I18N.I18N._("第 {0}页，共 {1}页"), 0, 0);
                    }
                }

                foreach (var item in resultList)
                {
                    LocalQuestionDisplay model = new LocalQuestionDisplay();
                    var tempStr = string.Empty;
                    ObjectAssignment(item, model);
                    model.BaseInfo = item.RefPatient.Name + "(" + item.RefPatient.Age.ToString() + QuanoVio.I18N.I18N._("岁)");
                    model.RefPatient.Tags.ForEach(i =>
                    {
                        // 疑病，新病例等分类
                        tempStr += QuanoVio.CephPro.Entity.PatientManage.TagEnumExtend.GetTagTypeDescription(i) + "、";
                    });
                    if (tempStr.Length > 0)
                    {
                        tempStr = tempStr.Remove(tempStr.Length - 1);
                    }

                    model.EnumStr = tempStr;
                    //取其中日期最近的那个问题，显示问题主题、日期
                    var lastTime = item.QuestionList.OrderByDescending(i => i.LatestReplyTime).FirstOrDefault();
                    model.Question = lastTime.QuestionNote;
                    model.DateTime = lastTime.LatestReplyTime.ToString("yyyy-MM-dd HH:mm:ss");

                    model.GenderImage = item.RefPatient.Gender == QuanoVio.I18N.I18N._("男") ? QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.MaleIcon : QuanoVio.CephPro.CloudDiagnosis.Properties.Resources.FemaleIcon;
                    model.ShareImage = item.RefOnlineUser.IsActive ? QuanoVio.CephPro.CloudDiagnosis.Properties.Resources._checked : null;
                    model.ExpertLabel1 = QuanoVio.I18N.I18N._("病例信息：");
                    model.ExpertLabel3 = QuanoVio.I18N.I18N._("患者信息：");
                    model.ExpertLabel2 = QuanoVio.I18N.I18N._("患者主诉：");
                    model.QuestionerInfo = item.RefOnlineUser.RealName + "(" + item.RefOnlineUser.HospitalName + ")";
                    localList.Add(model);
                }
                this.gridDiagnosis.DataSource = localList.OrderByDescending(x => x.DateTime);
                this.gridDiagnosis.RefreshDataSource();
            }
            else
            {
                this.gridDiagnosis.DataSource = null;
            }
        }

        public QuanoVio.CephPro.Entity.Online.OnlineQuestionDisplay GetCurrentQuestion()
        {
            return this.tileViewDiagnosis.GetRow(this.tileViewDiagnosis.FocusedRowHandle) as QuanoVio.CephPro.Entity.Online.OnlineQuestionDisplay;
        }

        /// <summary>
        /// 表格项,设置当前点击行问题，切换问题
        /// 设置消息状态已读状态
        /// </summary>
        public void TileView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            LocalQuestionDisplay onlineQuestionDisplay = this.tileViewDiagnosis.GetRow(this.tileViewDiagnosis.FocusedRowHandle) as LocalQuestionDisplay;
            if (onlineQuestionDisplay != null)
            {
                //设置ExpertDiagnosisMainControl的CurrentOnlineQuestion
                this.TileViewFocusRowChangedEvent?.Invoke(onlineQuestionDisplay);
            }
            else
                this.TileViewFocusRowChangedEvent?.Invoke(null);
        }

        /// <summary>
        /// 定位到指定问题的那一行
        /// </summary>
        /// <param name="id"></param>
        public void Locate(string id)
        {
            int row = localList.FindIndex(i =>
            {
                return i.QuestionList.Exists(d => d.ID == id);
            });

            if (row < 0)
            {
                this.tileViewDiagnosis.ClearSelection();
                this.tileViewDiagnosis.FocusedRowHandle = 0;
            }
            else
            {
                this.tileViewDiagnosis.ClearSelection();
                this.tileViewDiagnosis.FocusedRowHandle = row;
            }
        }

        /// <summary>
        /// 首页
        /// </summary>
        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            //根据刷新按钮状态判断时显示的未答复、已回复
            if (pageIndex != 1)
            {
                var shouldToFirst = tileViewDiagnosis.FocusedRowHandle == 0;
                pageIndex = 1;
                GetPatient(localList, currentAnswerState, searchStr);
                tileViewDiagnosis.FocusedRowHandle = 0;
                if (shouldToFirst)
                    TileView_FocusedRowChanged(null, null);
                if (pageCapacity > 0)
                {
                    labelPageInfo.Text = String.Format(QuanoVio.I18N.I18N._("第 {0}页，共 {1}页"), pageIndex, (int)((float)dataCount / pageCapacity + ((float)(pageCapacity - 1) / pageCapacity)));
                }
                if (dataCount == 0)
                {
                    labelPageInfo.Text = QuanoVio.I18N.I18N._("第0页，共0页");
                }
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            if (pageIndex - 1 > 0)
            {
                var shouldToFirst = tileViewDiagnosis.FocusedRowHandle == 0;
                pageIndex -= 1;
                GetPatient(localList, currentAnswerState, searchStr);
                tileViewDiagnosis.FocusedRowHandle = 0;
                if (shouldToFirst)
                    TileView_FocusedRowChanged(null, null);
                if (pageCapacity > 0)
                {
                    labelPageInfo.Text = String.Format(QuanoVio.I18N.I18N._("第 {0}页，共 {1}页"), pageIndex, (int)((float)dataCount / pageCapacity + ((float)(pageCapacity - 1) / pageCapacity)));
                }
                if (dataCount == 0)
                {
                    labelPageInfo.Text = QuanoVio.I18N.I18N._("第0页，共0页");
                }
            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if (pageIndex + 1 <= (int)((float)dataCount / pageCapacity + ((float)(pageCapacity - 1) / pageCapacity)))
            {
                var shouldToFirst = tileViewDiagnosis.FocusedRowHandle == 0;
                pageIndex += 1;
                GetPatient(localList, currentAnswerState, searchStr);
                tileViewDiagnosis.FocusedRowHandle = 0;
                if (shouldToFirst)
                    TileView_FocusedRowChanged(null, null);
                if (pageCapacity > 0)
                {
                    labelPageInfo.Text = String.Format(QuanoVio.I18N.I18N._("第 {0}页，共 {1}页"), pageIndex, (int)((float)dataCount / pageCapacity + ((float)(pageCapacity - 1) / pageCapacity)));
                }
                if (dataCount == 0)
                {
                    labelPageInfo.Text = QuanoVio.I18N.I18N._("第0页，共0页");
                }
            }
        }

        /// <summary>
        /// 末页
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e)
        {
            //根据刷新按钮状态判断时显示的未答复、已回复
            if (pageIndex != (int)((float)dataCount / pageCapacity + ((float)(pageCapacity - 1) / pageCapacity)))
            {
                var shouldToFirst = tileViewDiagnosis.FocusedRowHandle == 0;
                pageIndex = (int)((float)dataCount / pageCapacity + ((float)(pageCapacity - 1) / pageCapacity));
                GetPatient(localList, currentAnswerState, searchStr);
                tileViewDiagnosis.FocusedRowHandle = 0;
                if (shouldToFirst)
                    TileView_FocusedRowChanged(null, null);
                if (pageCapacity > 0)
                {
                    labelPageInfo.Text = String.Format(QuanoVio.I18N.I18N._("第 {0}页，共 {1}页"), pageIndex, (int)((float)dataCount / pageCapacity + ((float)(pageCapacity - 1) / pageCapacity)));
                }
                if (dataCount == 0)
                {
                    labelPageInfo.Text = QuanoVio.I18N.I18N._("第0页，共0页");
                }
            }
        }

        /// <summary>
        /// 反射赋值
        /// sourceObj值传给targetObj
        /// </summary>
        public static void ObjectAssignment<T, U>(T sourceObj, U targetObj)
            where T : class
            where U : class
        {
            Type TSource = typeof(T);
            Type TTarget = typeof(U);

            var tsources = TSource.GetProperties();
            var tTargets = TTarget.GetProperties();

            foreach (var tsource in tsources)
            {
                if (tTargets.Where(i => i.Name == tsource.Name) != null)
                {
                    object TValue = tsource.GetValue(sourceObj, null);
                    tsource.SetValue(targetObj, TValue, null);
                }
            }
        }

        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn1, tileViewColumn2, tileViewColumn3, tileViewColumn4, tileViewColumn5, tileViewColumn6, tileViewColumn7, tileViewColumn8, tileViewColumn9, tileViewColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1, repositoryItemPictureEdit2, repositoryItemPictureEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3, repositoryItemButtonEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn BaseInfo, Gender, ChiefComplaint, Description, CreateTime, CanShare;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_num, layoutViewField_name, layoutViewField_suoluetu, layoutViewField_layoutViewColumn1, layoutViewField_layoutViewColumn2, layoutViewField_layoutViewColumn3;

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel12;
        private global::DevExpress.XtraGrid.GridControl gridDiagnosis;
        private DevExpress.XtraGrid.Views.Tile.TileView tileViewDiagnosis;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutViewUnanswered;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.SimpleButton btnLastPage;
        private DevExpress.XtraEditors.SimpleButton btnNextPage;
        private DevExpress.XtraEditors.SimpleButton btnPrevPage;
        private DevExpress.XtraEditors.SimpleButton btnFirstPage;
        private DevExpress.XtraEditors.LabelControl labelPageInfo;

        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
    }
}

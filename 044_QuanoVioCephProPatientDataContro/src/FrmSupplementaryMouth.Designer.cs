using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Linq;

namespace QuanoVio.CephPro.PatientDataControl
{
    public class FrmSupplementaryMouth : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        public FrmSupplementaryMouth()
        {
            InitializeComponent();
            foreach (var temp in tablePanel11.Controls.OfType<DevExpress.XtraEditors.SimpleButton>())
            {
                if (!temp.Name.Contains("Photo"))
                {
                    temp.MouseEnter += new EventHandler(tablePanelButtons_MouseEnter);
                    temp.MouseLeave += new EventHandler(tablePanelButtons_MouseLeave);
                }
            }
            foreach (var temp in tablePanel10.Controls.OfType<DevExpress.XtraEditors.LabelControl>())
            {
                if (!temp.Name.Contains("Photo"))
                {
                    temp.MouseEnter += new EventHandler(tablePanelLabels_MouseEnter);
                    temp.MouseLeave += new EventHandler(tablePanelLabels_MouseLeave);
                }
            }
        }

        private void tablePanelButtons_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton temp = sender as DevExpress.XtraEditors.SimpleButton;
            temp.BackgroundImage = PatientDataControl.Properties.Resources.当前所在圆背景;
            var labelName = "label" + temp.Name.Replace("btn", "");
            (this.Controls.Find(labelName, true)[0] as DevExpress.XtraEditors.LabelControl).ForeColor = Color.FromArgb(137, 128, 68);
        }
        private void tablePanelButtons_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton temp = sender as DevExpress.XtraEditors.SimpleButton;
            temp.BackgroundImage = PatientDataControl.Properties.Resources.常规圆背景;
            var labelName = "label" + temp.Name.Replace("btn", "");
            (this.Controls.Find(labelName, true)[0] as DevExpress.XtraEditors.LabelControl).ForeColor = Color.FromArgb(208, 222, 240);
        }
        private void tablePanelLabels_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl temp = sender as DevExpress.XtraEditors.LabelControl;
            temp.ForeColor = Color.FromArgb(137, 128, 68);
            var btnName = "btn" + temp.Name.Replace("label", "");
            (this.Controls.Find(btnName, true)[0] as DevExpress.XtraEditors.SimpleButton).BackgroundImage = PatientDataControl.Properties.Resources.当前所在圆背景;
        }
        private void tablePanelLabels_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.LabelControl temp = sender as DevExpress.XtraEditors.LabelControl;
            temp.ForeColor = Color.FromArgb(208, 222, 240);
            var btnName = "btn" + temp.Name.Replace("label", "");
            (this.Controls.Find(btnName, true)[0] as DevExpress.XtraEditors.SimpleButton).BackgroundImage = PatientDataControl.Properties.Resources.常规圆背景;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            gridImage = new DevExpress.XtraGrid.GridControl();
            layoutView1 = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            gridColumn9 = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            layoutViewField_gridColumn9 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            panelControl7 = new DevExpress.XtraEditors.PanelControl();
            tablePanel6 = new DevExpress.Utils.Layout.TablePanel();
            btnImportImage = new DevExpress.XtraEditors.SimpleButton();
            tablePanel5 = new DevExpress.Utils.Layout.TablePanel();
            btnNextStep = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            tablePanel4 = new DevExpress.Utils.Layout.TablePanel();
            tablePanel8 = new DevExpress.Utils.Layout.TablePanel();
            peLeftBite = new DevExpress.XtraEditors.PictureEdit();
            peAnteriorTeethCovering = new DevExpress.XtraEditors.PictureEdit();
            peLowerDentition = new DevExpress.XtraEditors.PictureEdit();
            pePositiveImage = new DevExpress.XtraEditors.PictureEdit();
            peUpperDentition = new DevExpress.XtraEditors.PictureEdit();
            peRightBite = new DevExpress.XtraEditors.PictureEdit();
            peLateralXRay = new DevExpress.XtraEditors.PictureEdit();
            peCBCT = new DevExpress.XtraEditors.PictureEdit();
            pePositiveXRay = new DevExpress.XtraEditors.PictureEdit();
            pePanoramic = new DevExpress.XtraEditors.PictureEdit();
            peLeft45Degress = new DevExpress.XtraEditors.PictureEdit();
            peRight45Degress = new DevExpress.XtraEditors.PictureEdit();
            peLateralPhoto = new DevExpress.XtraEditors.PictureEdit();
            pePositiveSmile = new DevExpress.XtraEditors.PictureEdit();
            peFrontPhoto = new DevExpress.XtraEditors.PictureEdit();
            tablePanel7 = new DevExpress.Utils.Layout.TablePanel();
            pePlasterModelFrontalBite = new DevExpress.XtraEditors.PictureEdit();
            pePlasterModelMinillofacialImage = new DevExpress.XtraEditors.PictureEdit();
            pePlasterModelMaxillofacialImage = new DevExpress.XtraEditors.PictureEdit();
            pePlasterModelLeftBite = new DevExpress.XtraEditors.PictureEdit();
            pePlasterModelRightBite = new DevExpress.XtraEditors.PictureEdit();
            peLeftImage = new DevExpress.XtraEditors.PictureEdit();
            peLeftSmile = new DevExpress.XtraEditors.PictureEdit();
            peRightSmile = new DevExpress.XtraEditors.PictureEdit();
            peRightImage = new DevExpress.XtraEditors.PictureEdit();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            tablePanel9 = new DevExpress.Utils.Layout.TablePanel();
            tablePanel10 = new DevExpress.Utils.Layout.TablePanel();
            labelCorrection = new DevExpress.XtraEditors.LabelControl();
            labelOrthodonticInfo = new DevExpress.XtraEditors.LabelControl();
            labelPhotos = new DevExpress.XtraEditors.LabelControl();
            labelTreatmentStage = new DevExpress.XtraEditors.LabelControl();
            labelBaseInfo = new DevExpress.XtraEditors.LabelControl();
            tablePanel11 = new DevExpress.Utils.Layout.TablePanel();
            btnCorrection = new DevExpress.XtraEditors.SimpleButton();
            btnOrthodonticInfo = new DevExpress.XtraEditors.SimpleButton();
            btnTreatmentStage = new DevExpress.XtraEditors.SimpleButton();
            btnPhotos = new DevExpress.XtraEditors.SimpleButton();
            btnBaseInfo = new DevExpress.XtraEditors.SimpleButton();
            panelControl12 = new DevExpress.XtraEditors.PanelControl();
            panelControl11 = new DevExpress.XtraEditors.PanelControl();
            panelControl10 = new DevExpress.XtraEditors.PanelControl();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)tablePanel3).BeginInit();
            tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridImage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutViewField_gridColumn9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutViewCard1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl7).BeginInit();
            panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel6).BeginInit();
            tablePanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel5).BeginInit();
            tablePanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel4).BeginInit();
            tablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel8).BeginInit();
            tablePanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)peLeftBite.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peAnteriorTeethCovering.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peLowerDentition.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pePositiveImage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peUpperDentition.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peRightBite.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peLateralXRay.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peCBCT.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pePositiveXRay.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pePanoramic.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peLeft45Degress.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peRight45Degress.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peLateralPhoto.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pePositiveSmile.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peFrontPhoto.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel7).BeginInit();
            tablePanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pePlasterModelFrontalBite.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pePlasterModelMinillofacialImage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pePlasterModelMaxillofacialImage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pePlasterModelLeftBite.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pePlasterModelRightBite.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peLeftImage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peLeftSmile.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peRightSmile.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)peRightImage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel2).BeginInit();
            tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel9).BeginInit();
            tablePanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel10).BeginInit();
            tablePanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel11).BeginInit();
            tablePanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl3).BeginInit();
            SuspendLayout();
            // 
            // tablePanel3
            // 
            tablePanel1.SetColumn(tablePanel3, 0);
            tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F) });
            tablePanel3.Controls.Add(gridImage);
            tablePanel3.Controls.Add(panelControl7);
            tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel3.Location = new Point(0, 156);
            tablePanel3.Margin = new System.Windows.Forms.Padding(0);
            tablePanel3.Name = "tablePanel3";
            tablePanel1.SetRow(tablePanel3, 2);
            tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 80F) });
            tablePanel3.Size = new Size(342, 870);
            tablePanel3.TabIndex = 1;
            // 
            // gridImage
            // 
            gridImage.AllowDrop = true;
            tablePanel3.SetColumn(gridImage, 0);
            gridImage.Dock = System.Windows.Forms.DockStyle.Fill;
            gridImage.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.Transparent;
            gridImage.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            gridImage.EmbeddedNavigator.Buttons.Append.Visible = false;
            gridImage.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            gridImage.EmbeddedNavigator.Buttons.Edit.Visible = false;
            gridImage.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            gridImage.EmbeddedNavigator.Buttons.First.Visible = false;
            gridImage.EmbeddedNavigator.Buttons.Last.Visible = false;
            gridImage.EmbeddedNavigator.Buttons.Next.Visible = false;
            gridImage.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            gridImage.EmbeddedNavigator.Buttons.Prev.Visible = false;
            gridImage.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            gridImage.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridImage.EmbeddedNavigator.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] { new DevExpress.XtraEditors.NavigatorCustomButton(0), new DevExpress.XtraEditors.NavigatorCustomButton(2), new DevExpress.XtraEditors.NavigatorCustomButton(3), new DevExpress.XtraEditors.NavigatorCustomButton(5) });
            gridImage.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            gridImage.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Center;
            gridImage.EmbeddedNavigator.TextStringFormat = "";
            gridImage.Location = new Point(4, 178);
            gridImage.MainView = layoutView1;
            gridImage.Margin = new System.Windows.Forms.Padding(4);
            gridImage.Name = "gridImage";
            gridImage.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemPictureEdit1, repositoryItemButtonEdit1 });
            tablePanel3.SetRow(gridImage, 1);
            gridImage.Size = new Size(334, 688);
            gridImage.TabIndex = 27;
            gridImage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { layoutView1, gridView1 });
            // 
            // layoutView1
            // 
            layoutView1.Appearance.CardCaption.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            layoutView1.Appearance.CardCaption.Options.UseFont = true;
            layoutView1.Appearance.CardCaption.Options.UseTextOptions = true;
            layoutView1.Appearance.CardCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutView1.Appearance.CardCaption.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            layoutView1.Appearance.FocusedCardCaption.Font = new Font("Segoe UI", 10.5F, FontStyle.Bold);
            layoutView1.Appearance.FocusedCardCaption.Options.UseFont = true;
            layoutView1.Appearance.FocusedCardCaption.Options.UseTextOptions = true;
            layoutView1.Appearance.FocusedCardCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutView1.Appearance.FocusedCardCaption.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            layoutView1.Appearance.ViewBackground.BackColor = System.Drawing.Color.FromArgb(31, 44, 63);
            layoutView1.Appearance.ViewBackground.Options.UseBackColor = true;
            layoutView1.CardHorzInterval = 1;
            layoutView1.CardMinSize = new Size(212, 182);
            layoutView1.CardVertInterval = 0;
            layoutView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] { gridColumn9 });
            layoutView1.DetailHeight = 391;
            layoutView1.GridControl = gridImage;
            layoutView1.Name = "layoutView1";
            layoutView1.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            layoutView1.OptionsCarouselMode.BottomCardAlphaLevel = 1F;
            layoutView1.OptionsCarouselMode.BottomCardScale = 0.9F;
            layoutView1.OptionsCarouselMode.CardCount = 6;
            layoutView1.OptionsCarouselMode.Radius = 200;
            layoutView1.OptionsCustomization.AllowFilter = false;
            layoutView1.OptionsCustomization.AllowSort = false;
            layoutView1.OptionsCustomization.ShowGroupCardCaptions = false;
            layoutView1.OptionsCustomization.UseAdvancedRuntimeCustomization = true;
            layoutView1.OptionsFilter.AllowColumnMRUFilterList = false;
            layoutView1.OptionsFilter.AllowFilterEditor = false;
            layoutView1.OptionsFilter.AllowFilterIncrementalSearch = false;
            layoutView1.OptionsFilter.AllowMRUFilterList = false;
            layoutView1.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            layoutView1.OptionsItemText.AlignMode = DevExpress.XtraGrid.Views.Layout.FieldTextAlignMode.AutoSize;
            layoutView1.OptionsView.AllowHotTrackFields = false;
            layoutView1.OptionsView.ShowCardCaption = false;
            layoutView1.OptionsView.ShowCardExpandButton = false;
            layoutView1.OptionsView.ShowCardLines = false;
            layoutView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            layoutView1.OptionsView.ShowHeaderPanel = false;
            layoutView1.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Column;
            layoutView1.TemplateCard = layoutViewCard1;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceCell.BackColor = Color.Black;
            gridColumn9.AppearanceCell.Options.UseBackColor = true;
            gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.Caption = "缩略图";
            gridColumn9.ColumnEdit = repositoryItemPictureEdit1;
            gridColumn9.FieldName = "Thumbnail";
            gridColumn9.LayoutViewField = layoutViewField_gridColumn9;
            gridColumn9.MinWidth = 55;
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.AllowEdit = false;
            gridColumn9.Width = 561;
            // 
            // repositoryItemPictureEdit1
            // 
            repositoryItemPictureEdit1.AllowDisposeImage = true;
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            repositoryItemPictureEdit1.PictureInterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // layoutViewField_gridColumn9
            // 
            layoutViewField_gridColumn9.EditorPreferredWidth = 204;
            layoutViewField_gridColumn9.ImageOptions.Alignment = ContentAlignment.MiddleCenter;
            layoutViewField_gridColumn9.Location = new Point(0, 0);
            layoutViewField_gridColumn9.Name = "layoutViewField_gridColumn9";
            layoutViewField_gridColumn9.Size = new Size(208, 178);
            layoutViewField_gridColumn9.StartNewLine = true;
            layoutViewField_gridColumn9.TextSize = new Size(0, 0);
            layoutViewField_gridColumn9.TextVisible = false;
            // 
            // layoutViewCard1
            // 
            layoutViewCard1.CustomizationFormText = "TemplateCard";
            layoutViewCard1.GroupBordersVisible = false;
            layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutViewField_gridColumn9 });
            layoutViewCard1.Name = "layoutViewCard1";
            layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
            layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutViewCard1.Text = "TemplateCard";
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) });
            repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridView1
            // 
            gridView1.GridControl = gridImage;
            gridView1.Name = "gridView1";
            // 
            // panelControl7
            // 
            tablePanel3.SetColumn(panelControl7, 0);
            panelControl7.Controls.Add(tablePanel6);
            panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl7.Location = new Point(0, 0);
            panelControl7.Margin = new System.Windows.Forms.Padding(0);
            panelControl7.Name = "panelControl7";
            tablePanel3.SetRow(panelControl7, 0);
            panelControl7.Size = new Size(342, 174);
            panelControl7.TabIndex = 9;
            // 
            // tablePanel6
            // 
            tablePanel6.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 70F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F) });
            tablePanel6.Controls.Add(btnImportImage);
            tablePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel6.Location = new Point(2, 2);
            tablePanel6.Margin = new System.Windows.Forms.Padding(0);
            tablePanel6.Name = "tablePanel6";
            tablePanel6.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F) });
            tablePanel6.Size = new Size(338, 170);
            tablePanel6.TabIndex = 1;
            // 
            // btnImportImage
            // 
            btnImportImage.Appearance.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnImportImage.Appearance.Options.UseFont = true;
            btnImportImage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel6.SetColumn(btnImportImage, 1);
            btnImportImage.Dock = System.Windows.Forms.DockStyle.Fill;
            btnImportImage.ImageOptions.Image = PatientDataControl.Properties.Resources.添加图片;
            btnImportImage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnImportImage.Location = new Point(51, 34);
            btnImportImage.Margin = new System.Windows.Forms.Padding(0);
            btnImportImage.Name = "btnImportImage";
            tablePanel6.SetRow(btnImportImage, 1);
            btnImportImage.Size = new Size(237, 94);
            btnImportImage.TabIndex = 0;
            btnImportImage.Text = "点击导入图像";
            // 
            // tablePanel5
            // 
            tablePanel1.SetColumn(tablePanel5, 2);
            tablePanel5.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 19F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F) });
            tablePanel5.Controls.Add(btnNextStep);
            tablePanel5.Controls.Add(btnSave);
            tablePanel5.Controls.Add(btnCancel);
            tablePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel5.Location = new Point(1330, 1026);
            tablePanel5.Margin = new System.Windows.Forms.Padding(0);
            tablePanel5.Name = "tablePanel5";
            tablePanel1.SetRow(tablePanel5, 3);
            tablePanel5.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F) });
            tablePanel5.Size = new Size(570, 90);
            tablePanel5.TabIndex = 3;
            // 
            // btnNextStep
            // 
            btnNextStep.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnNextStep.Appearance.Options.UseFont = true;
            tablePanel5.SetColumn(btnNextStep, 1);
            btnNextStep.Location = new Point(111, 25);
            btnNextStep.Name = "btnNextStep";
            tablePanel5.SetRow(btnNextStep, 0);
            btnNextStep.Size = new Size(108, 40);
            btnNextStep.TabIndex = 2;
            btnNextStep.Text = "下一步";
            // 
            // btnSave
            // 
            btnSave.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnSave.Appearance.Options.UseFont = true;
            tablePanel5.SetColumn(btnSave, 3);
            btnSave.Location = new Point(271, 25);
            btnSave.Name = "btnSave";
            tablePanel5.SetRow(btnSave, 0);
            btnSave.Size = new Size(108, 40);
            btnSave.TabIndex = 1;
            btnSave.Text = "保存";
            // 
            // btnCancel
            // 
            btnCancel.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnCancel.Appearance.Options.UseFont = true;
            tablePanel5.SetColumn(btnCancel, 5);
            btnCancel.Location = new Point(431, 25);
            btnCancel.Name = "btnCancel";
            tablePanel5.SetRow(btnCancel, 0);
            btnCancel.Size = new Size(108, 40);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "取消";
            // 
            // tablePanel4
            // 
            tablePanel1.SetColumn(tablePanel4, 1);
            tablePanel4.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F) });
            tablePanel1.SetColumnSpan(tablePanel4, 2);
            tablePanel4.Controls.Add(tablePanel8);
            tablePanel4.Controls.Add(peLateralXRay);
            tablePanel4.Controls.Add(peCBCT);
            tablePanel4.Controls.Add(pePositiveXRay);
            tablePanel4.Controls.Add(pePanoramic);
            tablePanel4.Controls.Add(peLeft45Degress);
            tablePanel4.Controls.Add(peRight45Degress);
            tablePanel4.Controls.Add(peLateralPhoto);
            tablePanel4.Controls.Add(pePositiveSmile);
            tablePanel4.Controls.Add(peFrontPhoto);
            tablePanel4.Controls.Add(tablePanel7);
            tablePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel4.Location = new Point(345, 159);
            tablePanel4.Name = "tablePanel4";
            tablePanel1.SetRow(tablePanel4, 2);
            tablePanel4.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 21F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 32F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 32F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15F) });
            tablePanel4.Size = new Size(1552, 864);
            tablePanel4.TabIndex = 4;
            // 
            // tablePanel8
            // 
            tablePanel4.SetColumn(tablePanel8, 2);
            tablePanel8.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F) });
            tablePanel4.SetColumnSpan(tablePanel8, 3);
            tablePanel8.Controls.Add(peLeftBite);
            tablePanel8.Controls.Add(peAnteriorTeethCovering);
            tablePanel8.Controls.Add(peLowerDentition);
            tablePanel8.Controls.Add(pePositiveImage);
            tablePanel8.Controls.Add(peUpperDentition);
            tablePanel8.Controls.Add(peRightBite);
            tablePanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel8.Location = new Point(621, 181);
            tablePanel8.Margin = new System.Windows.Forms.Padding(0);
            tablePanel8.Name = "tablePanel8";
            tablePanel4.SetRow(tablePanel8, 1);
            tablePanel8.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F) });
            tablePanel4.SetRowSpan(tablePanel8, 2);
            tablePanel8.Size = new Size(931, 552);
            tablePanel8.TabIndex = 13;
            // 
            // peLeftBite
            // 
            tablePanel8.SetColumn(peLeftBite, 2);
            peLeftBite.Dock = System.Windows.Forms.DockStyle.Fill;
            peLeftBite.Location = new Point(624, 187);
            peLeftBite.Name = "peLeftBite";
            peLeftBite.Properties.Appearance.BackColor = Color.Transparent;
            peLeftBite.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peLeftBite.Properties.Appearance.Options.UseBackColor = true;
            peLeftBite.Properties.Appearance.Options.UseFont = true;
            peLeftBite.Properties.NullText = "左侧咬合";
            peLeftBite.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel8.SetRow(peLeftBite, 1);
            peLeftBite.Size = new Size(304, 178);
            peLeftBite.TabIndex = 7;
            // 
            // peAnteriorTeethCovering
            // 
            tablePanel8.SetColumn(peAnteriorTeethCovering, 2);
            peAnteriorTeethCovering.Dock = System.Windows.Forms.DockStyle.Fill;
            peAnteriorTeethCovering.Location = new Point(624, 3);
            peAnteriorTeethCovering.Name = "peAnteriorTeethCovering";
            peAnteriorTeethCovering.Properties.Appearance.BackColor = Color.Transparent;
            peAnteriorTeethCovering.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peAnteriorTeethCovering.Properties.Appearance.Options.UseBackColor = true;
            peAnteriorTeethCovering.Properties.Appearance.Options.UseFont = true;
            peAnteriorTeethCovering.Properties.NullText = "前牙覆颌覆盖";
            peAnteriorTeethCovering.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel8.SetRow(peAnteriorTeethCovering, 0);
            peAnteriorTeethCovering.Size = new Size(304, 178);
            peAnteriorTeethCovering.TabIndex = 6;
            // 
            // peLowerDentition
            // 
            tablePanel8.SetColumn(peLowerDentition, 1);
            peLowerDentition.Dock = System.Windows.Forms.DockStyle.Fill;
            peLowerDentition.Location = new Point(313, 371);
            peLowerDentition.Name = "peLowerDentition";
            peLowerDentition.Properties.Appearance.BackColor = Color.Transparent;
            peLowerDentition.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peLowerDentition.Properties.Appearance.Options.UseBackColor = true;
            peLowerDentition.Properties.Appearance.Options.UseFont = true;
            peLowerDentition.Properties.NullText = "下牙列";
            peLowerDentition.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel8.SetRow(peLowerDentition, 2);
            peLowerDentition.Size = new Size(304, 178);
            peLowerDentition.TabIndex = 5;
            // 
            // pePositiveImage
            // 
            tablePanel8.SetColumn(pePositiveImage, 1);
            pePositiveImage.Dock = System.Windows.Forms.DockStyle.Fill;
            pePositiveImage.Location = new Point(313, 187);
            pePositiveImage.Name = "pePositiveImage";
            pePositiveImage.Properties.Appearance.BackColor = Color.Transparent;
            pePositiveImage.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            pePositiveImage.Properties.Appearance.Options.UseBackColor = true;
            pePositiveImage.Properties.Appearance.Options.UseFont = true;
            pePositiveImage.Properties.NullText = "正位像";
            pePositiveImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel8.SetRow(pePositiveImage, 1);
            pePositiveImage.Size = new Size(304, 178);
            pePositiveImage.TabIndex = 4;
            // 
            // peUpperDentition
            // 
            tablePanel8.SetColumn(peUpperDentition, 1);
            peUpperDentition.Dock = System.Windows.Forms.DockStyle.Fill;
            peUpperDentition.Location = new Point(313, 3);
            peUpperDentition.Name = "peUpperDentition";
            peUpperDentition.Properties.Appearance.BackColor = Color.Transparent;
            peUpperDentition.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peUpperDentition.Properties.Appearance.Options.UseBackColor = true;
            peUpperDentition.Properties.Appearance.Options.UseFont = true;
            peUpperDentition.Properties.NullText = "上牙列";
            peUpperDentition.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel8.SetRow(peUpperDentition, 0);
            peUpperDentition.Size = new Size(304, 178);
            peUpperDentition.TabIndex = 3;
            // 
            // peRightBite
            // 
            tablePanel8.SetColumn(peRightBite, 0);
            peRightBite.Dock = System.Windows.Forms.DockStyle.Fill;
            peRightBite.Location = new Point(3, 187);
            peRightBite.Name = "peRightBite";
            peRightBite.Properties.Appearance.BackColor = Color.Transparent;
            peRightBite.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peRightBite.Properties.Appearance.Options.UseBackColor = true;
            peRightBite.Properties.Appearance.Options.UseFont = true;
            peRightBite.Properties.NullText = "右侧咬合";
            peRightBite.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel8.SetRow(peRightBite, 1);
            peRightBite.Size = new Size(304, 178);
            peRightBite.TabIndex = 1;
            // 
            // peLateralXRay
            // 
            tablePanel4.SetColumn(peLateralXRay, 1);
            peLateralXRay.Dock = System.Windows.Forms.DockStyle.Fill;
            peLateralXRay.Location = new Point(313, 460);
            peLateralXRay.Name = "peLateralXRay";
            peLateralXRay.Properties.Appearance.BackColor = Color.Transparent;
            peLateralXRay.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peLateralXRay.Properties.Appearance.Options.UseBackColor = true;
            peLateralXRay.Properties.Appearance.Options.UseFont = true;
            peLateralXRay.Properties.NullText = "侧位X线";
            peLateralXRay.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel4.SetRow(peLateralXRay, 2);
            peLateralXRay.Size = new Size(304, 270);
            peLateralXRay.TabIndex = 12;
            // 
            // peCBCT
            // 
            tablePanel4.SetColumn(peCBCT, 0);
            peCBCT.Dock = System.Windows.Forms.DockStyle.Fill;
            peCBCT.Location = new Point(3, 460);
            peCBCT.Name = "peCBCT";
            peCBCT.Properties.Appearance.BackColor = Color.Transparent;
            peCBCT.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peCBCT.Properties.Appearance.Options.UseBackColor = true;
            peCBCT.Properties.Appearance.Options.UseFont = true;
            peCBCT.Properties.NullText = "CBCT";
            peCBCT.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel4.SetRow(peCBCT, 2);
            peCBCT.Size = new Size(304, 270);
            peCBCT.TabIndex = 11;
            // 
            // pePositiveXRay
            // 
            tablePanel4.SetColumn(pePositiveXRay, 1);
            pePositiveXRay.Dock = System.Windows.Forms.DockStyle.Fill;
            pePositiveXRay.Location = new Point(313, 184);
            pePositiveXRay.Name = "pePositiveXRay";
            pePositiveXRay.Properties.Appearance.BackColor = Color.Transparent;
            pePositiveXRay.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            pePositiveXRay.Properties.Appearance.Options.UseBackColor = true;
            pePositiveXRay.Properties.Appearance.Options.UseFont = true;
            pePositiveXRay.Properties.NullText = "正位X线";
            pePositiveXRay.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel4.SetRow(pePositiveXRay, 1);
            pePositiveXRay.Size = new Size(304, 270);
            pePositiveXRay.TabIndex = 7;
            // 
            // pePanoramic
            // 
            tablePanel4.SetColumn(pePanoramic, 0);
            pePanoramic.Dock = System.Windows.Forms.DockStyle.Fill;
            pePanoramic.Location = new Point(3, 184);
            pePanoramic.Name = "pePanoramic";
            pePanoramic.Properties.Appearance.BackColor = Color.Transparent;
            pePanoramic.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            pePanoramic.Properties.Appearance.Options.UseBackColor = true;
            pePanoramic.Properties.Appearance.Options.UseFont = true;
            pePanoramic.Properties.NullText = "全景(曲断片)";
            pePanoramic.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel4.SetRow(pePanoramic, 1);
            pePanoramic.Size = new Size(304, 270);
            pePanoramic.TabIndex = 6;
            // 
            // peLeft45Degress
            // 
            tablePanel4.SetColumn(peLeft45Degress, 4);
            peLeft45Degress.Dock = System.Windows.Forms.DockStyle.Fill;
            peLeft45Degress.Location = new Point(1245, 3);
            peLeft45Degress.Name = "peLeft45Degress";
            peLeft45Degress.Properties.Appearance.BackColor = Color.Transparent;
            peLeft45Degress.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peLeft45Degress.Properties.Appearance.Options.UseBackColor = true;
            peLeft45Degress.Properties.Appearance.Options.UseFont = true;
            peLeft45Degress.Properties.NullText = "左侧45度";
            peLeft45Degress.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel4.SetRow(peLeft45Degress, 0);
            peLeft45Degress.Size = new Size(304, 175);
            peLeft45Degress.TabIndex = 5;
            // 
            // peRight45Degress
            // 
            tablePanel4.SetColumn(peRight45Degress, 3);
            peRight45Degress.Dock = System.Windows.Forms.DockStyle.Fill;
            peRight45Degress.Location = new Point(934, 3);
            peRight45Degress.Name = "peRight45Degress";
            peRight45Degress.Properties.Appearance.BackColor = Color.Transparent;
            peRight45Degress.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peRight45Degress.Properties.Appearance.Options.UseBackColor = true;
            peRight45Degress.Properties.Appearance.Options.UseFont = true;
            peRight45Degress.Properties.NullText = "右侧45度";
            peRight45Degress.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel4.SetRow(peRight45Degress, 0);
            peRight45Degress.Size = new Size(304, 175);
            peRight45Degress.TabIndex = 4;
            // 
            // peLateralPhoto
            // 
            tablePanel4.SetColumn(peLateralPhoto, 2);
            peLateralPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            peLateralPhoto.Location = new Point(624, 3);
            peLateralPhoto.Name = "peLateralPhoto";
            peLateralPhoto.Properties.Appearance.BackColor = Color.Transparent;
            peLateralPhoto.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peLateralPhoto.Properties.Appearance.Options.UseBackColor = true;
            peLateralPhoto.Properties.Appearance.Options.UseFont = true;
            peLateralPhoto.Properties.NullText = "侧面照";
            peLateralPhoto.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel4.SetRow(peLateralPhoto, 0);
            peLateralPhoto.Size = new Size(304, 175);
            peLateralPhoto.TabIndex = 3;
            // 
            // pePositiveSmile
            // 
            tablePanel4.SetColumn(pePositiveSmile, 1);
            pePositiveSmile.Dock = System.Windows.Forms.DockStyle.Fill;
            pePositiveSmile.Location = new Point(313, 3);
            pePositiveSmile.Name = "pePositiveSmile";
            pePositiveSmile.Properties.Appearance.BackColor = Color.Transparent;
            pePositiveSmile.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            pePositiveSmile.Properties.Appearance.Options.UseBackColor = true;
            pePositiveSmile.Properties.Appearance.Options.UseFont = true;
            pePositiveSmile.Properties.NullText = "正面微笑";
            pePositiveSmile.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel4.SetRow(pePositiveSmile, 0);
            pePositiveSmile.Size = new Size(304, 175);
            pePositiveSmile.TabIndex = 2;
            // 
            // peFrontPhoto
            // 
            tablePanel4.SetColumn(peFrontPhoto, 0);
            peFrontPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            peFrontPhoto.Location = new Point(3, 3);
            peFrontPhoto.Name = "peFrontPhoto";
            peFrontPhoto.Properties.Appearance.BackColor = Color.Transparent;
            peFrontPhoto.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peFrontPhoto.Properties.Appearance.Options.UseBackColor = true;
            peFrontPhoto.Properties.Appearance.Options.UseFont = true;
            peFrontPhoto.Properties.NullText = "正面照";
            peFrontPhoto.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel4.SetRow(peFrontPhoto, 0);
            peFrontPhoto.Size = new Size(304, 175);
            peFrontPhoto.TabIndex = 1;
            // 
            // tablePanel7
            // 
            tablePanel4.SetColumn(tablePanel7, 0);
            tablePanel7.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 11F) });
            tablePanel4.SetColumnSpan(tablePanel7, 5);
            tablePanel7.Controls.Add(pePlasterModelFrontalBite);
            tablePanel7.Controls.Add(pePlasterModelMinillofacialImage);
            tablePanel7.Controls.Add(pePlasterModelMaxillofacialImage);
            tablePanel7.Controls.Add(pePlasterModelLeftBite);
            tablePanel7.Controls.Add(pePlasterModelRightBite);
            tablePanel7.Controls.Add(peLeftImage);
            tablePanel7.Controls.Add(peLeftSmile);
            tablePanel7.Controls.Add(peRightSmile);
            tablePanel7.Controls.Add(peRightImage);
            tablePanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel7.Location = new Point(0, 733);
            tablePanel7.Margin = new System.Windows.Forms.Padding(0);
            tablePanel7.Name = "tablePanel7";
            tablePanel4.SetRow(tablePanel7, 3);
            tablePanel7.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F) });
            tablePanel7.Size = new Size(1552, 131);
            tablePanel7.TabIndex = 0;
            // 
            // pePlasterModelFrontalBite
            // 
            tablePanel7.SetColumn(pePlasterModelFrontalBite, 8);
            pePlasterModelFrontalBite.Dock = System.Windows.Forms.DockStyle.Fill;
            pePlasterModelFrontalBite.Location = new Point(1383, 3);
            pePlasterModelFrontalBite.Name = "pePlasterModelFrontalBite";
            pePlasterModelFrontalBite.Properties.Appearance.BackColor = Color.Transparent;
            pePlasterModelFrontalBite.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            pePlasterModelFrontalBite.Properties.Appearance.Options.UseBackColor = true;
            pePlasterModelFrontalBite.Properties.Appearance.Options.UseFont = true;
            pePlasterModelFrontalBite.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel7.SetRow(pePlasterModelFrontalBite, 0);
            pePlasterModelFrontalBite.Size = new Size(166, 125);
            pePlasterModelFrontalBite.TabIndex = 8;
            // 
            // pePlasterModelMinillofacialImage
            // 
            tablePanel7.SetColumn(pePlasterModelMinillofacialImage, 7);
            pePlasterModelMinillofacialImage.Dock = System.Windows.Forms.DockStyle.Fill;
            pePlasterModelMinillofacialImage.Location = new Point(1210, 3);
            pePlasterModelMinillofacialImage.Name = "pePlasterModelMinillofacialImage";
            pePlasterModelMinillofacialImage.Properties.Appearance.BackColor = Color.Transparent;
            pePlasterModelMinillofacialImage.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            pePlasterModelMinillofacialImage.Properties.Appearance.Options.UseBackColor = true;
            pePlasterModelMinillofacialImage.Properties.Appearance.Options.UseFont = true;
            pePlasterModelMinillofacialImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel7.SetRow(pePlasterModelMinillofacialImage, 0);
            pePlasterModelMinillofacialImage.Size = new Size(166, 125);
            pePlasterModelMinillofacialImage.TabIndex = 7;
            // 
            // pePlasterModelMaxillofacialImage
            // 
            tablePanel7.SetColumn(pePlasterModelMaxillofacialImage, 6);
            pePlasterModelMaxillofacialImage.Dock = System.Windows.Forms.DockStyle.Fill;
            pePlasterModelMaxillofacialImage.Location = new Point(1038, 3);
            pePlasterModelMaxillofacialImage.Name = "pePlasterModelMaxillofacialImage";
            pePlasterModelMaxillofacialImage.Properties.Appearance.BackColor = Color.Transparent;
            pePlasterModelMaxillofacialImage.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            pePlasterModelMaxillofacialImage.Properties.Appearance.Options.UseBackColor = true;
            pePlasterModelMaxillofacialImage.Properties.Appearance.Options.UseFont = true;
            pePlasterModelMaxillofacialImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel7.SetRow(pePlasterModelMaxillofacialImage, 0);
            pePlasterModelMaxillofacialImage.Size = new Size(166, 125);
            pePlasterModelMaxillofacialImage.TabIndex = 6;
            // 
            // pePlasterModelLeftBite
            // 
            tablePanel7.SetColumn(pePlasterModelLeftBite, 5);
            pePlasterModelLeftBite.Dock = System.Windows.Forms.DockStyle.Fill;
            pePlasterModelLeftBite.Location = new Point(865, 3);
            pePlasterModelLeftBite.Name = "pePlasterModelLeftBite";
            pePlasterModelLeftBite.Properties.Appearance.BackColor = Color.Transparent;
            pePlasterModelLeftBite.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            pePlasterModelLeftBite.Properties.Appearance.Options.UseBackColor = true;
            pePlasterModelLeftBite.Properties.Appearance.Options.UseFont = true;
            pePlasterModelLeftBite.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel7.SetRow(pePlasterModelLeftBite, 0);
            pePlasterModelLeftBite.Size = new Size(166, 125);
            pePlasterModelLeftBite.TabIndex = 5;
            // 
            // pePlasterModelRightBite
            // 
            tablePanel7.SetColumn(pePlasterModelRightBite, 4);
            pePlasterModelRightBite.Dock = System.Windows.Forms.DockStyle.Fill;
            pePlasterModelRightBite.Location = new Point(693, 3);
            pePlasterModelRightBite.Name = "pePlasterModelRightBite";
            pePlasterModelRightBite.Properties.Appearance.BackColor = Color.Transparent;
            pePlasterModelRightBite.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            pePlasterModelRightBite.Properties.Appearance.Options.UseBackColor = true;
            pePlasterModelRightBite.Properties.Appearance.Options.UseFont = true;
            pePlasterModelRightBite.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel7.SetRow(pePlasterModelRightBite, 0);
            pePlasterModelRightBite.Size = new Size(166, 125);
            pePlasterModelRightBite.TabIndex = 4;
            // 
            // peLeftImage
            // 
            tablePanel7.SetColumn(peLeftImage, 3);
            peLeftImage.Dock = System.Windows.Forms.DockStyle.Fill;
            peLeftImage.Location = new Point(520, 3);
            peLeftImage.Name = "peLeftImage";
            peLeftImage.Properties.Appearance.BackColor = Color.Transparent;
            peLeftImage.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peLeftImage.Properties.Appearance.Options.UseBackColor = true;
            peLeftImage.Properties.Appearance.Options.UseFont = true;
            peLeftImage.Properties.NullText = "左侧面像";
            peLeftImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel7.SetRow(peLeftImage, 0);
            peLeftImage.Size = new Size(166, 125);
            peLeftImage.TabIndex = 3;
            // 
            // peLeftSmile
            // 
            tablePanel7.SetColumn(peLeftSmile, 2);
            peLeftSmile.Dock = System.Windows.Forms.DockStyle.Fill;
            peLeftSmile.Location = new Point(348, 3);
            peLeftSmile.Name = "peLeftSmile";
            peLeftSmile.Properties.Appearance.BackColor = Color.Transparent;
            peLeftSmile.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peLeftSmile.Properties.Appearance.Options.UseBackColor = true;
            peLeftSmile.Properties.Appearance.Options.UseFont = true;
            peLeftSmile.Properties.NullText = "左侧面微笑像";
            peLeftSmile.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel7.SetRow(peLeftSmile, 0);
            peLeftSmile.Size = new Size(166, 125);
            peLeftSmile.TabIndex = 2;
            // 
            // peRightSmile
            // 
            tablePanel7.SetColumn(peRightSmile, 1);
            peRightSmile.Dock = System.Windows.Forms.DockStyle.Fill;
            peRightSmile.Location = new Point(175, 3);
            peRightSmile.Name = "peRightSmile";
            peRightSmile.Properties.Appearance.BackColor = Color.Transparent;
            peRightSmile.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peRightSmile.Properties.Appearance.Options.UseBackColor = true;
            peRightSmile.Properties.Appearance.Options.UseFont = true;
            peRightSmile.Properties.NullText = "右侧面微笑像";
            peRightSmile.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel7.SetRow(peRightSmile, 0);
            peRightSmile.Size = new Size(166, 125);
            peRightSmile.TabIndex = 1;
            // 
            // peRightImage
            // 
            tablePanel7.SetColumn(peRightImage, 0);
            peRightImage.Dock = System.Windows.Forms.DockStyle.Fill;
            peRightImage.Location = new Point(3, 3);
            peRightImage.Name = "peRightImage";
            peRightImage.Properties.Appearance.BackColor = Color.Transparent;
            peRightImage.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            peRightImage.Properties.Appearance.Options.UseBackColor = true;
            peRightImage.Properties.Appearance.Options.UseFont = true;
            peRightImage.Properties.NullText = "右侧面像";
            peRightImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            tablePanel7.SetRow(peRightImage, 0);
            peRightImage.Size = new Size(166, 125);
            peRightImage.TabIndex = 0;
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 18F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 52F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F) });
            tablePanel1.Controls.Add(tablePanel2);
            tablePanel1.Controls.Add(tablePanel4);
            tablePanel1.Controls.Add(tablePanel5);
            tablePanel1.Controls.Add(tablePanel3);
            tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel1.Location = new Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 78F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F) });
            tablePanel1.Size = new Size(1900, 1116);
            tablePanel1.TabIndex = 1;
            // 
            // tablePanel2
            // 
            tablePanel1.SetColumn(tablePanel2, 0);
            tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F) });
            tablePanel1.SetColumnSpan(tablePanel2, 3);
            tablePanel2.Controls.Add(tablePanel9);
            tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel2.Location = new Point(0, 0);
            tablePanel2.Margin = new System.Windows.Forms.Padding(0);
            tablePanel2.Name = "tablePanel2";
            tablePanel1.SetRow(tablePanel2, 0);
            tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F) });
            tablePanel2.Size = new Size(1900, 134);
            tablePanel2.TabIndex = 5;
            // 
            // tablePanel9
            // 
            tablePanel2.SetColumn(tablePanel9, 1);
            tablePanel9.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 94F) });
            tablePanel9.Controls.Add(tablePanel10);
            tablePanel9.Controls.Add(tablePanel11);
            tablePanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel9.Location = new Point(570, 0);
            tablePanel9.Margin = new System.Windows.Forms.Padding(0);
            tablePanel9.Name = "tablePanel9";
            tablePanel2.SetRow(tablePanel9, 0);
            tablePanel9.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 35F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F) });
            tablePanel9.Size = new Size(760, 134);
            tablePanel9.TabIndex = 1;
            // 
            // tablePanel10
            // 
            tablePanel9.SetColumn(tablePanel10, 0);
            tablePanel10.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 9F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 13.75F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 9F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15.75F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15.75F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 9F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 13.75F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 9F) });
            tablePanel10.Controls.Add(labelCorrection);
            tablePanel10.Controls.Add(labelOrthodonticInfo);
            tablePanel10.Controls.Add(labelPhotos);
            tablePanel10.Controls.Add(labelTreatmentStage);
            tablePanel10.Controls.Add(labelBaseInfo);
            tablePanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel10.Location = new Point(0, 81);
            tablePanel10.Margin = new System.Windows.Forms.Padding(0);
            tablePanel10.Name = "tablePanel10";
            tablePanel9.SetRow(tablePanel10, 2);
            tablePanel10.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F) });
            tablePanel10.Size = new Size(760, 47);
            tablePanel10.TabIndex = 1;
            // 
            // labelCorrection
            // 
            labelCorrection.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelCorrection.Appearance.ForeColor = Color.FromArgb(208, 222, 240);
            labelCorrection.Appearance.Options.UseFont = true;
            labelCorrection.Appearance.Options.UseForeColor = true;
            tablePanel10.SetColumn(labelCorrection, 8);
            labelCorrection.Location = new Point(695, 12);
            labelCorrection.Name = "labelCorrection";
            tablePanel10.SetRow(labelCorrection, 0);
            labelCorrection.Size = new Size(68, 23);
            labelCorrection.TabIndex = 4;
            labelCorrection.Text = "矫治目标";
            // 
            // labelOrthodonticInfo
            // 
            labelOrthodonticInfo.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelOrthodonticInfo.Appearance.ForeColor = Color.FromArgb(208, 222, 240);
            labelOrthodonticInfo.Appearance.Options.UseFont = true;
            labelOrthodonticInfo.Appearance.Options.UseForeColor = true;
            tablePanel10.SetColumn(labelOrthodonticInfo, 6);
            labelOrthodonticInfo.Location = new Point(522, 12);
            labelOrthodonticInfo.Name = "labelOrthodonticInfo";
            tablePanel10.SetRow(labelOrthodonticInfo, 0);
            labelOrthodonticInfo.Size = new Size(68, 23);
            labelOrthodonticInfo.TabIndex = 3;
            labelOrthodonticInfo.Text = "正畸信息";
            // 
            // labelPhotos
            // 
            labelPhotos.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelPhotos.Appearance.ForeColor = Color.FromArgb(226, 184, 1);
            labelPhotos.Appearance.Options.UseFont = true;
            labelPhotos.Appearance.Options.UseForeColor = true;
            tablePanel10.SetColumn(labelPhotos, 4);
            labelPhotos.Location = new Point(364, 12);
            labelPhotos.Name = "labelPhotos";
            tablePanel10.SetRow(labelPhotos, 0);
            labelPhotos.Size = new Size(34, 23);
            labelPhotos.TabIndex = 2;
            labelPhotos.Text = "照片";
            // 
            // labelTreatmentStage
            // 
            labelTreatmentStage.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelTreatmentStage.Appearance.ForeColor = Color.FromArgb(208, 222, 240);
            labelTreatmentStage.Appearance.Options.UseFont = true;
            labelTreatmentStage.Appearance.Options.UseForeColor = true;
            tablePanel10.SetColumn(labelTreatmentStage, 2);
            labelTreatmentStage.Location = new Point(176, 12);
            labelTreatmentStage.Name = "labelTreatmentStage";
            tablePanel10.SetRow(labelTreatmentStage, 0);
            labelTreatmentStage.Size = new Size(68, 23);
            labelTreatmentStage.TabIndex = 1;
            labelTreatmentStage.Text = "治疗阶段";
            // 
            // labelBaseInfo
            // 
            labelBaseInfo.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelBaseInfo.Appearance.ForeColor = Color.FromArgb(208, 222, 240);
            labelBaseInfo.Appearance.Options.UseFont = true;
            labelBaseInfo.Appearance.Options.UseForeColor = true;
            tablePanel10.SetColumn(labelBaseInfo, 0);
            labelBaseInfo.Location = new Point(3, 12);
            labelBaseInfo.Name = "labelBaseInfo";
            tablePanel10.SetRow(labelBaseInfo, 0);
            labelBaseInfo.Size = new Size(68, 23);
            labelBaseInfo.TabIndex = 0;
            labelBaseInfo.Text = "基本信息";
            // 
            // tablePanel11
            // 
            tablePanel9.SetColumn(tablePanel11, 0);
            tablePanel11.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15.75F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15.75F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15.75F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 15.75F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F) });
            tablePanel11.Controls.Add(btnCorrection);
            tablePanel11.Controls.Add(btnOrthodonticInfo);
            tablePanel11.Controls.Add(btnTreatmentStage);
            tablePanel11.Controls.Add(btnPhotos);
            tablePanel11.Controls.Add(btnBaseInfo);
            tablePanel11.Controls.Add(panelControl12);
            tablePanel11.Controls.Add(panelControl11);
            tablePanel11.Controls.Add(panelControl10);
            tablePanel11.Controls.Add(panelControl3);
            tablePanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel11.Location = new Point(0, 7);
            tablePanel11.Margin = new System.Windows.Forms.Padding(0);
            tablePanel11.Name = "tablePanel11";
            tablePanel9.SetRow(tablePanel11, 1);
            tablePanel11.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F) });
            tablePanel11.Size = new Size(760, 74);
            tablePanel11.TabIndex = 0;
            // 
            // btnCorrection
            // 
            btnCorrection.AllowFocus = false;
            btnCorrection.Appearance.BackColor = Color.Transparent;
            btnCorrection.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnCorrection.Appearance.ForeColor = Color.FromArgb(208, 222, 240);
            btnCorrection.Appearance.Options.UseBackColor = true;
            btnCorrection.Appearance.Options.UseFont = true;
            btnCorrection.Appearance.Options.UseForeColor = true;
            btnCorrection.BackgroundImage = PatientDataControl.Properties.Resources.常规圆背景;
            btnCorrection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnCorrection.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel11.SetColumn(btnCorrection, 9);
            btnCorrection.Location = new Point(702, 15);
            btnCorrection.Name = "btnCorrection";
            tablePanel11.SetRow(btnCorrection, 0);
            btnCorrection.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnCorrection.Size = new Size(47, 43);
            btnCorrection.TabIndex = 11;
            btnCorrection.Text = "5";
            // 
            // btnOrthodonticInfo
            // 
            btnOrthodonticInfo.AllowFocus = false;
            btnOrthodonticInfo.Appearance.BackColor = Color.Transparent;
            btnOrthodonticInfo.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnOrthodonticInfo.Appearance.ForeColor = Color.FromArgb(208, 222, 240);
            btnOrthodonticInfo.Appearance.Options.UseBackColor = true;
            btnOrthodonticInfo.Appearance.Options.UseFont = true;
            btnOrthodonticInfo.Appearance.Options.UseForeColor = true;
            btnOrthodonticInfo.BackgroundImage = PatientDataControl.Properties.Resources.常规圆背景;
            btnOrthodonticInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnOrthodonticInfo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel11.SetColumn(btnOrthodonticInfo, 7);
            btnOrthodonticInfo.Location = new Point(529, 15);
            btnOrthodonticInfo.Name = "btnOrthodonticInfo";
            tablePanel11.SetRow(btnOrthodonticInfo, 0);
            btnOrthodonticInfo.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnOrthodonticInfo.Size = new Size(47, 43);
            btnOrthodonticInfo.TabIndex = 10;
            btnOrthodonticInfo.Text = "4";
            // 
            // btnTreatmentStage
            // 
            btnTreatmentStage.AllowFocus = false;
            btnTreatmentStage.Appearance.BackColor = Color.Transparent;
            btnTreatmentStage.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnTreatmentStage.Appearance.ForeColor = Color.FromArgb(208, 222, 240);
            btnTreatmentStage.Appearance.Options.UseBackColor = true;
            btnTreatmentStage.Appearance.Options.UseFont = true;
            btnTreatmentStage.Appearance.Options.UseForeColor = true;
            btnTreatmentStage.BackgroundImage = PatientDataControl.Properties.Resources.常规圆背景;
            btnTreatmentStage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnTreatmentStage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel11.SetColumn(btnTreatmentStage, 3);
            btnTreatmentStage.Location = new Point(184, 15);
            btnTreatmentStage.Name = "btnTreatmentStage";
            tablePanel11.SetRow(btnTreatmentStage, 0);
            btnTreatmentStage.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnTreatmentStage.Size = new Size(47, 43);
            btnTreatmentStage.TabIndex = 9;
            btnTreatmentStage.Text = "2";
            // 
            // btnPhotos
            // 
            btnPhotos.AllowFocus = false;
            btnPhotos.Appearance.BackColor = Color.Transparent;
            btnPhotos.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnPhotos.Appearance.ForeColor = Color.FromArgb(208, 222, 240);
            btnPhotos.Appearance.Options.UseBackColor = true;
            btnPhotos.Appearance.Options.UseFont = true;
            btnPhotos.Appearance.Options.UseForeColor = true;
            btnPhotos.BackgroundImage = PatientDataControl.Properties.Resources.当前选中圆背景;
            btnPhotos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnPhotos.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel11.SetColumn(btnPhotos, 5);
            btnPhotos.Location = new Point(356, 15);
            btnPhotos.Name = "btnPhotos";
            tablePanel11.SetRow(btnPhotos, 0);
            btnPhotos.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnPhotos.Size = new Size(47, 43);
            btnPhotos.TabIndex = 8;
            btnPhotos.Text = "3";
            // 
            // btnBaseInfo
            // 
            btnBaseInfo.AllowFocus = false;
            btnBaseInfo.Appearance.BackColor = Color.Transparent;
            btnBaseInfo.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnBaseInfo.Appearance.ForeColor = Color.FromArgb(208, 222, 240);
            btnBaseInfo.Appearance.Options.UseBackColor = true;
            btnBaseInfo.Appearance.Options.UseFont = true;
            btnBaseInfo.Appearance.Options.UseForeColor = true;
            btnBaseInfo.BackgroundImage = PatientDataControl.Properties.Resources.常规圆背景;
            btnBaseInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnBaseInfo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel11.SetColumn(btnBaseInfo, 1);
            btnBaseInfo.Location = new Point(11, 15);
            btnBaseInfo.Name = "btnBaseInfo";
            tablePanel11.SetRow(btnBaseInfo, 0);
            btnBaseInfo.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btnBaseInfo.Size = new Size(47, 43);
            btnBaseInfo.TabIndex = 7;
            btnBaseInfo.Text = "1";
            // 
            // panelControl12
            // 
            panelControl12.Appearance.BackColor = Color.FromArgb(59, 80, 112);
            panelControl12.Appearance.BorderColor = Color.FromArgb(59, 80, 112);
            panelControl12.Appearance.Options.UseBackColor = true;
            panelControl12.Appearance.Options.UseBorderColor = true;
            panelControl12.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            tablePanel11.SetColumn(panelControl12, 8);
            panelControl12.Location = new Point(580, 36);
            panelControl12.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            panelControl12.LookAndFeel.UseDefaultLookAndFeel = false;
            panelControl12.Margin = new System.Windows.Forms.Padding(0);
            panelControl12.Name = "panelControl12";
            tablePanel11.SetRow(panelControl12, 0);
            panelControl12.Size = new Size(120, 2);
            panelControl12.TabIndex = 6;
            // 
            // panelControl11
            // 
            panelControl11.Appearance.BackColor = Color.FromArgb(59, 80, 112);
            panelControl11.Appearance.BorderColor = Color.FromArgb(59, 80, 112);
            panelControl11.Appearance.Options.UseBackColor = true;
            panelControl11.Appearance.Options.UseBorderColor = true;
            panelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            tablePanel11.SetColumn(panelControl11, 6);
            panelControl11.Location = new Point(407, 36);
            panelControl11.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            panelControl11.LookAndFeel.UseDefaultLookAndFeel = false;
            panelControl11.Margin = new System.Windows.Forms.Padding(0);
            panelControl11.Name = "panelControl11";
            tablePanel11.SetRow(panelControl11, 0);
            panelControl11.Size = new Size(120, 2);
            panelControl11.TabIndex = 6;
            // 
            // panelControl10
            // 
            panelControl10.Appearance.BackColor = Color.FromArgb(59, 80, 112);
            panelControl10.Appearance.BorderColor = Color.FromArgb(59, 80, 112);
            panelControl10.Appearance.Options.UseBackColor = true;
            panelControl10.Appearance.Options.UseBorderColor = true;
            panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            tablePanel11.SetColumn(panelControl10, 4);
            panelControl10.Location = new Point(234, 36);
            panelControl10.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            panelControl10.LookAndFeel.UseDefaultLookAndFeel = false;
            panelControl10.Margin = new System.Windows.Forms.Padding(0);
            panelControl10.Name = "panelControl10";
            tablePanel11.SetRow(panelControl10, 0);
            panelControl10.Size = new Size(120, 2);
            panelControl10.TabIndex = 6;
            // 
            // panelControl3
            // 
            panelControl3.Appearance.BackColor = Color.FromArgb(59, 80, 112);
            panelControl3.Appearance.BorderColor = Color.FromArgb(59, 80, 112);
            panelControl3.Appearance.Options.UseBackColor = true;
            panelControl3.Appearance.Options.UseBorderColor = true;
            panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            tablePanel11.SetColumn(panelControl3, 2);
            panelControl3.Location = new Point(61, 36);
            panelControl3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            panelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            panelControl3.Margin = new System.Windows.Forms.Padding(0);
            panelControl3.Name = "panelControl3";
            tablePanel11.SetRow(panelControl3, 0);
            panelControl3.Size = new Size(120, 2);
            panelControl3.TabIndex = 5;
            // 
            // FrmSupplementaryMouth
            // 
            AutoScaleDimensions = new SizeF(8F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(1900, 1116);
            Controls.Add(tablePanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSupplementaryMouth";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "补充口内照";
            ((System.ComponentModel.ISupportInitialize)tablePanel3).EndInit();
            tablePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridImage).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutViewField_gridColumn9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutViewCard1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl7).EndInit();
            panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel6).EndInit();
            tablePanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel5).EndInit();
            tablePanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel4).EndInit();
            tablePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel8).EndInit();
            tablePanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)peLeftBite.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peAnteriorTeethCovering.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peLowerDentition.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pePositiveImage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peUpperDentition.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peRightBite.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peLateralXRay.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peCBCT.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pePositiveXRay.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pePanoramic.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peLeft45Degress.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peRight45Degress.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peLateralPhoto.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pePositiveSmile.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peFrontPhoto.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel7).EndInit();
            tablePanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pePlasterModelFrontalBite.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pePlasterModelMinillofacialImage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pePlasterModelMaxillofacialImage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pePlasterModelLeftBite.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pePlasterModelRightBite.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peLeftImage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peLeftSmile.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peRightSmile.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)peRightImage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel2).EndInit();
            tablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel9).EndInit();
            tablePanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel10).EndInit();
            tablePanel10.ResumeLayout(false);
            tablePanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel11).EndInit();
            tablePanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl12).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl11).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl10).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl3).EndInit();
            ResumeLayout(false);

        }

        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel4;
        private DevExpress.Utils.Layout.TablePanel tablePanel8;
        private DevExpress.XtraEditors.PictureEdit peLeftBite;
        private DevExpress.XtraEditors.PictureEdit peAnteriorTeethCovering;
        private DevExpress.XtraEditors.PictureEdit peLowerDentition;
        private DevExpress.XtraEditors.PictureEdit pePositiveImage;
        private DevExpress.XtraEditors.PictureEdit peUpperDentition;
        private DevExpress.XtraEditors.PictureEdit peRightBite;
        private DevExpress.XtraEditors.PictureEdit peLateralXRay;
        private DevExpress.XtraEditors.PictureEdit peCBCT;
        private DevExpress.XtraEditors.PictureEdit pePositiveXRay;
        private DevExpress.XtraEditors.PictureEdit pePanoramic;
        private DevExpress.XtraEditors.PictureEdit peLeft45Degress;
        private DevExpress.XtraEditors.PictureEdit peRight45Degress;
        private DevExpress.XtraEditors.PictureEdit peLateralPhoto;
        private DevExpress.XtraEditors.PictureEdit pePositiveSmile;
        private DevExpress.XtraEditors.PictureEdit peFrontPhoto;
        private DevExpress.Utils.Layout.TablePanel tablePanel7;
        private DevExpress.XtraEditors.PictureEdit pePlasterModelFrontalBite;
        private DevExpress.XtraEditors.PictureEdit pePlasterModelMinillofacialImage;
        private DevExpress.XtraEditors.PictureEdit pePlasterModelMaxillofacialImage;
        private DevExpress.XtraEditors.PictureEdit pePlasterModelLeftBite;
        private DevExpress.XtraEditors.PictureEdit pePlasterModelRightBite;
        private DevExpress.XtraEditors.PictureEdit peLeftImage;
        private DevExpress.XtraEditors.PictureEdit peLeftSmile;
        private DevExpress.XtraEditors.PictureEdit peRightSmile;
        private DevExpress.XtraEditors.PictureEdit peRightImage;
        private DevExpress.Utils.Layout.TablePanel tablePanel5;
        private DevExpress.XtraEditors.SimpleButton btnNextStep;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.GridControl gridImage;
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutView1;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_gridColumn9;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.Utils.Layout.TablePanel tablePanel6;
        private DevExpress.XtraEditors.SimpleButton btnImportImage;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.Utils.Layout.TablePanel tablePanel9;
        private DevExpress.Utils.Layout.TablePanel tablePanel10;
        private DevExpress.XtraEditors.LabelControl labelCorrection;
        private DevExpress.XtraEditors.LabelControl labelOrthodonticInfo;
        private DevExpress.XtraEditors.LabelControl labelPhotos;
        private DevExpress.XtraEditors.LabelControl labelTreatmentStage;
        private DevExpress.XtraEditors.LabelControl labelBaseInfo;
        private DevExpress.Utils.Layout.TablePanel tablePanel11;
        private DevExpress.XtraEditors.SimpleButton btnCorrection;
        private DevExpress.XtraEditors.SimpleButton btnOrthodonticInfo;
        private DevExpress.XtraEditors.SimpleButton btnTreatmentStage;
        private DevExpress.XtraEditors.SimpleButton btnPhotos;
        private DevExpress.XtraEditors.SimpleButton btnBaseInfo;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        #endregion
    }

}

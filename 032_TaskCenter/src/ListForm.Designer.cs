namespace TaskCenter
{
    partial class ListForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListForm));
            this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabNavigationPage1 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.tabNavigationPage2 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.tabNavigationPage3 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
            this.tabPane1.SuspendLayout();
            this.tabNavigationPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tabNavigationPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tabNavigationPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPane1
            // 
            this.tabPane1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tabPane1.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.tabPane1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.tabPane1.Appearance.Options.UseBackColor = true;
            this.tabPane1.Appearance.Options.UseBorderColor = true;
            this.tabPane1.Appearance.Options.UseTextOptions = true;
            this.tabPane1.AppearanceButton.Hovered.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.tabPane1.AppearanceButton.Hovered.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tabPane1.AppearanceButton.Hovered.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.tabPane1.AppearanceButton.Hovered.Options.UseBackColor = true;
            this.tabPane1.AppearanceButton.Hovered.Options.UseBorderColor = true;
            this.tabPane1.AppearanceButton.Hovered.Options.UseImage = true;
            this.tabPane1.AppearanceButton.Hovered.Options.UseTextOptions = true;
            this.tabPane1.AppearanceButton.Normal.BackColor = System.Drawing.Color.White;
            this.tabPane1.AppearanceButton.Normal.BackColor2 = System.Drawing.Color.White;
            this.tabPane1.AppearanceButton.Normal.BorderColor = System.Drawing.Color.White;
            this.tabPane1.AppearanceButton.Normal.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.tabPane1.AppearanceButton.Normal.Options.UseBackColor = true;
            this.tabPane1.AppearanceButton.Normal.Options.UseBorderColor = true;
            this.tabPane1.AppearanceButton.Normal.Options.UseForeColor = true;
            this.tabPane1.AppearanceButton.Normal.Options.UseImage = true;
            this.tabPane1.AppearanceButton.Pressed.BackColor = System.Drawing.Color.PaleTurquoise;
            this.tabPane1.AppearanceButton.Pressed.BackColor2 = System.Drawing.Color.PaleTurquoise;
            this.tabPane1.AppearanceButton.Pressed.BorderColor = System.Drawing.Color.PaleTurquoise;
            this.tabPane1.AppearanceButton.Pressed.ForeColor = System.Drawing.Color.FromArgb(81, 115, 171);
            this.tabPane1.AppearanceButton.Pressed.Options.UseBackColor = true;
            this.tabPane1.AppearanceButton.Pressed.Options.UseBorderColor = true;
            this.tabPane1.AppearanceButton.Pressed.Options.UseForeColor = true;
            this.tabPane1.AppearanceButton.Pressed.Options.UseImage = true;
            this.tabPane1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tabPane1.Controls.Add(this.tabNavigationPage1);
            this.tabPane1.Controls.Add(this.tabNavigationPage2);
            this.tabPane1.Controls.Add(this.tabNavigationPage3);
            this.tabPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPane1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.tabPane1.Location = new System.Drawing.Point(0, 0);
            this.tabPane1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPane1.Name = "tabPane1";
            this.tabPane1.PageProperties.AppearanceCaption.BackColor = System.Drawing.Color.White;
            this.tabPane1.PageProperties.AppearanceCaption.BackColor2 = System.Drawing.Color.White;
            this.tabPane1.PageProperties.AppearanceCaption.BorderColor = System.Drawing.Color.White;
            this.tabPane1.PageProperties.AppearanceCaption.Options.UseBackColor = true;
            this.tabPane1.PageProperties.AppearanceCaption.Options.UseBorderColor = true;
            this.tabPane1.PageProperties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabNavigationPage1,
            this.tabNavigationPage2,
            this.tabNavigationPage3});
            this.tabPane1.RegularSize = new System.Drawing.Size(685, 424);
            this.tabPane1.SelectedPage = this.tabNavigationPage1;
            this.tabPane1.Size = new System.Drawing.Size(685, 424);
            this.tabPane1.TabIndex = 0;
            this.tabPane1.Text = "tabPane1";
            this.tabPane1.TransitionType = DevExpress.Utils.Animation.Transitions.Fade;
            this.tabPane1.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.tabPane1_SelectedPageChanged);
            // 
            // tabNavigationPage1
            // 
            this.tabNavigationPage1.Appearance.BackColor = System.Drawing.Color.White;
            this.tabNavigationPage1.Appearance.BackColor2 = System.Drawing.Color.White;
            this.tabNavigationPage1.Appearance.Options.UseBackColor = true;
            this.tabNavigationPage1.Appearance.Options.UseForeColor = true;
            this.tabNavigationPage1.Caption = "正在上传";
            this.tabNavigationPage1.Controls.Add(this.tablePanel1);
            this.tabNavigationPage1.ImageOptions.Image = global::TaskCenter.Properties.Resources.progress;
            this.tabNavigationPage1.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage1.Name = "tabNavigationPage1";
            this.tabNavigationPage1.Properties.AppearanceCaption.BackColor = System.Drawing.Color.White;
            this.tabNavigationPage1.Properties.AppearanceCaption.BackColor2 = System.Drawing.Color.White;
            this.tabNavigationPage1.Properties.AppearanceCaption.Options.UseBackColor = true;
            this.tabNavigationPage1.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage1.Size = new System.Drawing.Size(685, 395);
            // 
            // tablePanel1
            // 
            this.tablePanel1.Appearance.BackColor = System.Drawing.Color.White;
            this.tablePanel1.Appearance.Options.UseBackColor = true;
            this.tablePanel1.Appearance.Options.UseImage = true;
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Size = new System.Drawing.Size(685, 395);
            this.tablePanel1.TabIndex = 0;
            // 
            // tabNavigationPage2
            // 
            this.tabNavigationPage2.Appearance.BackColor = System.Drawing.Color.White;
            this.tabNavigationPage2.Appearance.Options.UseBackColor = true;
            this.tabNavigationPage2.Caption = "正在下载";
            this.tabNavigationPage2.Controls.Add(this.tablePanel2);
            this.tabNavigationPage2.ImageOptions.Image = global::TaskCenter.Properties.Resources.downloading;
            this.tabNavigationPage2.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage2.Name = "tabNavigationPage2";
            this.tabNavigationPage2.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPage2.Size = new System.Drawing.Size(685, 395);
            // 
            // tablePanel2
            // 
            this.tablePanel2.Appearance.BackColor = System.Drawing.Color.White;
            this.tablePanel2.Appearance.Options.UseBackColor = true;
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(0, 0);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Size = new System.Drawing.Size(685, 395);
            this.tablePanel2.TabIndex = 1;
            // 
            // tabNavigationPage3
            // 
            this.tabNavigationPage3.Appearance.BackColor = System.Drawing.Color.White;
            this.tabNavigationPage3.Appearance.Options.UseBackColor = true;
            this.tabNavigationPage3.Caption = "传输完成";
            this.tabNavigationPage3.Controls.Add(this.tablePanel3);
            this.tabNavigationPage3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabNavigationPage3.ImageOptions.Image")));
            this.tabNavigationPage3.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 12);
            this.tabNavigationPage3.Name = "tabNavigationPage3";
            this.tabNavigationPage3.Size = new System.Drawing.Size(685, 395);
            // 
            // tablePanel3
            // 
            this.tablePanel3.Appearance.BackColor = System.Drawing.Color.White;
            this.tablePanel3.Appearance.Options.UseBackColor = true;
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(0, 0);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Size = new System.Drawing.Size(685, 395);
            this.tablePanel3.TabIndex = 2;
            // 
            // ListForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 424);
            this.Controls.Add(this.tabPane1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.IconOptions.ShowIcon = false;
            this.IconOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.Name = "ListForm";
            this.Text = "任务列表";
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
            this.tabPane1.ResumeLayout(false);
            this.tabNavigationPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tabNavigationPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tabNavigationPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.Navigation.TabPane tabPane1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage2;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage3;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
    }
}

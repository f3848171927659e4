using DevExpress.XtraEditors;
using QuanoVio.CephPro.Utility.Properties;
using System.Windows.Forms;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    partial class MosaicForm2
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MosaicForm2));
            this.basePanel = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.btn_Reset = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Mosaic = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Trans = new DevExpress.XtraEditors.SimpleButton();
            this.imgpanel = new QuanoVio.CephPro.Utility.ImageTool.MyPanel();
            this.toolPanel = new DevExpress.Utils.Layout.TablePanel();
            this.btnstablepanel = new DevExpress.Utils.Layout.TablePanel();
            this.btn_Cancle = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Save = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            ((System.ComponentModel.ISupportInitialize)(this.basePanel)).BeginInit();
            this.basePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolPanel)).BeginInit();
            this.toolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnstablepanel)).BeginInit();
            this.btnstablepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F)});
            this.basePanel.Controls.Add(this.tablePanel1);
            this.basePanel.Controls.Add(this.imgpanel);
            this.basePanel.Controls.Add(this.toolPanel);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.basePanel.Name = "basePanel";
            this.basePanel.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 47F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 9F)});
            this.basePanel.Size = new System.Drawing.Size(739, 745);
            this.basePanel.TabIndex = 0;
            // 
            // tablePanel1
            // 
            this.basePanel.SetColumn(this.tablePanel1, 0);
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 42F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 42F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 42F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 5F)});
            this.tablePanel1.Controls.Add(this.btn_Reset);
            this.tablePanel1.Controls.Add(this.btn_Mosaic);
            this.tablePanel1.Controls.Add(this.btn_Trans);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(3, 3);
            this.tablePanel1.Name = "tablePanel1";
            this.basePanel.SetRow(this.tablePanel1, 0);
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(733, 41);
            this.tablePanel1.TabIndex = 2;
            // 
            // btn_Reset
            // 
            this.tablePanel1.SetColumn(this.btn_Reset, 3);
            this.btn_Reset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Reset.ImageOptions.SvgImage = global::QuanoVio.CephPro.Utility.Properties.Resources.huanyuan;
            this.btn_Reset.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btn_Reset.Location = new System.Drawing.Point(92, 3);
            this.btn_Reset.Name = "btn_Reset";
            this.tablePanel1.SetRow(this.btn_Reset, 0);
            this.btn_Reset.Size = new System.Drawing.Size(36, 35);
            this.btn_Reset.TabIndex = 2;
            this.btn_Reset.Text = "重置";
            this.btn_Reset.ToolTip = "重置";
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_Mosaic
            // 
            this.tablePanel1.SetColumn(this.btn_Mosaic, 1);
            this.btn_Mosaic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Mosaic.ImageOptions.SvgImage = global::QuanoVio.CephPro.Utility.Properties.Resources.dama;
            this.btn_Mosaic.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btn_Mosaic.Location = new System.Drawing.Point(8, 3);
            this.btn_Mosaic.Name = "btn_Mosaic";
            this.tablePanel1.SetRow(this.btn_Mosaic, 0);
            this.btn_Mosaic.Size = new System.Drawing.Size(36, 35);
            this.btn_Mosaic.TabIndex = 1;
            this.btn_Mosaic.Text = "马赛克";
            this.btn_Mosaic.ToolTip = "马赛克";
            this.btn_Mosaic.Click += new System.EventHandler(this.btn_Mosaic_Click);
            // 
            // btn_Trans
            // 
            this.tablePanel1.SetColumn(this.btn_Trans, 2);
            this.btn_Trans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Trans.ImageOptions.SvgImage = global::QuanoVio.CephPro.Utility.Properties.Resources.pingyi;
            this.btn_Trans.ImageOptions.SvgImageSize = new System.Drawing.Size(25, 25);
            this.btn_Trans.Location = new System.Drawing.Point(50, 3);
            this.btn_Trans.Name = "btn_Trans";
            this.tablePanel1.SetRow(this.btn_Trans, 0);
            this.btn_Trans.Size = new System.Drawing.Size(36, 35);
            this.btn_Trans.TabIndex = 0;
            this.btn_Trans.Text = "平移";
            this.btn_Trans.ToolTip = "平移";
            this.btn_Trans.Click += new System.EventHandler(this.btn_Trans_Click);
            // 
            // imgpanel
            // 
            this.imgpanel.AutoSize = true;
            this.imgpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.basePanel.SetColumn(this.imgpanel, 0);
            this.imgpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgpanel.Location = new System.Drawing.Point(2, 51);
            this.imgpanel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.imgpanel.Name = "imgpanel";
            this.basePanel.SetRow(this.imgpanel, 1);
            this.imgpanel.Size = new System.Drawing.Size(735, 632);
            this.imgpanel.TabIndex = 1;
            this.imgpanel.Paint += new System.Windows.Forms.PaintEventHandler(this.imgpanel_Paint);
            this.imgpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imgpanel_MouseDown);
            this.imgpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imgpanel_MouseMove);
            this.imgpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imgpanel_MouseUp);
            this.imgpanel.Resize += new System.EventHandler(this.imgpanel_Resize);
            // 
            // toolPanel
            // 
            this.basePanel.SetColumn(this.toolPanel, 0);
            this.toolPanel.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.toolPanel.Controls.Add(this.btnstablepanel);
            this.toolPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolPanel.Location = new System.Drawing.Point(2, 691);
            this.toolPanel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.toolPanel.Name = "toolPanel";
            this.basePanel.SetRow(this.toolPanel, 2);
            this.toolPanel.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 53F)});
            this.toolPanel.Size = new System.Drawing.Size(735, 50);
            this.toolPanel.TabIndex = 0;
            // 
            // btnstablepanel
            // 
            this.toolPanel.SetColumn(this.btnstablepanel, 0);
            this.btnstablepanel.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.btnstablepanel.Controls.Add(this.btn_Cancle);
            this.btnstablepanel.Controls.Add(this.btn_Save);
            this.btnstablepanel.Controls.Add(this.simpleButton1);
            this.btnstablepanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnstablepanel.Location = new System.Drawing.Point(2, 4);
            this.btnstablepanel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.btnstablepanel.Name = "btnstablepanel";
            this.toolPanel.SetRow(this.btnstablepanel, 0);
            this.btnstablepanel.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.btnstablepanel.Size = new System.Drawing.Size(731, 42);
            this.btnstablepanel.TabIndex = 0;
            // 
            // btn_Cancle
            // 
            this.btnstablepanel.SetColumn(this.btn_Cancle, 7);
            this.btn_Cancle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Cancle.Location = new System.Drawing.Point(621, 0);
            this.btn_Cancle.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Cancle.Name = "btn_Cancle";
            this.btnstablepanel.SetRow(this.btn_Cancle, 0);
            this.btn_Cancle.Size = new System.Drawing.Size(100, 42);
            this.btn_Cancle.TabIndex = 9;
            this.btn_Cancle.Text = "取消";
            this.btn_Cancle.Click += new System.EventHandler(this.simpleButton3_Click_1);
            // 
            // btn_Save
            // 
            this.btnstablepanel.SetColumn(this.btn_Save, 5);
            this.btn_Save.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Save.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btn_Save.Location = new System.Drawing.Point(501, 0);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Save.Name = "btn_Save";
            this.btnstablepanel.SetRow(this.btn_Save, 0);
            this.btn_Save.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btn_Save.Size = new System.Drawing.Size(100, 42);
            this.btn_Save.TabIndex = 8;
            this.btn_Save.Text = "保存";
            this.btn_Save.ToolTip = "保存";
            this.btn_Save.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.btnstablepanel.SetColumn(this.simpleButton1, 4);
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton1.Location = new System.Drawing.Point(180, 0);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton1.Name = "simpleButton1";
            this.btnstablepanel.SetRow(this.simpleButton1, 0);
            this.simpleButton1.Size = new System.Drawing.Size(321, 42);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "测试导入图像文件";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.btn_test_Click);
            // 
            // MosaicForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(739, 745);
            this.ControlBox = false;
            this.Controls.Add(this.basePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MosaicForm2.IconOptions.Icon")));
            this.IconOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.CephProNew;
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MosaicForm2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "手动打码";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.MosaicForm_Activated);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.basePanel)).EndInit();
            this.basePanel.ResumeLayout(false);
            this.basePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolPanel)).EndInit();
            this.toolPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnstablepanel)).EndInit();
            this.btnstablepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private MyPanel imgpanel;
        private FontDialog fontDialog1;
        private DevExpress.Utils.Layout.TablePanel basePanel;
        private DevExpress.Utils.Layout.TablePanel toolPanel;
        private DevExpress.Utils.Layout.TablePanel btnstablepanel;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btn_Save;
        private DevExpress.XtraEditors.SimpleButton btn_Cancle;
        private DevExpress.XtraEditors.SimpleButton btn_Reset;
        private DevExpress.XtraEditors.SimpleButton btn_Mosaic;
        private DevExpress.XtraEditors.SimpleButton btn_Trans;
    }
}

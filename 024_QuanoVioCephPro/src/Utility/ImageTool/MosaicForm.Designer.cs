using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    partial class MosaicForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MosaicForm));
            this.basePanel = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.imgpanel = new QuanoVio.CephPro.Utility.ImageTool.MyPanel();
            this.toolPanel = new DevExpress.Utils.Layout.TablePanel();
            this.btnstablepanel = new DevExpress.Utils.Layout.TablePanel();
            this.sbtn_Mosaic = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_reset = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_trans = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            ((System.ComponentModel.ISupportInitialize)(this.basePanel)).BeginInit();
            this.basePanel.SuspendLayout();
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
            this.basePanel.Controls.Add(this.labelControl1);
            this.basePanel.Controls.Add(this.imgpanel);
            this.basePanel.Controls.Add(this.toolPanel);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.basePanel.Name = "basePanel";
            this.basePanel.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 9F)});
            this.basePanel.Size = new System.Drawing.Size(739, 745);
            this.basePanel.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(184)))), ((int)(((byte)(1)))));
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.basePanel.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(2, 4);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.labelControl1.Name = "labelControl1";
            this.basePanel.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(735, 25);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "当前图像自动打码失败，请手动打码。处理完成后，点击【发送】。";
            // 
            // imgpanel
            // 
            this.imgpanel.AutoSize = true;
            this.imgpanel.BackColor = System.Drawing.Color.Black;
            this.basePanel.SetColumn(this.imgpanel, 0);
            this.imgpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgpanel.Location = new System.Drawing.Point(2, 37);
            this.imgpanel.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.imgpanel.Name = "imgpanel";
            this.basePanel.SetRow(this.imgpanel, 1);
            this.imgpanel.Size = new System.Drawing.Size(735, 646);
            this.imgpanel.TabIndex = 1;
            this.imgpanel.Paint += new System.Windows.Forms.PaintEventHandler(this.imgpanel_Paint);
            this.imgpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imgpanel_MouseDown);
            this.imgpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imgpanel_MouseMove);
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
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 45F)});
            this.btnstablepanel.Controls.Add(this.sbtn_Mosaic);
            this.btnstablepanel.Controls.Add(this.sbtn_reset);
            this.btnstablepanel.Controls.Add(this.sbtn_trans);
            this.btnstablepanel.Controls.Add(this.simpleButton2);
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
            // sbtn_Mosaic
            // 
            this.btnstablepanel.SetColumn(this.sbtn_Mosaic, 0);
            this.sbtn_Mosaic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_Mosaic.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.马赛克;
            this.sbtn_Mosaic.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.sbtn_Mosaic.Location = new System.Drawing.Point(0, 0);
            this.sbtn_Mosaic.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_Mosaic.Name = "sbtn_Mosaic";
            this.btnstablepanel.SetRow(this.sbtn_Mosaic, 0);
            this.sbtn_Mosaic.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbtn_Mosaic.Size = new System.Drawing.Size(45, 42);
            this.sbtn_Mosaic.TabIndex = 0;
            this.sbtn_Mosaic.Text = "马赛克";
            this.sbtn_Mosaic.ToolTip = "马赛克";
            this.sbtn_Mosaic.Click += new System.EventHandler(this.sbtn_Mosaic_Click);
            // 
            // sbtn_reset
            // 
            this.btnstablepanel.SetColumn(this.sbtn_reset, 2);
            this.sbtn_reset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_reset.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.fuyuan;
            this.sbtn_reset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.sbtn_reset.Location = new System.Drawing.Point(90, 0);
            this.sbtn_reset.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_reset.Name = "sbtn_reset";
            this.btnstablepanel.SetRow(this.sbtn_reset, 0);
            this.sbtn_reset.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbtn_reset.Size = new System.Drawing.Size(45, 42);
            this.sbtn_reset.TabIndex = 3;
            this.sbtn_reset.Text = "重置";
            this.sbtn_reset.ToolTip = "重置";
            this.sbtn_reset.Click += new System.EventHandler(this.sbtn_reset_Click);
            // 
            // sbtn_trans
            // 
            this.sbtn_trans.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.sbtn_trans.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.sbtn_trans.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.sbtn_trans.Appearance.Options.UseBackColor = true;
            this.sbtn_trans.Appearance.Options.UseBorderColor = true;
            this.btnstablepanel.SetColumn(this.sbtn_trans, 1);
            this.sbtn_trans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_trans.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.平移;
            this.sbtn_trans.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.sbtn_trans.Location = new System.Drawing.Point(45, 0);
            this.sbtn_trans.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_trans.Name = "sbtn_trans";
            this.btnstablepanel.SetRow(this.sbtn_trans, 0);
            this.sbtn_trans.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbtn_trans.Size = new System.Drawing.Size(45, 42);
            this.sbtn_trans.TabIndex = 2;
            this.sbtn_trans.Text = "平移";
            this.sbtn_trans.ToolTip = "平移";
            this.sbtn_trans.Click += new System.EventHandler(this.sbtn_trans_Click);
            // 
            // simpleButton2
            // 
            this.btnstablepanel.SetColumn(this.simpleButton2, 7);
            this.simpleButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton2.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.发送;
            this.simpleButton2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButton2.Location = new System.Drawing.Point(686, 0);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton2.Name = "simpleButton2";
            this.btnstablepanel.SetRow(this.simpleButton2, 0);
            this.simpleButton2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton2.Size = new System.Drawing.Size(45, 42);
            this.simpleButton2.TabIndex = 6;
            this.simpleButton2.Text = "保存";
            this.simpleButton2.ToolTip = "发送";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.btnstablepanel.SetColumn(this.simpleButton1, 6);
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton1.Location = new System.Drawing.Point(458, 0);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton1.Name = "simpleButton1";
            this.btnstablepanel.SetRow(this.simpleButton1, 0);
            this.simpleButton1.Size = new System.Drawing.Size(228, 42);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "测试导入图像文件";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.btn_test_Click);
            // 
            // MosaicForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(739, 745);
            this.ControlBox = false;
            this.Controls.Add(this.basePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MosaicForm.IconOptions.Icon")));
            this.IconOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.CephProNew;
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MosaicForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "手动打码";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.MosaicForm_Activated);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.basePanel)).EndInit();
            this.basePanel.ResumeLayout(false);
            this.basePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolPanel)).EndInit();
            this.toolPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnstablepanel)).EndInit();
            this.btnstablepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private TablePanel basePanel;
        private MyPanel imgpanel;
        private System.Windows.Forms.FontDialog fontDialog1;
        private TablePanel toolPanel;
        private TablePanel btnstablepanel;
        private SimpleButton sbtn_Mosaic;
        private SimpleButton sbtn_reset;
        private SimpleButton sbtn_trans;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton1;
        private LabelControl labelControl1;
    }
}

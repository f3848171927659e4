namespace QuanoVio.CephPro.Utility.ImageTool
{
    partial class ImageToolForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageToolForm));
            this.basePanel = new DevExpress.Utils.Layout.TablePanel();
            this.imgpanel = new MyPanel();
            this.memoedit = new System.Windows.Forms.TextBox();
            this.toolPanel = new DevExpress.Utils.Layout.TablePanel();
            this.btnstablepanel = new DevExpress.Utils.Layout.TablePanel();
            this.sbtn_next = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_last = new DevExpress.XtraEditors.SimpleButton();
            this.btn_font = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_ColorBox = new DevExpress.XtraEditors.PictureEdit();
            this.label_forfont = new System.Windows.Forms.Label();
            this.sbtn_Mosaic = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_reset = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_trans = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_verticalline = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_text = new DevExpress.XtraEditors.SimpleButton();
            this.btn_arrow = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_angle = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_HorLine = new DevExpress.XtraEditors.SimpleButton();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.basePanel)).BeginInit();
            this.basePanel.SuspendLayout();
            this.imgpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolPanel)).BeginInit();
            this.toolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnstablepanel)).BeginInit();
            this.btnstablepanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbtn_ColorBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F)});
            this.basePanel.Controls.Add(this.imgpanel);
            this.basePanel.Controls.Add(this.toolPanel);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.basePanel.Name = "basePanel";
            this.basePanel.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 9F)});
            this.basePanel.Size = new System.Drawing.Size(952, 788);
            this.basePanel.TabIndex = 0;
            // 
            // imgpanel
            // 
            this.imgpanel.AutoSize = true;
            this.imgpanel.BackColor = System.Drawing.Color.Black;
            this.basePanel.SetColumn(this.imgpanel, 0);
            this.imgpanel.Controls.Add(this.memoedit);
            this.imgpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgpanel.Location = new System.Drawing.Point(3, 4);
            this.imgpanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imgpanel.Name = "imgpanel";
            this.basePanel.SetRow(this.imgpanel, 0);
            this.imgpanel.Size = new System.Drawing.Size(946, 715);
            this.imgpanel.TabIndex = 1;
            this.imgpanel.Paint += new System.Windows.Forms.PaintEventHandler(this.imgpanel_Paint);
            this.imgpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imgpanel_MouseDown);
            this.imgpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imgpanel_MouseMove);
            this.imgpanel.Resize += new System.EventHandler(this.imgpanel_Resize);
            // 
            // memoedit
            // 
            this.memoedit.Location = new System.Drawing.Point(426, 190);
            this.memoedit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.memoedit.Multiline = true;
            this.memoedit.Name = "memoedit";
            this.memoedit.Size = new System.Drawing.Size(114, 27);
            this.memoedit.TabIndex = 6;
            this.memoedit.TextChanged += new System.EventHandler(this.memoedit_TextChanged);
            this.memoedit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.memoedit_KeyPress);
            // 
            // toolPanel
            // 
            this.basePanel.SetColumn(this.toolPanel, 0);
            this.toolPanel.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.toolPanel.Controls.Add(this.btnstablepanel);
            this.toolPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolPanel.Location = new System.Drawing.Point(3, 727);
            this.toolPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolPanel.Name = "toolPanel";
            this.basePanel.SetRow(this.toolPanel, 1);
            this.toolPanel.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 53F)});
            this.toolPanel.Size = new System.Drawing.Size(946, 57);
            this.toolPanel.TabIndex = 0;
            // 
            // btnstablepanel
            // 
            this.toolPanel.SetColumn(this.btnstablepanel, 6);
            this.btnstablepanel.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 90F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F)});
            this.btnstablepanel.Controls.Add(this.sbtn_next);
            this.btnstablepanel.Controls.Add(this.sbtn_last);
            this.btnstablepanel.Controls.Add(this.btn_font);
            this.btnstablepanel.Controls.Add(this.sbtn_ColorBox);
            this.btnstablepanel.Controls.Add(this.label_forfont);
            this.btnstablepanel.Controls.Add(this.sbtn_Mosaic);
            this.btnstablepanel.Controls.Add(this.sbtn_reset);
            this.btnstablepanel.Controls.Add(this.sbtn_trans);
            this.btnstablepanel.Controls.Add(this.sbtn_verticalline);
            this.btnstablepanel.Controls.Add(this.simpleButton2);
            this.btnstablepanel.Controls.Add(this.simpleButton1);
            this.btnstablepanel.Controls.Add(this.sbtn_cancel);
            this.btnstablepanel.Controls.Add(this.sbtn_text);
            this.btnstablepanel.Controls.Add(this.btn_arrow);
            this.btnstablepanel.Controls.Add(this.sbtn_angle);
            this.btnstablepanel.Controls.Add(this.sbtn_HorLine);
            this.btnstablepanel.Location = new System.Drawing.Point(3, 6);
            this.btnstablepanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnstablepanel.Name = "btnstablepanel";
            this.toolPanel.SetRow(this.btnstablepanel, 0);
            this.btnstablepanel.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.btnstablepanel.Size = new System.Drawing.Size(940, 45);
            this.btnstablepanel.TabIndex = 0;
            // 
            // sbtn_next
            // 
            this.btnstablepanel.SetColumn(this.sbtn_next, 9);
            this.sbtn_next.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_next.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.右;
            this.sbtn_next.ImageOptions.SvgImageSize = new System.Drawing.Size(40, 34);
            this.sbtn_next.Location = new System.Drawing.Point(469, 0);
            this.sbtn_next.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_next.Name = "sbtn_next";
            this.sbtn_next.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.sbtn_next, 0);
            this.sbtn_next.Size = new System.Drawing.Size(46, 45);
            this.sbtn_next.TabIndex = 15;
            this.sbtn_next.ToolTip = "下一张";
            this.sbtn_next.Click += new System.EventHandler(this.sbtn_next_Click);
            // 
            // sbtn_last
            // 
            this.btnstablepanel.SetColumn(this.sbtn_last, 8);
            this.sbtn_last.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_last.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.左;
            this.sbtn_last.ImageOptions.SvgImageSize = new System.Drawing.Size(40, 34);
            this.sbtn_last.Location = new System.Drawing.Point(423, 0);
            this.sbtn_last.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_last.Name = "sbtn_last";
            this.sbtn_last.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.sbtn_last, 0);
            this.sbtn_last.Size = new System.Drawing.Size(46, 45);
            this.sbtn_last.TabIndex = 14;
            this.sbtn_last.ToolTip = "上一张";
            this.sbtn_last.Click += new System.EventHandler(this.sbtn_last_Click);
            // 
            // btn_font
            // 
            this.btn_font.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btn_font.Appearance.ForeColor = System.Drawing.Color.Red;
            this.btn_font.Appearance.Options.UseFont = true;
            this.btn_font.Appearance.Options.UseForeColor = true;
            this.btn_font.AutoSize = true;
            this.btnstablepanel.SetColumn(this.btn_font, 5);
            this.btn_font.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_font.Location = new System.Drawing.Point(229, 0);
            this.btn_font.Margin = new System.Windows.Forms.Padding(0);
            this.btn_font.Name = "btn_font";
            this.btn_font.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.btn_font, 0);
            this.btn_font.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_font.Size = new System.Drawing.Size(103, 45);
            this.btn_font.TabIndex = 13;
            this.btn_font.Text = "微软雅黑";
            this.btn_font.Click += new System.EventHandler(this.btn_font_Click);
            // 
            // sbtn_ColorBox
            // 
            this.btnstablepanel.SetColumn(this.sbtn_ColorBox, 0);
            this.sbtn_ColorBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_ColorBox.Location = new System.Drawing.Point(0, 0);
            this.sbtn_ColorBox.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_ColorBox.Name = "sbtn_ColorBox";
            this.sbtn_ColorBox.Properties.AllowFocused = false;
            this.sbtn_ColorBox.Properties.Appearance.BackColor = System.Drawing.Color.Red;
            this.sbtn_ColorBox.Properties.Appearance.Options.UseBackColor = true;
            this.sbtn_ColorBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.sbtn_ColorBox.Properties.NullText = " ";
            this.sbtn_ColorBox.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.btnstablepanel.SetRow(this.sbtn_ColorBox, 0);
            this.sbtn_ColorBox.Size = new System.Drawing.Size(46, 45);
            this.sbtn_ColorBox.TabIndex = 11;
            this.sbtn_ColorBox.Click += new System.EventHandler(this.sbtn_ColorBox_Click);
            // 
            // label_forfont
            // 
            this.label_forfont.AutoSize = true;
            this.btnstablepanel.SetColumn(this.label_forfont, 6);
            this.label_forfont.ForeColor = System.Drawing.Color.Red;
            this.label_forfont.Location = new System.Drawing.Point(334, 13);
            this.label_forfont.Name = "label_forfont";
            this.btnstablepanel.SetRow(this.label_forfont, 0);
            this.label_forfont.Size = new System.Drawing.Size(24, 18);
            this.label_forfont.TabIndex = 12;
            this.label_forfont.Text = "16";
            // 
            // sbtn_Mosaic
            // 
            this.btnstablepanel.SetColumn(this.sbtn_Mosaic, 12);
            this.sbtn_Mosaic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_Mosaic.Location = new System.Drawing.Point(606, 0);
            this.sbtn_Mosaic.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_Mosaic.Name = "sbtn_Mosaic";
            this.btnstablepanel.SetRow(this.sbtn_Mosaic, 0);
            this.sbtn_Mosaic.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbtn_Mosaic.Size = new System.Drawing.Size(151, 45);
            this.sbtn_Mosaic.TabIndex = 7;
            this.sbtn_Mosaic.Text = "马赛克";
            this.sbtn_Mosaic.Visible = false;
            this.sbtn_Mosaic.Click += new System.EventHandler(this.sbtn_Mosaic_Click);
            // 
            // sbtn_reset
            // 
            this.btnstablepanel.SetColumn(this.sbtn_reset, 15);
            this.sbtn_reset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_reset.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.fuyuan;
            this.sbtn_reset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtn_reset.Location = new System.Drawing.Point(849, 0);
            this.sbtn_reset.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_reset.Name = "sbtn_reset";
            this.sbtn_reset.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.sbtn_reset, 0);
            this.sbtn_reset.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbtn_reset.Size = new System.Drawing.Size(46, 45);
            this.sbtn_reset.TabIndex = 9;
            this.sbtn_reset.Text = "重置";
            this.sbtn_reset.ToolTip = "重置";
            this.sbtn_reset.Click += new System.EventHandler(this.sbtn_reset_Click);
            // 
            // sbtn_trans
            // 
            this.btnstablepanel.SetColumn(this.sbtn_trans, 14);
            this.sbtn_trans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_trans.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.平移;
            this.sbtn_trans.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtn_trans.Location = new System.Drawing.Point(803, 0);
            this.sbtn_trans.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_trans.Name = "sbtn_trans";
            this.sbtn_trans.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.sbtn_trans, 0);
            this.sbtn_trans.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbtn_trans.Size = new System.Drawing.Size(46, 45);
            this.sbtn_trans.TabIndex = 8;
            this.sbtn_trans.Text = "平移";
            this.sbtn_trans.ToolTip = "平移";
            this.sbtn_trans.Click += new System.EventHandler(this.sbtn_trans_Click);
            // 
            // sbtn_verticalline
            // 
            this.btnstablepanel.SetColumn(this.sbtn_verticalline, 2);
            this.sbtn_verticalline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_verticalline.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.VerticalLine;
            this.sbtn_verticalline.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtn_verticalline.Location = new System.Drawing.Point(91, 0);
            this.sbtn_verticalline.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_verticalline.Name = "sbtn_verticalline";
            this.sbtn_verticalline.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.sbtn_verticalline, 0);
            this.sbtn_verticalline.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbtn_verticalline.Size = new System.Drawing.Size(46, 45);
            this.sbtn_verticalline.TabIndex = 7;
            this.sbtn_verticalline.ToolTip = "竖线";
            this.sbtn_verticalline.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.btnstablepanel.SetColumn(this.simpleButton2, 16);
            this.simpleButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton2.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.发送;
            this.simpleButton2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton2.Location = new System.Drawing.Point(894, 0);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.simpleButton2, 0);
            this.simpleButton2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton2.Size = new System.Drawing.Size(46, 45);
            this.simpleButton2.TabIndex = 6;
            this.simpleButton2.Text = "发送";
            this.simpleButton2.ToolTip = "发送";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.btnstablepanel.SetColumn(this.simpleButton1, 11);
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton1.Location = new System.Drawing.Point(563, 4);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton1.Name = "simpleButton1";
            this.btnstablepanel.SetRow(this.simpleButton1, 0);
            this.simpleButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButton1.Size = new System.Drawing.Size(40, 37);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "测试导入图像文件";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.btn_test_Click);
            // 
            // sbtn_cancel
            // 
            this.btnstablepanel.SetColumn(this.sbtn_cancel, 13);
            this.sbtn_cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_cancel.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.返回上一步;
            this.sbtn_cancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtn_cancel.Location = new System.Drawing.Point(757, 0);
            this.sbtn_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_cancel.Name = "sbtn_cancel";
            this.sbtn_cancel.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.sbtn_cancel, 0);
            this.sbtn_cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbtn_cancel.Size = new System.Drawing.Size(46, 45);
            this.sbtn_cancel.TabIndex = 4;
            this.sbtn_cancel.Text = "撤销";
            this.sbtn_cancel.ToolTip = "撤销";
            this.sbtn_cancel.Click += new System.EventHandler(this.sbtn_cancel_Click);
            // 
            // sbtn_text
            // 
            this.btnstablepanel.SetColumn(this.sbtn_text, 4);
            this.sbtn_text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_text.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.biaozhu;
            this.sbtn_text.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtn_text.Location = new System.Drawing.Point(183, 0);
            this.sbtn_text.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_text.Name = "sbtn_text";
            this.sbtn_text.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.sbtn_text, 0);
            this.sbtn_text.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbtn_text.Size = new System.Drawing.Size(46, 45);
            this.sbtn_text.TabIndex = 3;
            this.sbtn_text.Text = "标注";
            this.sbtn_text.ToolTip = "标注";
            this.sbtn_text.Click += new System.EventHandler(this.btn_Text_Click);
            // 
            // btn_arrow
            // 
            this.btnstablepanel.SetColumn(this.btn_arrow, 3);
            this.btn_arrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_arrow.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.箭头;
            this.btn_arrow.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_arrow.Location = new System.Drawing.Point(137, 0);
            this.btn_arrow.Margin = new System.Windows.Forms.Padding(0);
            this.btn_arrow.Name = "btn_arrow";
            this.btn_arrow.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.btn_arrow, 0);
            this.btn_arrow.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_arrow.Size = new System.Drawing.Size(46, 45);
            this.btn_arrow.TabIndex = 2;
            this.btn_arrow.ToolTip = "箭头";
            this.btn_arrow.Click += new System.EventHandler(this.btn_arrow_Click);
            // 
            // sbtn_angle
            // 
            this.btnstablepanel.SetColumn(this.sbtn_angle, 7);
            this.sbtn_angle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_angle.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.jiaoduceliang;
            this.sbtn_angle.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtn_angle.Location = new System.Drawing.Point(377, 0);
            this.sbtn_angle.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_angle.Name = "sbtn_angle";
            this.sbtn_angle.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.sbtn_angle, 0);
            this.sbtn_angle.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbtn_angle.Size = new System.Drawing.Size(46, 45);
            this.sbtn_angle.TabIndex = 1;
            this.sbtn_angle.Text = "角度";
            this.sbtn_angle.ToolTip = "角度";
            this.sbtn_angle.Click += new System.EventHandler(this.sbtn_angle_Click);
            // 
            // sbtn_HorLine
            // 
            this.sbtn_HorLine.Appearance.Options.UseImage = true;
            this.sbtn_HorLine.BackgroundImage = global::QuanoVio.CephPro.Utility.Properties.Resources.HorizonLine;
            this.sbtn_HorLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnstablepanel.SetColumn(this.sbtn_HorLine, 1);
            this.sbtn_HorLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbtn_HorLine.ImageOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.HorizonLine;
            this.sbtn_HorLine.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtn_HorLine.Location = new System.Drawing.Point(46, 0);
            this.sbtn_HorLine.Margin = new System.Windows.Forms.Padding(0);
            this.sbtn_HorLine.Name = "sbtn_HorLine";
            this.sbtn_HorLine.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnstablepanel.SetRow(this.sbtn_HorLine, 0);
            this.sbtn_HorLine.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.sbtn_HorLine.Size = new System.Drawing.Size(46, 45);
            this.sbtn_HorLine.TabIndex = 0;
            this.sbtn_HorLine.ToolTip = "横线";
            this.sbtn_HorLine.Click += new System.EventHandler(this.btn_line_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // ImageToolForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 788);
            this.Controls.Add(this.basePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ImageToolForm.IconOptions.Icon")));
            this.IconOptions.Image = global::QuanoVio.CephPro.Utility.Properties.Resources.CephProNew;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageToolForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图像标记";
            this.Activated += new System.EventHandler(this.ImageToolForm_Activated);
            this.Load += new System.EventHandler(this.ImageToolForm_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.basePanel)).EndInit();
            this.basePanel.ResumeLayout(false);
            this.basePanel.PerformLayout();
            this.imgpanel.ResumeLayout(false);
            this.imgpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolPanel)).EndInit();
            this.toolPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnstablepanel)).EndInit();
            this.btnstablepanel.ResumeLayout(false);
            this.btnstablepanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbtn_ColorBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.Utils.Layout.TablePanel basePanel;
        private MyPanel imgpanel;
        private DevExpress.Utils.Layout.TablePanel toolPanel;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.TextBox memoedit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.Utils.Layout.TablePanel btnstablepanel;
        private DevExpress.XtraEditors.SimpleButton sbtn_next;
        private DevExpress.XtraEditors.SimpleButton sbtn_last;
        private DevExpress.XtraEditors.SimpleButton btn_font;
        private DevExpress.XtraEditors.PictureEdit sbtn_ColorBox;
        private System.Windows.Forms.Label label_forfont;
        private DevExpress.XtraEditors.SimpleButton sbtn_Mosaic;
        private DevExpress.XtraEditors.SimpleButton sbtn_reset;
        private DevExpress.XtraEditors.SimpleButton sbtn_trans;
        private DevExpress.XtraEditors.SimpleButton sbtn_verticalline;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton sbtn_cancel;
        private DevExpress.XtraEditors.SimpleButton sbtn_text;
        private DevExpress.XtraEditors.SimpleButton btn_arrow;
        private DevExpress.XtraEditors.SimpleButton sbtn_angle;
        private DevExpress.XtraEditors.SimpleButton sbtn_HorLine;
    }
}

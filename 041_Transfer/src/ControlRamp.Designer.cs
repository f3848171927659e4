namespace Transfer
{
    partial class ControlRamp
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlRamp));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnStretchPlus = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStretchDecrease = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbChangeZoomStyle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnLoadOrDelete = new System.Windows.Forms.ToolStripButton();
            this.tscbLoad = new System.Windows.Forms.ToolStripComboBox();
            this.panelMin = new System.Windows.Forms.Panel();
            this.trackBarMin = new System.Windows.Forms.TrackBar();
            this.dudMin = new System.Windows.Forms.DomainUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelMax = new System.Windows.Forms.Panel();
            this.trackBarMax = new System.Windows.Forms.TrackBar();
            this.dudMax = new System.Windows.Forms.DomainUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.trackBarGamma = new System.Windows.Forms.TrackBar();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelGamma = new System.Windows.Forms.Label();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.renderRamp = new RenderRamp(this.components);
            this.toolStrip1.SuspendLayout();
            this.panelMin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMin)).BeginInit();
            this.panelMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMax)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGamma)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.tsbtnStretchPlus,
            this.tsbtnStretchDecrease,
            this.toolStripSeparator2,
            this.tsbChangeZoomStyle,
            this.toolStripSeparator3,
            this.tsbtnSave,
            this.toolStripSeparator4,
            this.tsbtnLoadOrDelete,
            this.tscbLoad});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Silver;
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbtnStretchPlus
            // 
            resources.ApplyResources(this.tsbtnStretchPlus, "tsbtnStretchPlus");
            this.tsbtnStretchPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnStretchPlus.ForeColor = System.Drawing.Color.White;
            this.tsbtnStretchPlus.Name = "tsbtnStretchPlus";
            this.tsbtnStretchPlus.Click += new System.EventHandler(this.tsbtnStretchPlus_Click);
            // 
            // tsbtnStretchDecrease
            // 
            resources.ApplyResources(this.tsbtnStretchDecrease, "tsbtnStretchDecrease");
            this.tsbtnStretchDecrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnStretchDecrease.ForeColor = System.Drawing.Color.White;
            this.tsbtnStretchDecrease.Name = "tsbtnStretchDecrease";
            this.tsbtnStretchDecrease.Click += new System.EventHandler(this.tsbtnStretchDecrease_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsbChangeZoomStyle
            // 
            resources.ApplyResources(this.tsbChangeZoomStyle, "tsbChangeZoomStyle");
            this.tsbChangeZoomStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbChangeZoomStyle.ForeColor = System.Drawing.Color.White;
            this.tsbChangeZoomStyle.Name = "tsbChangeZoomStyle";
            this.tsbChangeZoomStyle.Click += new System.EventHandler(this.tsbChangeZoomStyle_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // tsbtnSave
            // 
            resources.ApplyResources(this.tsbtnSave, "tsbtnSave");
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnSave.ForeColor = System.Drawing.Color.White;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // tsbtnLoadOrDelete
            // 
            resources.ApplyResources(this.tsbtnLoadOrDelete, "tsbtnLoadOrDelete");
            this.tsbtnLoadOrDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnLoadOrDelete.ForeColor = System.Drawing.Color.White;
            this.tsbtnLoadOrDelete.Name = "tsbtnLoadOrDelete";
            this.tsbtnLoadOrDelete.Click += new System.EventHandler(this.tsbtnLoadOrDelete_Click);
            // 
            // tscbLoad
            // 
            resources.ApplyResources(this.tscbLoad, "tscbLoad");
            this.tscbLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.tscbLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbLoad.ForeColor = System.Drawing.Color.White;
            this.tscbLoad.Name = "tscbLoad";
            this.tscbLoad.SelectedIndexChanged += new System.EventHandler(this.tscbLoad_SelectedIndexChanged);
            this.tscbLoad.MouseLeave += new System.EventHandler(this.tscbLoad_MouseLeave);
            // 
            // panelMin
            // 
            resources.ApplyResources(this.panelMin, "panelMin");
            this.panelMin.Controls.Add(this.trackBarMin);
            this.panelMin.Controls.Add(this.dudMin);
            this.panelMin.Controls.Add(this.panel2);
            this.panelMin.Name = "panelMin";
            // 
            // trackBarMin
            // 
            resources.ApplyResources(this.trackBarMin, "trackBarMin");
            this.trackBarMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.trackBarMin.Maximum = 4094;
            this.trackBarMin.Name = "trackBarMin";
            this.trackBarMin.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarMin.Scroll += new System.EventHandler(this.trackBarMin_Scroll);
            this.trackBarMin.Enter += new System.EventHandler(this.trackBarMin_Enter);
            // 
            // dudMin
            // 
            resources.ApplyResources(this.dudMin, "dudMin");
            this.dudMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.dudMin.ForeColor = System.Drawing.Color.White;
            this.dudMin.Name = "dudMin";
            this.dudMin.SelectedItemChanged += new System.EventHandler(this.dudMin_SelectedItemChanged);
            this.dudMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dudMin_KeyPress);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.panel2.Name = "panel2";
            // 
            // panelMax
            // 
            resources.ApplyResources(this.panelMax, "panelMax");
            this.panelMax.Controls.Add(this.trackBarMax);
            this.panelMax.Controls.Add(this.dudMax);
            this.panelMax.Controls.Add(this.panel1);
            this.panelMax.Name = "panelMax";
            // 
            // trackBarMax
            // 
            resources.ApplyResources(this.trackBarMax, "trackBarMax");
            this.trackBarMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.trackBarMax.Maximum = 4095;
            this.trackBarMax.Minimum = 1;
            this.trackBarMax.Name = "trackBarMax";
            this.trackBarMax.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarMax.Value = 1;
            this.trackBarMax.Scroll += new System.EventHandler(this.trackBarMax_Scroll);
            this.trackBarMax.Enter += new System.EventHandler(this.trackBarMax_Enter);
            // 
            // dudMax
            // 
            resources.ApplyResources(this.dudMax, "dudMax");
            this.dudMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.dudMax.ForeColor = System.Drawing.Color.White;
            this.dudMax.Name = "dudMax";
            this.dudMax.SelectedItemChanged += new System.EventHandler(this.dudMax_SelectedItemChanged);
            this.dudMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dudMax_KeyPress);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.trackBarGamma);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Name = "panel3";
            // 
            // trackBarGamma
            // 
            resources.ApplyResources(this.trackBarGamma, "trackBarGamma");
            this.trackBarGamma.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.trackBarGamma.Maximum = 100;
            this.trackBarGamma.Minimum = 5;
            this.trackBarGamma.Name = "trackBarGamma";
            this.trackBarGamma.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarGamma.Value = 5;
            this.trackBarGamma.Scroll += new System.EventHandler(this.trackBarGamma_Scroll);
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.panel5.Controls.Add(this.label1);
            this.panel5.Name = "panel5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Name = "label1";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.panel4.Controls.Add(this.labelGamma);
            this.panel4.Name = "panel4";
            // 
            // labelGamma
            // 
            resources.ApplyResources(this.labelGamma, "labelGamma");
            this.labelGamma.ForeColor = System.Drawing.Color.White;
            this.labelGamma.Name = "labelGamma";
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 20;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.panel6.Name = "panel6";
            // 
            // renderRamp
            // 
            resources.ApplyResources(this.renderRamp, "renderRamp");
            this.renderRamp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(100)))), ((int)(((byte)(179)))));
            this.renderRamp.Name = "renderRamp";
            this.renderRamp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.renderRamp_MouseDown);
            this.renderRamp.MouseEnter += new System.EventHandler(this.renderRamp_MouseEnter);
            this.renderRamp.Resize += new System.EventHandler(this.renderRamp_Resize);
            // 
            // ControlRamp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.renderRamp);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelMin);
            this.Controls.Add(this.panelMax);
            this.Controls.Add(this.toolStrip1);
            this.MinimumSize = new System.Drawing.Size(300, 217);
            this.Name = "ControlRamp";
            this.Load += new System.EventHandler(this.ControlRamp_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelMin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMin)).EndInit();
            this.panelMax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMax)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGamma)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnStretchPlus;
        private System.Windows.Forms.ToolStripButton tsbtnStretchDecrease;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbChangeZoomStyle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panelMin;
        private System.Windows.Forms.TrackBar trackBarMin;
        private System.Windows.Forms.DomainUpDown dudMin;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelMax;
        private System.Windows.Forms.TrackBar trackBarMax;
        private System.Windows.Forms.DomainUpDown dudMax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelGamma;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBarGamma;
        private RenderRamp renderRamp;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripComboBox tscbLoad;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripButton tsbtnLoadOrDelete;
        private System.Windows.Forms.Panel panel6;
    }
}

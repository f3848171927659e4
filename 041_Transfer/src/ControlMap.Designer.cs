namespace Transfer
{
    partial class ControlMap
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlMap));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnStretchPlus = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStretchDecrease = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbChangeZoomStyle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnLoadOrDelete = new System.Windows.Forms.ToolStripButton();
            this.tscbLoad = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAlign = new System.Windows.Forms.ToolStripButton();
            this.panelMin = new System.Windows.Forms.Panel();
            this.trackBarMin = new System.Windows.Forms.TrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dudMin = new System.Windows.Forms.DomainUpDown();
            this.trackBarMax = new System.Windows.Forms.TrackBar();
            this.panelMax = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dudMax = new System.Windows.Forms.DomainUpDown();
            this.panel3 = new System.Windows.Forms.Panel();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.renderMap = new RenderMap(this.components);
            this.toolStrip1.SuspendLayout();
            this.panelMin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMax)).BeginInit();
            this.panelMax.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(68, 100, 179);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.tsbtnStretchPlus,
            this.tsbtnStretchDecrease,
            this.toolStripSeparator2,
            this.tsbChangeZoomStyle,
            this.toolStripSeparator3,
            this.tsbSave,
            this.toolStripSeparator4,
            this.tsbtnLoadOrDelete,
            this.tscbLoad,
            this.toolStripSeparator5,
            this.tsbtnAlign});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.MouseLeave += new System.EventHandler(this.toolStrip1_MouseLeave);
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
            // tsbSave
            // 
            resources.ApplyResources(this.tsbSave, "tsbSave");
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.ForeColor = System.Drawing.Color.White;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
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
            this.tscbLoad.BackColor = System.Drawing.Color.FromArgb(68, 100, 179);
            this.tscbLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbLoad.ForeColor = System.Drawing.Color.White;
            this.tscbLoad.Name = "tscbLoad";
            this.tscbLoad.SelectedIndexChanged += new System.EventHandler(this.tscbLoad_SelectedIndexChanged);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // tsbtnAlign
            // 
            resources.ApplyResources(this.tsbtnAlign, "tsbtnAlign");
            this.tsbtnAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnAlign.ForeColor = System.Drawing.Color.White;
            this.tsbtnAlign.Name = "tsbtnAlign";
            this.tsbtnAlign.Click += new System.EventHandler(this.tsbtnAlign_Click);
            // 
            // panelMin
            // 
            resources.ApplyResources(this.panelMin, "panelMin");
            this.panelMin.Controls.Add(this.trackBarMin);
            this.panelMin.Controls.Add(this.panel1);
            this.panelMin.Controls.Add(this.dudMin);
            this.panelMin.Name = "panelMin";
            // 
            // trackBarMin
            // 
            resources.ApplyResources(this.trackBarMin, "trackBarMin");
            this.trackBarMin.BackColor = System.Drawing.Color.FromArgb(68, 100, 179);
            this.trackBarMin.Maximum = 4094;
            this.trackBarMin.Name = "trackBarMin";
            this.trackBarMin.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarMin.Scroll += new System.EventHandler(this.trackBarMin_Scroll);
            this.trackBarMin.Enter += new System.EventHandler(this.trackBarMin_Enter);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(68, 100, 179);
            this.panel1.Name = "panel1";
            // 
            // dudMin
            // 
            resources.ApplyResources(this.dudMin, "dudMin");
            this.dudMin.BackColor = System.Drawing.Color.FromArgb(68, 100, 179);
            this.dudMin.ForeColor = System.Drawing.Color.White;
            this.dudMin.Name = "dudMin";
            this.dudMin.SelectedItemChanged += new System.EventHandler(this.dudMin_SelectedItemChanged);
            this.dudMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dudMin_KeyPress);
            // 
            // trackBarMax
            // 
            resources.ApplyResources(this.trackBarMax, "trackBarMax");
            this.trackBarMax.BackColor = System.Drawing.Color.FromArgb(68, 100, 179);
            this.trackBarMax.Maximum = 1;
            this.trackBarMax.Minimum = 1;
            this.trackBarMax.Name = "trackBarMax";
            this.trackBarMax.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarMax.Value = 1;
            this.trackBarMax.Scroll += new System.EventHandler(this.trackBarMax_Scroll);
            this.trackBarMax.Enter += new System.EventHandler(this.trackBarMax_Enter);
            // 
            // panelMax
            // 
            resources.ApplyResources(this.panelMax, "panelMax");
            this.panelMax.Controls.Add(this.trackBarMax);
            this.panelMax.Controls.Add(this.panel2);
            this.panelMax.Controls.Add(this.dudMax);
            this.panelMax.Name = "panelMax";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.FromArgb(68, 100, 179);
            this.panel2.Name = "panel2";
            // 
            // dudMax
            // 
            resources.ApplyResources(this.dudMax, "dudMax");
            this.dudMax.BackColor = System.Drawing.Color.FromArgb(68, 100, 179);
            this.dudMax.ForeColor = System.Drawing.Color.White;
            this.dudMax.Name = "dudMax";
            this.dudMax.SelectedItemChanged += new System.EventHandler(this.dudMax_SelectedItemChanged);
            this.dudMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dudMax_KeyPress);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.FromArgb(68, 100, 179);
            this.panel3.Name = "panel3";
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 20;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.FromArgb(68, 100, 179);
            this.panel4.Name = "panel4";
            // 
            // renderMap
            // 
            resources.ApplyResources(this.renderMap, "renderMap");
            this.renderMap.BackColor = System.Drawing.Color.FromArgb(68, 100, 179);
            this.renderMap.IsAlign = false;
            this.renderMap.Name = "renderMap";
            this.renderMap.MouseEnter += new System.EventHandler(this.renderMap_MouseEnter);
            // 
            // ControlMap
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.renderMap);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelMin);
            this.Controls.Add(this.panelMax);
            this.Controls.Add(this.toolStrip1);
            this.MinimumSize = new System.Drawing.Size(300, 217);
            this.Name = "ControlMap";
            this.Load += new System.EventHandler(this.ControlMap_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelMin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMax)).EndInit();
            this.panelMax.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnStretchPlus;
        private System.Windows.Forms.ToolStripButton tsbtnStretchDecrease;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbChangeZoomStyle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripComboBox tscbLoad;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbtnAlign;
        private System.Windows.Forms.Panel panelMin;
        private System.Windows.Forms.TrackBar trackBarMax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DomainUpDown dudMin;
        private System.Windows.Forms.Panel panelMax;
        private System.Windows.Forms.TrackBar trackBarMin;
        private System.Windows.Forms.DomainUpDown dudMax;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private RenderMap renderMap;
        private System.Windows.Forms.Timer timerUpdate;
        private System.Windows.Forms.ToolStripButton tsbtnLoadOrDelete;
        private System.Windows.Forms.Panel panel4;
    }
}

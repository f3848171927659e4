namespace QuanoVio.CephPro.PatientDataControl
{
    partial class UcLabelSetting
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
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.lblGroup = new DevExpress.XtraEditors.LabelControl();
            this.lblDelete = new DevExpress.XtraEditors.LabelControl();
            this.txtLabelGroup = new DevExpress.XtraEditors.TextEdit();
            this.flpContainer = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTop.Controls.Add(this.lblGroup);
            this.pnlTop.Controls.Add(this.lblDelete);
            this.pnlTop.Controls.Add(this.txtLabelGroup);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(533, 58);
            this.pnlTop.TabIndex = 0;
            // 
            // lblGroup
            // 
            this.lblGroup.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblGroup.Appearance.ForeColor = System.Drawing.Color.FromArgb(67, 78, 90);
            this.lblGroup.Appearance.Options.UseFont = true;
            this.lblGroup.Appearance.Options.UseForeColor = true;
            this.lblGroup.Location = new System.Drawing.Point(9, 19);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(72, 21);
            this.lblGroup.TabIndex = 2;
            this.lblGroup.Text = "标签组名";
            // 
            // lblDelete
            // 
            this.lblDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblDelete.Appearance.Options.UseFont = true;
            this.lblDelete.Appearance.Options.UseForeColor = true;
            this.lblDelete.Location = new System.Drawing.Point(504, 13);
            this.lblDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(0, 21);
            this.lblDelete.TabIndex = 1;
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // txtLabelGroup
            // 
            this.txtLabelGroup.Location = new System.Drawing.Point(90, 12);
            this.txtLabelGroup.Margin = new System.Windows.Forms.Padding(0);
            this.txtLabelGroup.MinimumSize = new System.Drawing.Size(0, 32);
            this.txtLabelGroup.Name = "txtLabelGroup";
            this.txtLabelGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtLabelGroup.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtLabelGroup.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txtLabelGroup.Properties.Appearance.Options.UseBackColor = true;
            this.txtLabelGroup.Properties.Appearance.Options.UseFont = true;
            this.txtLabelGroup.Properties.Appearance.Options.UseForeColor = true;
            this.txtLabelGroup.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLabelGroup.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtLabelGroup.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txtLabelGroup.Properties.AutoHeight = false;
            this.txtLabelGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtLabelGroup.Properties.MaxLength = 30;
            this.txtLabelGroup.Size = new System.Drawing.Size(114, 32);
            this.txtLabelGroup.TabIndex = 0;
            this.txtLabelGroup.EditValueChanged += new System.EventHandler(this.txtLabelGroup_EditValueChanged);
            this.txtLabelGroup.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtLabelGroup_EditValueChanging);
            // 
            // flpContainer
            // 
            this.flpContainer.AutoScroll = true;
            this.flpContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpContainer.Location = new System.Drawing.Point(0, 58);
            this.flpContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flpContainer.Name = "flpContainer";
            this.flpContainer.Size = new System.Drawing.Size(533, 162);
            this.flpContainer.TabIndex = 1;
            // 
            // UcLabelSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpContainer);
            this.Controls.Add(this.pnlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UcLabelSetting";
            this.Size = new System.Drawing.Size(533, 220);
            this.Load += new System.EventHandler(this.UcLabelSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelGroup.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlTop;
        private System.Windows.Forms.FlowLayoutPanel flpContainer;
        private DevExpress.XtraEditors.LabelControl lblDelete;
        private DevExpress.XtraEditors.LabelControl lblGroup;
        public DevExpress.XtraEditors.TextEdit txtLabelGroup;
    }
}

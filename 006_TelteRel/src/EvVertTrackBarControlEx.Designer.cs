using System.ComponentModel;

namespace TelteRel
{
    partial class EvVertTrackBarControlEx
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvVertTrackBarControlEx));
            this.labCaption = new DevExpress.XtraEditors.LabelControl();
            this.labValue = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.evTrackBarControlEx1 = new TelteRel.EvTrackBarControlEx();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evTrackBarControlEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.evTrackBarControlEx1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labCaption
            // 
            resources.ApplyResources(this.labCaption, "labCaption");
            this.labCaption.Name = "labCaption";
            // 
            // labValue
            // 
            resources.ApplyResources(this.labValue, "labValue");
            this.labValue.Name = "labValue";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labCaption, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labValue, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.evTrackBarControlEx1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // evTrackBarControlEx1
            // 
            resources.ApplyResources(this.evTrackBarControlEx1, "evTrackBarControlEx1");
            this.evTrackBarControlEx1.Name = "evTrackBarControlEx1";
            this.evTrackBarControlEx1.Properties.AccessibleDescription = resources.GetString("evTrackBarControlEx1.Properties.AccessibleDescription");
            this.evTrackBarControlEx1.Properties.AccessibleName = resources.GetString("evTrackBarControlEx1.Properties.AccessibleName");
            this.evTrackBarControlEx1.Properties.LabelAppearance.FontSizeDelta = ((int)(resources.GetObject("evTrackBarControlEx1.Properties.LabelAppearance.FontSizeDelta")));
            this.evTrackBarControlEx1.Properties.LabelAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("evTrackBarControlEx1.Properties.LabelAppearance.FontStyleDelta")));
            this.evTrackBarControlEx1.Properties.LabelAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("evTrackBarControlEx1.Properties.LabelAppearance.GradientMode")));
            this.evTrackBarControlEx1.Properties.LabelAppearance.Image = ((System.Drawing.Image)(resources.GetObject("evTrackBarControlEx1.Properties.LabelAppearance.Image")));
            this.evTrackBarControlEx1.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.evTrackBarControlEx1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.evTrackBarControlEx1.Properties.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("evTrackBarControlEx1.Properties.Orientation")));
            this.evTrackBarControlEx1.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.evTrackBarControlEx1.ValueChanged += new System.EventHandler(this.evTrackBarControlEx1_ValueChanged);
            // 
            // EvVertTrackBarControlEx
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EvVertTrackBarControlEx";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evTrackBarControlEx1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.evTrackBarControlEx1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labValue;
        private DevExpress.XtraEditors.LabelControl labCaption;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private EvTrackBarControlEx evTrackBarControlEx1;
    }
}

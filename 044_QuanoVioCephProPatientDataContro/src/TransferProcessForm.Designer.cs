namespace QuanoVio.CephPro.PatientDataControl
{
    partial class TransferProcessForm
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gaugeControl3 = new DevExpress.XtraGauges.Win.GaugeControl();
            this.circularGauge1 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.lcSpeed = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.lcTime = new DevExpress.XtraGauges.Win.Base.LabelComponent();
            this.rbPatient = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent();
            this.scPatient = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.rbFile = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent();
            this.scFile = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPatient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scPatient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scFile)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.gaugeControl3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(377, 342);
            this.panelControl1.TabIndex = 21;
            // 
            // gaugeControl3
            // 
            this.gaugeControl3.BackColor = System.Drawing.Color.Transparent;
            this.gaugeControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gaugeControl3.ColorScheme.TargetElements = DevExpress.XtraGauges.Core.Base.TargetElement.RangeBar | DevExpress.XtraGauges.Core.Base.TargetElement.Label;
            this.gaugeControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gaugeControl3.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.circularGauge1});
            this.gaugeControl3.LayoutPadding = new DevExpress.XtraGauges.Core.Base.Thickness(0);
            this.gaugeControl3.Location = new System.Drawing.Point(2, 2);
            this.gaugeControl3.Margin = new System.Windows.Forms.Padding(0);
            this.gaugeControl3.Name = "gaugeControl3";
            this.gaugeControl3.Size = new System.Drawing.Size(373, 338);
            this.gaugeControl3.TabIndex = 19;
            // 
            // circularGauge1
            // 
            this.circularGauge1.Bounds = new System.Drawing.Rectangle(0, 0, 373, 338);
            this.circularGauge1.Labels.AddRange(new DevExpress.XtraGauges.Win.Base.LabelComponent[] {
            this.lcSpeed,
            this.lcTime});
            this.circularGauge1.Name = "circularGauge1";
            this.circularGauge1.RangeBars.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent[] {
            this.rbPatient,
            this.rbFile});
            this.circularGauge1.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent[] {
            this.scPatient,
            this.scFile});
            // 
            // lcSpeed
            // 
            this.lcSpeed.AppearanceText.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.lcSpeed.AppearanceText.Format = new DevExpress.XtraGauges.Core.Drawing.StringFormatObject(System.Drawing.StringAlignment.Near, System.Drawing.StringAlignment.Center, System.Drawing.StringTrimming.Character, System.Drawing.StringFormatFlags.NoClip);
            this.lcSpeed.Name = "circularGauge3_Label1";
            this.lcSpeed.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(130F, 140F);
            this.lcSpeed.Size = new System.Drawing.SizeF(80F, 15F);
            this.lcSpeed.Text = "s:";
            this.lcSpeed.ZOrder = -1001;
            // 
            // lcTime
            // 
            this.lcTime.AppearanceText.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.lcTime.AppearanceText.Format = new DevExpress.XtraGauges.Core.Drawing.StringFormatObject(System.Drawing.StringAlignment.Near, System.Drawing.StringAlignment.Center, System.Drawing.StringTrimming.Character, System.Drawing.StringFormatFlags.NoClip);
            this.lcTime.Name = "circularGauge1_Label2";
            this.lcTime.Position = new DevExpress.XtraGauges.Core.Base.PointF2D(130F, 125F);
            this.lcTime.Size = new System.Drawing.SizeF(80F, 15F);
            this.lcTime.Text = "t:";
            this.lcTime.ZOrder = -1001;
            // 
            // rbPatient
            // 
            this.rbPatient.ArcScale = this.scPatient;
            this.rbPatient.EndOffset = 5F;
            this.rbPatient.Name = "circularGauge3_RangeBar2";
            this.rbPatient.ShowBackground = true;
            this.rbPatient.StartOffset = 79F;
            this.rbPatient.ZOrder = -10;
            // 
            // scPatient
            // 
            this.scPatient.AppearanceMajorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.scPatient.AppearanceMajorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.scPatient.AppearanceMinorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.scPatient.AppearanceMinorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.scPatient.AppearanceTickmarkText.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.scPatient.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#484E5A");
            this.scPatient.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(125F, 125F);
            this.scPatient.EndAngle = 90F;
            this.scPatient.MajorTickCount = 0;
            this.scPatient.MajorTickmark.FormatString = "{0:F0}";
            this.scPatient.MajorTickmark.ShapeOffset = -18F;
            this.scPatient.MajorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Circular_Style28_1;
            this.scPatient.MajorTickmark.TextOrientation = DevExpress.XtraGauges.Core.Model.LabelOrientation.LeftToRight;
            this.scPatient.MaxValue = 100F;
            this.scPatient.MinorTickCount = 0;
            this.scPatient.MinorTickmark.ShapeOffset = -7F;
            this.scPatient.MinorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Circular_Style28_2;
            this.scPatient.Name = "scale1";
            this.scPatient.StartAngle = -270F;
            // 
            // rbFile
            // 
            this.rbFile.ArcScale = this.scFile;
            this.rbFile.EndOffset = 20F;
            this.rbFile.Name = "circularGauge3_RangeBar3";
            this.rbFile.ShowBackground = true;
            this.rbFile.StartOffset = 59F;
            this.rbFile.ZOrder = -10;
            // 
            // scFile
            // 
            this.scFile.AppearanceMajorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.scFile.AppearanceMajorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.scFile.AppearanceMinorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.scFile.AppearanceMinorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.scFile.AppearanceTickmarkText.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scFile.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:Black");
            this.scFile.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(125F, 125F);
            this.scFile.EndAngle = -45F;
            this.scFile.MajorTickCount = 3;
            this.scFile.MajorTickmark.FormatString = "{0:F0}";
            this.scFile.MajorTickmark.ShowTick = false;
            this.scFile.MajorTickmark.TextOffset = -45F;
            this.scFile.MajorTickmark.TextOrientation = DevExpress.XtraGauges.Core.Model.LabelOrientation.LeftToRight;
            this.scFile.MaxValue = 100F;
            this.scFile.MinorTickCount = 0;
            this.scFile.MinorTickmark.ShapeOffset = -7F;
            this.scFile.MinorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Circular_Style28_2;
            this.scFile.Name = "scale1Copy0";
            this.scFile.RadiusX = 95F;
            this.scFile.RadiusY = 95F;
            this.scFile.StartAngle = -270F;
            // 
            // TransferProcessForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 342);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransferProcessForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据同步进度";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransferProcessForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.circularGauge1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPatient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scPatient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scFile)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControl3;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent scPatient;
        private DevExpress.XtraGauges.Win.Base.LabelComponent lcSpeed;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent rbPatient;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleRangeBarComponent rbFile;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent scFile;
        private DevExpress.XtraGauges.Win.Base.LabelComponent lcTime;
    }
}

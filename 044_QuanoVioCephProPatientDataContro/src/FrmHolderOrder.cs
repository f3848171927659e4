/*
 * Builds a fixed-size, non-resizable dialog whose labels, check boxes, two text fields and two
 * buttons sit in cells of one table panel with relative column and row sizes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.UserCenter;
using QuanoVio.CephPro.Utility;
using QuanoVio.CephNex.Service;
using TaskCenter;
using QuanoVio.CephNex.Common;

namespace QuanoVio.CephPro.PatientDataControl
{
    public class FrmHolderOrder : XtraForm
    {
        private IContainer components;
        private TablePanel tablePanel1;
        private SimpleButton btnCreateOrder;
        private SimpleButton btnOpen;
        private TextEdit textEdit2;
        private TextEdit teTrackingNumber;
        private CheckEdit ceIsUpload;
        private CheckEdit ceIsMailing;
        private LabelControl labelControl2;
        private LabelControl labelControl1;

        public FrmHolderOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Frees the component container only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout pair with EndInit and ResumeLayout at the end, so layout is
        /// applied once; column weights 3+8+28+21+15+25 total 100, acting as percentages.
        /// </summary>
        private void InitializeComponent()
        {
            this.tablePanel1 = new TablePanel();
            this.btnCreateOrder = new SimpleButton();
            this.btnOpen = new SimpleButton();
            this.textEdit2 = new TextEdit();
            this.teTrackingNumber = new TextEdit();
            this.ceIsUpload = new CheckEdit();
            this.ceIsMailing = new CheckEdit();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            ((ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((ISupportInitialize)(this.teTrackingNumber.Properties)).BeginInit();
            ((ISupportInitialize)(this.ceIsUpload.Properties)).BeginInit();
            ((ISupportInitialize)(this.ceIsMailing.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new TablePanelColumn[] {
                new TablePanelColumn(TablePanelEntityStyle.Relative, 3F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 8F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 28F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 21F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 15F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 25F)});
            this.tablePanel1.Controls.Add(this.btnCreateOrder);
            this.tablePanel1.Controls.Add(this.btnOpen);
            this.tablePanel1.Controls.Add(this.textEdit2);
            this.tablePanel1.Controls.Add(this.teTrackingNumber);
            this.tablePanel1.Controls.Add(this.ceIsUpload);
            this.tablePanel1.Controls.Add(this.ceIsMailing);
            this.tablePanel1.Controls.Add(this.labelControl2);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Dock = DockStyle.Fill;
            this.tablePanel1.Location = new Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new TablePanelRow[] {
                new TablePanelRow(TablePanelEntityStyle.Relative, 4F),
                new TablePanelRow(TablePanelEntityStyle.Relative, 16F),
                new TablePanelRow(TablePanelEntityStyle.Relative, 16F),
                new TablePanelRow(TablePanelEntityStyle.Relative, 16F),
                new TablePanelRow(TablePanelEntityStyle.Relative, 16F),
                new TablePanelRow(TablePanelEntityStyle.Relative, 16F),
                new TablePanelRow(TablePanelEntityStyle.Relative, 16F)});
            this.tablePanel1.Size = new Size(394, 369);
            this.tablePanel1.TabIndex = 0;
            // 
            // btnCreateOrder
            // 
            this.btnCreateOrder.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnCreateOrder.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCreateOrder.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnCreateOrder, 5);
            this.btnCreateOrder.Location = new Point(299, 319);
            this.btnCreateOrder.Name = "btnCreateOrder";
            this.tablePanel1.SetRow(this.btnCreateOrder, 6);
            this.btnCreateOrder.Size = new Size(93, 40);
            this.btnCreateOrder.TabIndex = 8;
            this.btnCreateOrder.Text = "创建订单";
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnOpen.Appearance.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOpen.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnOpen, 5);
            this.btnOpen.Location = new Point(296, 265);
            this.btnOpen.Margin = new Padding(0, 0, 1, 0);
            this.btnOpen.Name = "btnOpen";
            this.tablePanel1.SetRow(this.btnOpen, 5);
            this.btnOpen.Size = new Size(98, 30);
            this.btnOpen.TabIndex = 7;
            this.btnOpen.Text = "打开";
            // 
            // textEdit2
            // 
            this.textEdit2.Anchor = AnchorStyles.Left;
            this.tablePanel1.SetColumn(this.textEdit2, 2);
            this.tablePanel1.SetColumnSpan(this.textEdit2, 3);
            this.textEdit2.Location = new Point(43, 266);
            this.textEdit2.Margin = new Padding(0);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.textEdit2.Properties.Appearance.Options.UseFont = true;
            this.tablePanel1.SetRow(this.textEdit2, 5);
            this.textEdit2.Size = new Size(252, 28);
            this.textEdit2.TabIndex = 6;
            // 
            // teTrackingNumber
            // 
            this.teTrackingNumber.Anchor = AnchorStyles.Left;
            this.tablePanel1.SetColumn(this.teTrackingNumber, 3);
            this.tablePanel1.SetColumnSpan(this.teTrackingNumber, 3);
            this.teTrackingNumber.Location = new Point(157, 148);
            this.teTrackingNumber.Name = "teTrackingNumber";
            this.teTrackingNumber.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.teTrackingNumber.Properties.Appearance.Options.UseFont = true;
            this.tablePanel1.SetRow(this.teTrackingNumber, 3);
            this.teTrackingNumber.Size = new Size(235, 28);
            this.teTrackingNumber.TabIndex = 5;
            // 
            // ceIsUpload
            // 
            this.ceIsUpload.Anchor = AnchorStyles.Left;
            this.tablePanel1.SetColumn(this.ceIsUpload, 1);
            this.tablePanel1.SetColumnSpan(this.ceIsUpload, 2);
            this.ceIsUpload.Location = new Point(15, 208);
            this.ceIsUpload.Name = "ceIsUpload";
            this.ceIsUpload.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ceIsUpload.Properties.Appearance.Options.UseFont = true;
            this.ceIsUpload.Properties.Caption = "上传stl";
            this.ceIsUpload.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgCheckBox1;
            this.tablePanel1.SetRow(this.ceIsUpload, 4);
            this.ceIsUpload.Size = new Size(135, 27);
            this.ceIsUpload.TabIndex = 4;
            // 
            // ceIsMailing
            // 
            this.ceIsMailing.Anchor = AnchorStyles.Left;
            this.tablePanel1.SetColumn(this.ceIsMailing, 1);
            this.tablePanel1.SetColumnSpan(this.ceIsMailing, 4);
            this.ceIsMailing.Cursor = Cursors.Default;
            this.ceIsMailing.Location = new Point(15, 90);
            this.ceIsMailing.Name = "ceIsMailing";
            this.ceIsMailing.Properties.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ceIsMailing.Properties.Appearance.Options.UseFont = true;
            this.ceIsMailing.Properties.Caption = "邮件石膏模型或硅胶模型";
            this.ceIsMailing.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgCheckBox1;
            this.tablePanel1.SetRow(this.ceIsMailing, 2);
            this.ceIsMailing.Size = new Size(277, 27);
            this.ceIsMailing.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = AnchorStyles.Left;
            this.labelControl2.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl2, 2);
            this.labelControl2.Location = new Point(46, 151);
            this.labelControl2.Name = "labelControl2";
            this.tablePanel1.SetRow(this.labelControl2, 3);
            this.labelControl2.Size = new Size(85, 23);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "快递单号：";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Left;
            this.labelControl1.Appearance.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.labelControl1, 1);
            this.tablePanel1.SetColumnSpan(this.labelControl1, 4);
            this.labelControl1.Location = new Point(15, 33);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 1);
            this.labelControl1.Size = new Size(238, 23);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "保持器订单要求您上传牙模信息";
            // 
            // FrmHolderOrder
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(12F, 27F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(394, 369);
            this.Controls.Add(this.tablePanel1);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHolderOrder";
            this.ShowIcon = false;
            this.Text = "保持器订单";
            ((ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((ISupportInitialize)(this.teTrackingNumber.Properties)).EndInit();
            ((ISupportInitialize)(this.ceIsUpload.Properties)).EndInit();
            ((ISupportInitialize)(this.ceIsMailing.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

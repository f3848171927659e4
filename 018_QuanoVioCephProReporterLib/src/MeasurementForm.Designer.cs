namespace QuanoVio.CephPro.ReporterLib
{
    partial class MeasurementForm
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
            this.labelRecord = new DevExpress.XtraEditors.LabelControl();
            this.lueRecord = new DevExpress.XtraEditors.LookUpEdit();
            this.labelMethod = new DevExpress.XtraEditors.LabelControl();
            this.lueMethod = new DevExpress.XtraEditors.LookUpEdit();
            this.ceNeedGraphic = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelRecord
            // 
            this.labelRecord.Location = new System.Drawing.Point(20, 23);
            this.labelRecord.Name = "labelRecord";
            this.labelRecord.Text = "治疗阶段";
            // 
            // lueRecord
            // 
            this.lueRecord.Location = new System.Drawing.Point(100, 20);
            this.lueRecord.Name = "lueRecord";
            this.lueRecord.Size = new System.Drawing.Size(260, 24);
            // 
            // labelMethod
            // 
            this.labelMethod.Location = new System.Drawing.Point(20, 63);
            this.labelMethod.Name = "labelMethod";
            this.labelMethod.Text = "测量方法";
            // 
            // lueMethod
            // 
            this.lueMethod.Location = new System.Drawing.Point(100, 60);
            this.lueMethod.Name = "lueMethod";
            this.lueMethod.Size = new System.Drawing.Size(260, 24);
            // 
            // ceNeedGraphic
            // 
            this.ceNeedGraphic.Location = new System.Drawing.Point(100, 100);
            this.ceNeedGraphic.Name = "ceNeedGraphic";
            this.ceNeedGraphic.Size = new System.Drawing.Size(260, 24);
            this.ceNeedGraphic.Text = "插入测量图（不选则插入测量表）";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(180, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 30);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(275, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 30);
            this.btnCancel.Text = "取消";
            // 
            // MeasurementForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 226);
            this.Controls.Add(this.labelRecord);
            this.Controls.Add(this.lueRecord);
            this.Controls.Add(this.labelMethod);
            this.Controls.Add(this.lueMethod);
            this.Controls.Add(this.ceNeedGraphic);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeasurementForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "测量方法";
            this.Load += new System.EventHandler(this.MeasurementForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelRecord;
        private DevExpress.XtraEditors.LookUpEdit lueRecord;
        private DevExpress.XtraEditors.LabelControl labelMethod;
        private DevExpress.XtraEditors.LookUpEdit lueMethod;
        protected DevExpress.XtraEditors.CheckEdit ceNeedGraphic;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}

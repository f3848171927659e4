namespace QuanoVio.CephPro.BaseUI
{
    partial class FrmActivation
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
            this.labelMachine = new DevExpress.XtraEditors.LabelControl();
            this.teMachineCode = new DevExpress.XtraEditors.TextEdit();
            this.labelCode = new DevExpress.XtraEditors.LabelControl();
            this.teActivationCode = new DevExpress.XtraEditors.TextEdit();
            this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelMachine
            // 
            this.labelMachine.Location = new System.Drawing.Point(20, 24);
            this.labelMachine.Name = "labelMachine";
            this.labelMachine.Size = new System.Drawing.Size(70, 20);
            // 
            // teMachineCode
            // 
            this.teMachineCode.Location = new System.Drawing.Point(96, 20);
            this.teMachineCode.Name = "teMachineCode";
            this.teMachineCode.Properties.ReadOnly = true;
            this.teMachineCode.Size = new System.Drawing.Size(320, 24);
            // 
            // labelCode
            // 
            this.labelCode.Location = new System.Drawing.Point(20, 64);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(70, 20);
            // 
            // teActivationCode
            // 
            this.teActivationCode.Location = new System.Drawing.Point(96, 60);
            this.teActivationCode.Name = "teActivationCode";
            this.teActivationCode.Size = new System.Drawing.Size(320, 24);
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(220, 104);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(95, 30);
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(321, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            // 
            // FrmActivation
            // 
            this.AcceptButton = this.btnActivate;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(440, 150);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.teActivationCode);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.teMachineCode);
            this.Controls.Add(this.labelMachine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmActivation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelMachine;
        private DevExpress.XtraEditors.TextEdit teMachineCode;
        private DevExpress.XtraEditors.LabelControl labelCode;
        private DevExpress.XtraEditors.TextEdit teActivationCode;
        private DevExpress.XtraEditors.SimpleButton btnActivate;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}

namespace QuanoVio.CephPro.PatientDataControl
{
    partial class FrmPatientInfo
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
            this.labelCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.labelName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelSex = new DevExpress.XtraEditors.LabelControl();
            this.cmbSex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelBirthday = new DevExpress.XtraEditors.LabelControl();
            this.deBirthday = new DevExpress.XtraEditors.DateEdit();
            this.labelTel = new DevExpress.XtraEditors.LabelControl();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.labelRemarks = new DevExpress.XtraEditors.LabelControl();
            this.txtRemarks = new DevExpress.XtraEditors.TextEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelCode
            // 
            this.labelCode.Location = new System.Drawing.Point(30, 29);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(80, 20);
            this.labelCode.Text = "病历号:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(120, 25);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(260, 24);
            this.txtCode.TabIndex = 0;
            this.txtCode.Properties.MaxLength = 20;
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(30, 69);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(80, 20);
            this.labelName.Text = "姓名:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(120, 65);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(260, 24);
            this.txtName.TabIndex = 1;
            this.txtName.Properties.MaxLength = 50;
            // 
            // labelSex
            // 
            this.labelSex.Location = new System.Drawing.Point(30, 109);
            this.labelSex.Name = "labelSex";
            this.labelSex.Size = new System.Drawing.Size(80, 20);
            this.labelSex.Text = "性别:";
            // 
            // cmbSex
            // 
            this.cmbSex.Location = new System.Drawing.Point(120, 105);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.Size = new System.Drawing.Size(260, 24);
            this.cmbSex.TabIndex = 2;
            this.cmbSex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelBirthday
            // 
            this.labelBirthday.Location = new System.Drawing.Point(30, 149);
            this.labelBirthday.Name = "labelBirthday";
            this.labelBirthday.Size = new System.Drawing.Size(80, 20);
            this.labelBirthday.Text = "出生日期:";
            // 
            // deBirthday
            // 
            this.deBirthday.Location = new System.Drawing.Point(120, 145);
            this.deBirthday.Name = "deBirthday";
            this.deBirthday.Size = new System.Drawing.Size(260, 24);
            this.deBirthday.TabIndex = 3;
            // 
            // labelTel
            // 
            this.labelTel.Location = new System.Drawing.Point(30, 189);
            this.labelTel.Name = "labelTel";
            this.labelTel.Size = new System.Drawing.Size(80, 20);
            this.labelTel.Text = "电话:";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(120, 185);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(260, 24);
            this.txtTel.TabIndex = 4;
            // 
            // labelRemarks
            // 
            this.labelRemarks.Location = new System.Drawing.Point(30, 229);
            this.labelRemarks.Name = "labelRemarks";
            this.labelRemarks.Size = new System.Drawing.Size(80, 20);
            this.labelRemarks.Text = "备注:";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(120, 225);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(260, 24);
            this.txtRemarks.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(160, 275);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 32);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "保存";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(280, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            // 
            // FrmPatientInfo
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 325);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelSex);
            this.Controls.Add(this.cmbSex);
            this.Controls.Add(this.labelBirthday);
            this.Controls.Add(this.deBirthday);
            this.Controls.Add(this.labelTel);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.labelRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPatientInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建患者";
            this.ResumeLayout(false);
        }

        #endregion

        protected DevExpress.XtraEditors.LabelControl labelCode;
        protected DevExpress.XtraEditors.TextEdit txtCode;
        protected DevExpress.XtraEditors.LabelControl labelName;
        protected DevExpress.XtraEditors.TextEdit txtName;
        protected DevExpress.XtraEditors.LabelControl labelSex;
        protected DevExpress.XtraEditors.ComboBoxEdit cmbSex;
        protected DevExpress.XtraEditors.LabelControl labelBirthday;
        protected DevExpress.XtraEditors.DateEdit deBirthday;
        protected DevExpress.XtraEditors.LabelControl labelTel;
        protected DevExpress.XtraEditors.TextEdit txtTel;
        protected DevExpress.XtraEditors.LabelControl labelRemarks;
        protected DevExpress.XtraEditors.TextEdit txtRemarks;
        protected DevExpress.XtraEditors.SimpleButton btnOK;
        protected DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}

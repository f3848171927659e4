namespace QuanoVio.CephPro.PatientDataControl
{
    partial class FrmFreezeScreenPrototype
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFreezeScreenPrototype));
            this.peScreenImage = new DevExpress.XtraEditors.PictureEdit();
            this.timerGetConfirmInfo = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.peScreenImage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // peScreenImage
            // 
            this.peScreenImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peScreenImage.Location = new System.Drawing.Point(0, 0);
            this.peScreenImage.Name = "peScreenImage";
            this.peScreenImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peScreenImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peScreenImage.Size = new System.Drawing.Size(320, 312);
            this.peScreenImage.TabIndex = 0;
            this.peScreenImage.Paint += new System.Windows.Forms.PaintEventHandler(this.peScreenImage_Paint);
            this.peScreenImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.peScreenImage_MouseDown);
            this.peScreenImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.peScreenImage_MouseMove);
            this.peScreenImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.peScreenImage_MouseUp);
            // 
            // timerGetConfirmInfo
            // 
            this.timerGetConfirmInfo.Enabled = true;
            this.timerGetConfirmInfo.Tick += new System.EventHandler(this.timerGetConfirmInfo_Tick);
            // 
            // FrmFreezeScreenPrototype
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 312);
            this.Controls.Add(this.peScreenImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmFreezeScreenPrototype";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmFreezeScreenPrototype";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFreezeScreenPrototype_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.peScreenImage.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit peScreenImage;
        private System.Windows.Forms.Timer timerGetConfirmInfo;
    }
}

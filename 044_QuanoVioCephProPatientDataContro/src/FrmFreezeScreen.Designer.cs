namespace QuanoVio.CephPro.PatientDataControl
{
    partial class FrmFreezeScreen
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFreezeScreen));
            this.peScreenImage = new DevExpress.XtraEditors.PictureEdit();
            this.timerCloseWindow = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.peScreenImage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // peScreenImage
            // 
            this.peScreenImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peScreenImage.Location = new System.Drawing.Point(0, 0);
            this.peScreenImage.Name = "peScreenImage";
            this.peScreenImage.Properties.ReadOnly = true;
            this.peScreenImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peScreenImage.Size = new System.Drawing.Size(435, 398);
            this.peScreenImage.TabIndex = 0;
            this.peScreenImage.Paint += new System.Windows.Forms.PaintEventHandler(this.peScreenImage_Paint);
            this.peScreenImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.peScreenImage_MouseDown);
            this.peScreenImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.peScreenImage_MouseMove);
            this.peScreenImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.peScreenImage_MouseUp);
            // 
            // timerCloseWindow
            // 
            this.timerCloseWindow.Enabled = true;
            this.timerCloseWindow.Tick += new System.EventHandler(this.timerCloseWindow_Tick);
            // 
            // FrmFreezeScreen
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 398);
            this.Controls.Add(this.peScreenImage);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmFreezeScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmFreezeScreen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFreezeScreen_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.peScreenImage.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit peScreenImage;
        private System.Windows.Forms.Timer timerCloseWindow;
    }
}

namespace TaskCenter
{
    partial class BigForm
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
            this.components = new System.ComponentModel.Container();
            this.hideDetailsFormTimer = new System.Windows.Forms.Timer(this.components);
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // hideDetailsFormTimer
            // 
            this.hideDetailsFormTimer.Interval = 1000;
            this.hideDetailsFormTimer.Tick += new System.EventHandler(this.hideDetailsFormTimer_Tick);
            // 
            // tablePanel1
            // 
            this.tablePanel1.AutoScroll = true;
            this.tablePanel1.AutoSize = true;
            this.tablePanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 20);
            this.tablePanel1.Size = new System.Drawing.Size(285, 100);
            this.tablePanel1.TabIndex = 2;
            this.tablePanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DetailsPanel_MouseDown);
            this.tablePanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DetailsPanel_MouseMove);
            this.tablePanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DetailsPanel_MouseUp);
            this.tablePanel1.MouseLeave += new System.EventHandler(this.DetailsPanel_MouseLeave);
            this.tablePanel1.MouseEnter += new System.EventHandler(this.DetailsPanel_MouseEnter);
            // 
            // BigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(285, 100);
            this.Controls.Add(this.tablePanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(285, 300);
            this.Name = "BigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "DetailsForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer hideDetailsFormTimer;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
    }
}

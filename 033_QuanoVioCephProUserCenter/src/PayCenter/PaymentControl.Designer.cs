namespace QuanoVio.CephPro.UserCenter.PayCenter
{
    partial class PaymentControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMembers = new DevExpress.XtraEditors.PanelControl();
            this.barCodeOrder = new DevExpress.XtraEditors.BarCodeControl();
            this.lstMembers = new System.Windows.Forms.ListBox();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnPaid = new TelteRel.CommonControls.LvSimpleButton();
            this.btnBuy = new TelteRel.CommonControls.LvSimpleButton();
            this.activationCodeExchange = new QuanoVio.CephPro.UserCenter.PayCenter.ActivationCodeExchangeControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMembers)).BeginInit();
            this.pnlMembers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMembers
            // 
            this.pnlMembers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMembers.Controls.Add(this.barCodeOrder);
            this.pnlMembers.Controls.Add(this.lstMembers);
            this.pnlMembers.Controls.Add(this.pnlButtons);
            this.pnlMembers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMembers.Name = "pnlMembers";
            this.pnlMembers.Padding = new System.Windows.Forms.Padding(20);
            // 
            // barCodeOrder
            // 
            this.barCodeOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barCodeOrder.Name = "barCodeOrder";
            this.barCodeOrder.ShowText = false;
            // 
            // lstMembers
            // 
            this.lstMembers.DisplayMember = "MemberName";
            this.lstMembers.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstMembers.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.lstMembers.FormattingEnabled = true;
            this.lstMembers.ItemHeight = 24;
            this.lstMembers.Name = "lstMembers";
            this.lstMembers.Size = new System.Drawing.Size(480, 600);
            this.lstMembers.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lstMembers_Format);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButtons.Controls.Add(this.btnPaid);
            this.pnlButtons.Controls.Add(this.btnBuy);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1120, 50);
            // 
            // btnPaid
            // 
            this.btnPaid.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnPaid.Appearance.Options.UseFont = true;
            this.btnPaid.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPaid.Enabled = false;
            this.btnPaid.Name = "btnPaid";
            this.btnPaid.Size = new System.Drawing.Size(140, 50);
            this.btnPaid.Text = "已完成支付";
            this.btnPaid.Click += new System.EventHandler(this.btnPaid_Click);
            // 
            // btnBuy
            // 
            this.btnBuy.Appearance.BackColor = System.Drawing.Color.FromArgb(113, 175, 204);
            this.btnBuy.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnBuy.Appearance.Options.UseBackColor = true;
            this.btnBuy.Appearance.Options.UseFont = true;
            this.btnBuy.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(140, 50);
            this.btnBuy.Text = "立即开通";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // activationCodeExchange
            // 
            this.activationCodeExchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activationCodeExchange.Name = "activationCodeExchange";
            this.activationCodeExchange.Visible = false;
            // 
            // PaymentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMembers);
            this.Controls.Add(this.activationCodeExchange);
            this.Name = "PaymentControl";
            this.Size = new System.Drawing.Size(1160, 702);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMembers)).EndInit();
            this.pnlMembers.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlMembers;
        private DevExpress.XtraEditors.BarCodeControl barCodeOrder;
        private System.Windows.Forms.ListBox lstMembers;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private TelteRel.CommonControls.LvSimpleButton btnPaid;
        private TelteRel.CommonControls.LvSimpleButton btnBuy;
        private QuanoVio.CephPro.UserCenter.PayCenter.ActivationCodeExchangeControl activationCodeExchange;
    }
}

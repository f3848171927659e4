namespace QuanoVio.CephPro.UserCenter.PayCenter
{
    partial class ActivationCodeExchangeControl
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
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.lvLabelControl2 = new TelteRel.CommonControls.LvLabelControl();
            this.btnActivate = new TelteRel.CommonControls.LvSimpleButton();
            this.txtActivationCode = new TelteRel.CommonControls.LvTextEdit();
            this.lvLabelControl1 = new TelteRel.CommonControls.LvLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtActivationCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 7.66F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 32F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 120F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40.55F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 30F)});
            this.tablePanel1.Controls.Add(this.lvLabelControl2);
            this.tablePanel1.Controls.Add(this.btnActivate);
            this.tablePanel1.Controls.Add(this.txtActivationCode);
            this.tablePanel1.Controls.Add(this.lvLabelControl1);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 180F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(615, 318);
            this.tablePanel1.TabIndex = 0;
            // 
            // lvLabelControl2
            // 
            this.lvLabelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lvLabelControl2.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lvLabelControl2, 1);
            this.tablePanel1.SetColumnSpan(this.lvLabelControl2, 5);
            this.lvLabelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl2.Location = new System.Drawing.Point(23, 93);
            this.lvLabelControl2.Name = "lvLabelControl2";
            this.tablePanel1.SetRow(this.lvLabelControl2, 3);
            this.lvLabelControl2.Size = new System.Drawing.Size(589, 174);
            this.lvLabelControl2.TabIndex = 3;
            this.lvLabelControl2.Text = "激活码使用说明：\r\n\r\n1、请在有效期内激活，逾期激活码将失效；\r\n\r\n2、会员有效期从激活日算起，同一帐号使用多个激活码，会员期自动延长；" +
    "\r\n\r\n3、优先消耗等级权限较高会员";
            // 
            // btnActivate
            // 
            this.btnActivate.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(175)))), ((int)(((byte)(204)))));
            this.btnActivate.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.btnActivate.Appearance.Options.UseBackColor = true;
            this.btnActivate.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.btnActivate, 4);
            this.btnActivate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnActivate.Location = new System.Drawing.Point(436, 23);
            this.btnActivate.Name = "btnActivate";
            this.tablePanel1.SetRow(this.btnActivate, 1);
            this.btnActivate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnActivate.Size = new System.Drawing.Size(99, 34);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "立即激活";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // txtActivationCode
            // 
            this.tablePanel1.SetColumn(this.txtActivationCode, 2);
            this.txtActivationCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtActivationCode.Location = new System.Drawing.Point(106, 23);
            this.txtActivationCode.Name = "txtActivationCode";
            this.txtActivationCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F);
            this.txtActivationCode.Properties.Appearance.Options.UseFont = true;
            this.txtActivationCode.Properties.AutoHeight = false;
            this.txtActivationCode.Properties.MaxLength = 32;
            this.txtActivationCode.Properties.NullValuePrompt = "请输入32位激活码";
            this.tablePanel1.SetRow(this.txtActivationCode, 1);
            this.txtActivationCode.Size = new System.Drawing.Size(304, 34);
            this.txtActivationCode.TabIndex = 1;
            // 
            // lvLabelControl1
            // 
            this.lvLabelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvLabelControl1.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lvLabelControl1, 1);
            this.lvLabelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLabelControl1.Location = new System.Drawing.Point(23, 23);
            this.lvLabelControl1.Name = "lvLabelControl1";
            this.tablePanel1.SetRow(this.lvLabelControl1, 1);
            this.lvLabelControl1.Size = new System.Drawing.Size(77, 34);
            this.lvLabelControl1.TabIndex = 0;
            this.lvLabelControl1.Text = "激活码：";
            // 
            // ActivationCodeExchangeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "ActivationCodeExchangeControl";
            this.Size = new System.Drawing.Size(615, 318);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtActivationCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl1;
        private TelteRel.CommonControls.LvTextEdit txtActivationCode;
        private TelteRel.CommonControls.LvSimpleButton btnActivate;
        private TelteRel.CommonControls.LvLabelControl lvLabelControl2;
    }
}

namespace QuanoVio.CephNex.Components.Helper
{
    partial class UcPageUpControl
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
            this.dataNavigator = new DevExpress.XtraEditors.DataNavigator();
            this.SuspendLayout();
            // 
            // dataNavigator
            // 
            this.dataNavigator.Buttons.Append.Visible = false;
            this.dataNavigator.Buttons.CancelEdit.Visible = false;
            this.dataNavigator.Buttons.EndEdit.Visible = false;
            this.dataNavigator.Buttons.First.Visible = false;
            this.dataNavigator.Buttons.Last.Visible = false;
            this.dataNavigator.Buttons.Next.Visible = false;
            this.dataNavigator.Buttons.NextPage.Visible = false;
            this.dataNavigator.Buttons.Prev.Visible = false;
            this.dataNavigator.Buttons.PrevPage.Visible = false;
            this.dataNavigator.Buttons.Remove.Visible = false;
            this.dataNavigator.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] {
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 0, true, true, "", "first"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 2, true, true, "", "pre"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 3, true, true, "", "next"),
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 5, true, true, "", "last")});
            this.dataNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataNavigator.Location = new System.Drawing.Point(0, 0);
            this.dataNavigator.Name = "dataNavigator";
            this.dataNavigator.ShowToolTips = true;
            this.dataNavigator.Size = new System.Drawing.Size(635, 42);
            this.dataNavigator.TabIndex = 26;
            this.dataNavigator.Text = "dataNavigator";
            this.dataNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.End;
            this.dataNavigator.TextStringFormat = "第 {0} 页 ,共 {1} 页";
            this.dataNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.dataNavigator_ButtonClick);
            // 
            // UcPageUpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataNavigator);
            this.Name = "UcPageUpControl";
            this.Size = new System.Drawing.Size(635, 42);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.DataNavigator dataNavigator;
    }
}

using DevExpress.XtraWaitForm;

namespace TelteRel.From
{
    /// <summary>
    /// 等待窗体，由SplashScreenManager.ShowForm显示；SetWaitFormCaption和SetWaitFormDescription改其文字。
    /// </summary>
    public partial class LvWaitForm : WaitForm
    {
        public LvWaitForm()
        {
            InitializeComponent();
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            progressPanel.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            progressPanel.Description = description;
        }
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuanoVio.CephPro.License;

namespace QuanoVio.CephPro.BaseUI
{
    /// <summary>
    /// 关于：程序名称、版本和试用剩余天数；可打开激活窗口，
    /// 激活成功后经 ResetFormTitleHandler 通知主窗口更新标题。
    /// </summary>
    public partial class FrmAbout : XtraForm
    {
        public delegate void ResetFormTitleDelegate(bool isValid);

        public ResetFormTitleDelegate ResetFormTitleHandler;

        public FrmAbout()
        {
            InitializeComponent();
            Text = I18N.I18N._("关于");
            labelProduct.Text = "TordaVan";
            labelVersion.Text = string.Format(I18N.I18N._("版本：{0}"), Assembly.GetExecutingAssembly().GetName().Version);
            btnActivate.Text = I18N.I18N._("激活");
            btnOK.Text = I18N.I18N._("确定");
            ShowLicense();
        }

        private void ShowLicense()
        {
            var nextday = 0;
            labelLicense.Text = string.Format(I18N.I18N._("试用剩余天数:{0}"), LocalLicense.CheckValidTime(ref nextday));
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            using (var dlg = new FrmActivation())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    labelLicense.Text = I18N.I18N._("已激活");
                    btnActivate.Visible = false;
                    ResetFormTitleHandler?.Invoke(true);
                }
            }
        }
    }
}

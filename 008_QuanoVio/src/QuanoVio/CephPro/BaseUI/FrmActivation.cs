using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.UserCenter.WebApi;

namespace QuanoVio.CephPro.BaseUI
{
    /// <summary>
    /// 激活：显示本机机器码，把输入的激活码交给服务端的激活码服务；服务端接受后记下激活码并标记已激活，
    /// 返回 OK。
    /// </summary>
    public partial class FrmActivation : XtraForm
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public FrmActivation()
        {
            InitializeComponent();
            Text = I18N.I18N._("激活");
            labelMachine.Text = I18N.I18N._("机器码");
            labelCode.Text = I18N.I18N._("激活码");
            btnActivate.Text = I18N.I18N._("激活");
            btnCancel.Text = I18N.I18N._("取消");
            teMachineCode.Text = QuanoVio.FingerLicense.FingerPrint.Instance.Value();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            var code = teActivationCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                XtraMessageBox.Show(I18N.I18N._("请输入激活码！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                var url = string.Format("{0}?activationCode={1}", HttpHelper.PostExchangeCode, Uri.EscapeDataString(code));
                var result = JObject.Parse(HttpHelper.Instance.Post("", url, true));
                if ((bool)result["success"])
                {
                    var config = GlobalConfig.GetInstance(false);
                    config.SystemConfig.PointActivationCode = code;
                    config.SystemConfig.PointActivated = true;
                    config.Save();
                    DialogResult = DialogResult.OK;
                    return;
                }
                XtraMessageBox.Show(result["error"]?["message"]?.ToString() ?? I18N.I18N._("激活失败！"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "激活失败");
                XtraMessageBox.Show(ex.Message, I18N.I18N._("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

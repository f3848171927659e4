using DevExpress.XtraEditors;
using Newtonsoft.Json;
using QuanoVio.CephPro.Config;
using QuanoVio.Interface.DataType.Database;
using System;
using System.Windows.Forms;
using static QuanoVio.I18N.I18N;

namespace QuanoVio.CephPro.ConfigurationUI
{
    /// <summary>
    /// 系统设置：图像采集监听、自动退出和测量标记。确定时把界面的值写入传入的配置，
    /// 由调用者保存；取消时调用者刷新配置以撤销改动。
    /// </summary>
    public partial class ConfigurationForm : XtraForm
    {
        private readonly GlobalConfig config;

        /// <summary>
        /// 打开时的测量标记设置，确定时比较以得出 IpsConfigChanged
        /// </summary>
        private readonly string ipsConfigAtOpen;

        public ConfigurationForm(GlobalConfig config)
        {
            this.config = config;
            InitializeComponent();
            this.Text = _("设置");
            this.xtpGeneral.Text = _("常规设置");
            this.xtpMeasureMark.Text = _("测量标记");
            this.ceAutoMonitor.Text = _("自动监听图像采集文件夹");
            this.labelControl1.Text = _("监听文件夹");
            this.labelControl2.Text = _("无操作自动退出");
            this.btnOK.Text = _("确定");
            this.btnCancel.Text = _("取消");
            this.cbeLogoutInterval.Properties.Items.AddRange(new object[] { _("不自动退出"), _("5分钟"), _("10分钟"), _("20分钟"), _("30分钟"), _("60分钟") });

            ipsConfigAtOpen = JsonConvert.SerializeObject(config.IpsConfig);
            ceAutoMonitor.Checked = config.SystemConfig.AutoMonitor;
            teDataImportPath.Text = config.SystemConfig.DataImortPath;
            cbeLogoutInterval.SelectedIndex = (int)config.SystemConfig.LogoutInterval;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            config.SystemConfig.AutoMonitor = ceAutoMonitor.Checked;
            config.SystemConfig.DataImortPath = teDataImportPath.Text;
            config.SystemConfig.LogoutInterval = (LogoutIntervalEnum)cbeLogoutInterval.SelectedIndex;
            config.IpsConfigChanged = JsonConvert.SerializeObject(config.IpsConfig) != ipsConfigAtOpen;
            DialogResult = DialogResult.OK;
        }
    }
}

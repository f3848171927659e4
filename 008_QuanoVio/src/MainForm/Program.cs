using System;
using System.Windows.Forms;
using AutoMapper;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.BaseUI;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.DBRecordLib.AutoMapper;

namespace MainForm
{
    public static class Program
    {
        /// <summary>
        /// 程序入口。参数：网页唤醒时的 base64 参数（可无）。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Mapper.Initialize(cfg =>
            {
                cfg.AddProfile<CephProMapper>();
                cfg.AddProfile<MeasurementMethodMapper>();
            });
            var mainForm = Start(args.Length > 0 ? args[0] : null);
            if (mainForm != null)
            {
                Application.Run(mainForm);
            }
        }

        /// <summary>
        /// 启动：登录前的配置（网络、授权方式），登录，登录后的配置（文件库、时间），创建主窗口。
        /// 任一步不成功返回 null。
        /// </summary>
        public static MainForm Start(string cmdParaStr)
        {
            if (!InitializeConfig.Initialize())
            {
                return null;
            }
            using (var login = new FrmLogin(cmdParaStr))
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
            }
            GlobalConfig.InitUser(UsersService.CheckUser(GlobalVariable.CerphNexUserName).ResultInfo);
            if (!InitializeConfig.InitializeAfterLogin())
            {
                return null;
            }
            return new MainForm(cmdParaStr);
        }
    }
}

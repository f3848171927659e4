/*
 * Preview window for printing that hides several groups on its first ribbon page once the base
 * ribbon form has loaded.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Preview;

namespace QuanoVio.CephPro.ReporterLib
{
    /// <summary>
    /// 自定义打印预览窗体
    /// </summary>
    public partial class CustomPrintPreviewFormEx : PrintPreviewRibbonFormEx
    {
        public CustomPrintPreviewFormEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 重写方法隐藏工具栏
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Groups 2 to 6 are addressed by position, so this relies on the group order the base
            // form has built by the time base.OnLoad returns.
            RibbonControl.Pages[0].Groups[2].Visible = false;
            RibbonControl.Pages[0].Groups[3].Visible = false;
            RibbonControl.Pages[0].Groups[4].Visible = false;
            RibbonControl.Pages[0].Groups[5].Visible = false;
            RibbonControl.Pages[0].Groups[6].Visible = false;
        }
    }
}

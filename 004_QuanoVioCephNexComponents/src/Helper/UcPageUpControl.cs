/*
 * Provides a paging bar built on a navigator. Its custom buttons, tagged first, pre, next and
 * last, move the page index on a caller-supplied PageInfoHelper and then raise RereshDataSource so
 * the owner can reload its data. The owner must assign PageInfo before clicks have any effect.
 * After updating PageIndex or PageCount, the owner calls BindPageInfo to refresh the label.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;

namespace QuanoVio.CephNex.Components.Helper
{
    public partial class UcPageUpControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised after every handled click, even when the index did not change, such as pressing
        /// next on the last page.
        /// </summary>
        public event Action<PageInfoHelper> RereshDataSource;

        private PageInfoHelper pageInfo;

        /// <summary>
        /// 分页信息;
        /// </summary>
        public PageInfoHelper PageInfo
        {
            get { return this.pageInfo; }
            set { this.pageInfo = value; }
        }

        public UcPageUpControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 点击按钮事件;
        /// </summary>
        private void dataNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Until PageInfo is assigned, clicks change nothing and raise no event.
            if (pageInfo == null) return;
            //首页
            if (e.Button.ButtonType == NavigatorButtonType.Custom && e.Button.Tag.ToString() == "first")
            {
                pageInfo.PageIndex = 1;
            }
            //上一页
            if (e.Button.ButtonType == NavigatorButtonType.Custom && e.Button.Tag.ToString() == "pre" && pageInfo.PageIndex > 1)
            {
                pageInfo.PageIndex--;
            }
            //下一页
            if (e.Button.ButtonType == NavigatorButtonType.Custom && e.Button.Tag.ToString() == "next" && pageInfo.PageIndex < pageInfo.PageCount)
            {
                pageInfo.PageIndex++;
            }
            //尾页
            if (e.Button.ButtonType == NavigatorButtonType.Custom && e.Button.Tag.ToString() == "last")
            {
                pageInfo.PageIndex = pageInfo.PageCount;
            }
            //执行重新绑定数据源;
            this.RereshDataSource?.Invoke(pageInfo);
        }

        public void BindPageInfo()
        {
            // The label is fixed text built from the current values, so it stays stale until this
            // is called again.
            dataNavigator.TextStringFormat = string.Format("第 {0} 页 ,共 {1} 页", this.pageInfo.PageIndex, this.pageInfo.PageCount);
        }
    }
}

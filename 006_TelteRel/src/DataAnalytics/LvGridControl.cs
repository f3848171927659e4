/*
 * Preconfigures a DevExpress grid with the shared font and no margin. It uses an LvGridView as its
 * main view, so every grid starts with that view's restricted options.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace TelteRel.DataAnalytics
{
    public class LvGridControl : GridControl
    {
        public LvGridControl()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvGridControl默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            ImeMode = ImeMode.NoControl;
            Margin = new Padding(0);
            // A new view is created in each constructor call, so grids do not share a view
            // instance.
            var gridView = new LvGridView();
            MainView = gridView;
        }
    }
}

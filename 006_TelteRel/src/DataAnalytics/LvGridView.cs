/*
 * Configures a DevExpress grid view as a fixed-layout table. Headers, filter buttons and rows use
 * the shared 16-pixel font. Column moving, filtering, the find panel, column menus, the group
 * panel and the row indicator are turned off. LvGridControl creates this view as its main view.
 */
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;

namespace TelteRel.DataAnalytics
{
    public class LvGridView : GridView
    {
        public LvGridView()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvGridView默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            #region Appearance
            Appearance.ColumnFilterButton.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ColumnFilterButton.Options.UseFont = true;
            Appearance.HeaderPanel.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.HeaderPanel.Options.UseFont = true;
            Appearance.Row.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.Row.Options.UseFont = true;
            #endregion
            // Focus is drawn as a rectangle around the single focused cell, while the focused
            // cell's own highlight appearance is disabled further down.
            FocusRectStyle = DrawFocusRectStyle.CellFocus;
            OptionsCustomization.AllowColumnMoving = false;
            OptionsCustomization.AllowFilter = false;
            OptionsCustomization.AllowQuickHideColumns = false;
            OptionsFilter.AllowColumnMRUFilterList = false;
            OptionsFilter.AllowFilterEditor = false;
            OptionsFilter.AllowFilterIncrementalSearch = false;
            OptionsFilter.AllowMRUFilterList = false;
            OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            OptionsFind.AllowFindPanel = false;
            OptionsMenu.EnableColumnMenu = false;
            OptionsSelection.EnableAppearanceFocusedCell = false;
            // The group panel is the area where headers are dragged to group rows; the indicator
            // is the row-header column at the left edge.
            OptionsView.ShowGroupPanel = false;
            OptionsView.ShowIndicator = false;
        }
    }
}

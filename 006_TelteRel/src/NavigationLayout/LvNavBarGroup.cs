/*
 * Preconfigures a DevExpress navigation bar group to start expanded, with its icons hidden and its
 * navigation-pane visibility turned off.
 */
using DevExpress.Utils;
using DevExpress.XtraNavBar;

namespace TelteRel.NavigationLayout
{
    public class LvNavBarGroup : NavBarGroup
    {
        public LvNavBarGroup()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvNavBarGroup默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            Expanded = true;
            NavigationPaneVisible = false;
            ShowIcons = DefaultBoolean.False;
        }
    }
}

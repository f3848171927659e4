/*
 * Preconfigures a DevExpress navigation bar in navigation-pane style. Its expand button, header
 * text, overflow button and panel, and splitter are hidden. Items use the shared 16-pixel font,
 * one link can be selected per group, and dropping is allowed.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraNavBar;

namespace TelteRel.NavigationLayout
{
    public class LvNavBarControl : NavBarControl
    {
        public LvNavBarControl()
        {
            SetDefaultProperties();
        }

        /// <summary>
        /// 设置LvNavBarControl默认属性
        /// </summary>
        private void SetDefaultProperties()
        {
            AccessibleRole = AccessibleRole.TitleBar;
            Appearance.Item.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.Item.Options.UseFont = true;
            DragDropFlags = NavBarDragDrop.AllowDrop;
            // This control-level font uses points, not pixels, so it is larger than the item font:
            // at 96 DPI, 16 pt is about 21 pixels.
            Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LinkSelectionMode = LinkSelectionModeType.OneInGroup;
            OptionsNavPane.ShowExpandButton = false;
            OptionsNavPane.ShowHeaderText = false;
            OptionsNavPane.ShowOverflowButton = false;
            OptionsNavPane.ShowOverflowPanel = false;
            OptionsNavPane.ShowSplitter = false;
            PaintStyleKind = NavBarViewKind.NavigationPane;
            ShowIcons = DefaultBoolean.True;
            StoreDefaultPaintStyleName = true;
        }
    }
}

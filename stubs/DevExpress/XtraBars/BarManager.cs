// Stands in for the DevExpress library (DevExpress.XtraBars): the bar manager with its dock
// controls, and popup menus shown as context menu strips.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container?.Add(this); }

        public NotifyingCollection<BarItem> Items { get; } = new NotifyingCollection<BarItem>();
        public NotifyingCollection<BarDockControl> DockControls { get; } = new NotifyingCollection<BarDockControl>();
        public int MaxItemId { get; set; }
        public Control Form { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Bar
    {
    }

    public class BarDockControl : Control
    {
        public BarDockControl() { Size = Size.Empty; }
        public BarManager Manager { get; set; }
    }

    public class PopupMenu : Component, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public PopupMenu(IContainer container) { container?.Add(this); }

        public event CancelEventHandler BeforePopup;

        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public BarItemLink InsertItem(BarItemLink before, BarItem item) => ItemLinks.Insert(before, item);

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point point)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            var menu = new ContextMenuStrip();
            menu.Items.AddRange(BuildItems(ItemLinks).ToArray());
            menu.Closed += (s, a) => menu.BeginInvoke(new System.Action(menu.Dispose));
            menu.Show(point);
        }

        /// <summary>Menu items for the visible links: buttons and sub-menus.</summary>
        internal static IEnumerable<ToolStripItem> BuildItems(BarItemLinkCollection links)
        {
            foreach (var link in links)
            {
                var item = link.Item;
                if (item.Visibility == BarItemVisibility.Never || item.Visibility == BarItemVisibility.OnlyInCustomizing) continue;
                var menuItem = new ToolStripMenuItem(item.Caption, item.ImageOptions.GetImage()) { Enabled = item.Enabled };
                item.EnabledChanged += (s, e) => menuItem.Enabled = item.Enabled;
                var look = item.ItemInMenuAppearance.Normal.Options.UseFont ? item.ItemInMenuAppearance.Normal : item.ItemAppearance.Normal;
                if (look.Options.UseFont && look.Font != null) menuItem.Font = look.Font;
                if (look.Options.UseForeColor) menuItem.ForeColor = look.ForeColor;
                if (item is BarSubItem sub) menuItem.DropDownItems.AddRange(BuildItems(sub.ItemLinks).ToArray());
                else
                {
                    menuItem.MouseDown += (s, e) => item.PerformPress();
                    menuItem.Click += (s, e) => item.PerformClick();
                }
                yield return menuItem;
            }
        }
    }
}

// Stands in for the DevExpress library (DevExpress.XtraBars): the bar manager, its toolbars (tool
// strips in the top dock control), dock controls and popup menus (context menu strips).
using System;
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
        private Control form;

        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public event ItemClickEventHandler ItemClick;

        public NotifyingCollection<BarItem> Items { get; } = new NotifyingCollection<BarItem>();
        public NotifyingCollection<BarDockControl> DockControls { get; } = new NotifyingCollection<BarDockControl>();
        public NotifyingCollection<Bar> Bars { get; } = new NotifyingCollection<Bar>();
        public int MaxItemId { get; set; }
        public object Images { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool ShowFullMenus { get; set; }

        public Control Form
        {
            get => form;
            set { form = value; }
        }

        public void BeginInit() { }

        /// <summary>Shows each toolbar as a tool strip in the top dock control.</summary>
        public void EndInit()
        {
            var top = DockControls.FirstOrDefault(d => d.Dock == DockStyle.Top);
            if (top == null) return;
            foreach (var bar in Bars)
            {
                var strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Visible = bar.Visible };
                strip.Items.AddRange(PopupMenu.BuildItems(bar.ItemLinks).ToArray());
                top.Controls.Add(strip);
            }
            top.Height = top.Controls.Cast<Control>().Sum(c => c.Height);
        }

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
    }

    public class Bar
    {
        public Bar() { ItemLinks = new BarItemLinkCollection(); }
        public Bar(BarManager manager) : this() { manager?.Bars.Add(this); }

        public string BarName { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public BarDockStyle DockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);
        public BarOptions OptionsBar { get; } = new BarOptions();
    }

    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public class BarOptions
    {
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
    }

    public class BarDockControl : Control
    {
        public BarDockControl() { Size = Size.Empty; }
        public BarManager Manager { get; set; }
    }

    public class PopupMenu : Component
    {
        private ContextMenuStrip shown;

        public PopupMenu() { ItemLinks = new BarItemLinkCollection(); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public event CancelEventHandler BeforePopup;
        public event EventHandler CloseUp;

        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);
        public AppearanceObject MenuAppearance { get; } = new AppearanceObject();
        public bool Visible => shown != null && shown.Visible;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public BarItemLink InsertItem(BarItemLink before, BarItem item) => ItemLinks.Insert(before, item);

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point point)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            shown?.Dispose();
            shown = new ContextMenuStrip();
            shown.Items.AddRange(BuildItems(ItemLinks).ToArray());
            shown.Closed += (s, a) => CloseUp?.Invoke(this, EventArgs.Empty);
            shown.Show(point);
        }

        public void ShowPopup(BarManager manager, Point point) => ShowPopup(point);

        public void HidePopup() => shown?.Close();

        /// <summary>Menu items for the visible links: buttons, sub-menus, checks and captions.</summary>
        internal static IEnumerable<ToolStripItem> BuildItems(BarItemLinkCollection links)
        {
            foreach (var link in links)
            {
                var item = link.Item;
                if (!link.Visible || item.Visibility == BarItemVisibility.Never || item.Visibility == BarItemVisibility.OnlyInCustomizing) continue;
                if (link.BeginGroup) yield return new ToolStripSeparator();
                var menuItem = new ToolStripMenuItem(item.Caption, item.ImageOptions.GetImage()) { Enabled = item.Enabled, ToolTipText = item.Hint };
                var look = item.ItemInMenuAppearance.Normal.Options.UseFont ? item.ItemInMenuAppearance.Normal : item.ItemAppearance.Normal;
                if (look.Options.UseFont && look.Font != null) menuItem.Font = look.Font;
                if (look.Options.UseForeColor) menuItem.ForeColor = look.ForeColor;
                switch (item)
                {
                    case BarSubItem sub:
                        menuItem.DropDownItems.AddRange(BuildItems(sub.ItemLinks).ToArray());
                        break;
                    case BarStaticItem _:
                        break;
                    case BarCheckItem check:
                        menuItem.Checked = check.Checked;
                        menuItem.Click += (s, e) => { check.Toggle(); item.PerformClick(link); };
                        break;
                    default:
                        menuItem.Click += (s, e) => item.PerformClick(link);
                        break;
                }
                yield return menuItem;
            }
        }
    }
}

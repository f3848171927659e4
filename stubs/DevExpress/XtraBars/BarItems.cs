// Stands in for the DevExpress library (DevExpress.XtraBars): bar items (buttons and sub-menus) and
// their links in menus. A menu shows its items' links as menu items; a press (mouse down) raises the
// item's ItemPress, a click its ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class BarItem : Component
    {
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;

        public string Name { get; set; }
        public string Caption { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        private bool enabled = true;

        /// <summary>Raised as Enabled changes, so that the menus and ribbons showing the item follow.</summary>
        internal event EventHandler EnabledChanged;

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; EnabledChanged?.Invoke(this, EventArgs.Empty); }
        }
        public BarItemVisibility Visibility { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public BarItemAppearances ItemInMenuAppearance { get; } = new BarItemAppearances();

        /// <summary>Raises ItemPress, as pressing a link of the item does.</summary>
        internal void PerformPress() => ItemPress?.Invoke(this, new ItemClickEventArgs(this));

        /// <summary>Raises ItemClick, as a click on a link of the item does.</summary>
        internal void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
    }

    public class BarButtonItem : BarItem { }

    /// <summary>An item that opens a sub-menu of its own links.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem(BarManager manager, string caption) { Caption = caption; }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItemLinkCollection : NotifyingCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item)
        {
            var link = new BarItemLink(item);
            Add(link);
            return link;
        }

        public BarItemLink Insert(BarItemLink before, BarItem item)
        {
            var link = new BarItemLink(item);
            Insert(Math.Max(0, IndexOf(before)), link);
            return link;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    /// <summary>The designer's list of links: adding persist infos adds links; it lists the links as persist infos.</summary>
    public class LinksInfo : IEnumerable<LinkPersistInfo>
    {
        private readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(IEnumerable<LinkPersistInfo> infos) { foreach (var i in infos) links.Add(i.Item); }
        public IEnumerator<LinkPersistInfo> GetEnumerator() => links.Select(l => new LinkPersistInfo(l.Item)).GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
}

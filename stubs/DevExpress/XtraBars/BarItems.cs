// Stands in for the DevExpress library (DevExpress.XtraBars): bar items (buttons, sub-menus,
// static captions) and their links in menus. A menu shows its items' links as menu items; a click
// raises the item's ItemClick (and its manager's).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class BarItemImageOptions : ImageOptions
    {
        public Image LargeImage { get; set; }
    }

    public class BarItem : Component
    {
        public BarItem() { }

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        public event ItemClickEventHandler ItemDoubleClick;

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public BarItemAppearances ItemInMenuAppearance { get; } = new BarItemAppearances();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }

        /// <summary>Raises ItemPress and ItemClick, as a click on a link of the item does.</summary>
        public void PerformClick() => PerformClick(null);

        internal void PerformClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemPress?.Invoke(this, e);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }

        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get; set; }
        public PopupMenu DropDownControl { get; set; }
    }

    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }

    public class BarCheckItem : BarItem
    {
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool check) { Manager = manager; Checked = check; }
        public bool Checked { get; set; }
        public event ItemClickEventHandler CheckedChanged;
        internal void Toggle() { Checked = !Checked; CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
    }

    public class BarStaticItem : BarItem { }

    /// <summary>An item that opens a sub-menu of its own links.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(); }
        public BarSubItem(BarManager manager, string caption) : this() { Manager = manager; Caption = caption; manager?.Items.Add(this); }

        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public string Caption => Item.Caption;
    }

    public class BarItemLinkCollection : NotifyingCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) => Add(item, false);

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }

        public BarItemLink Insert(BarItemLink before, BarItem item)
        {
            var link = new BarItemLink(item, false);
            Insert(Math.Max(0, IndexOf(before)), link);
            return link;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>The designer's list of links: adding persist infos adds links; it lists the links as persist infos.</summary>
    public class LinksInfo : IEnumerable<LinkPersistInfo>
    {
        private readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(IEnumerable<LinkPersistInfo> infos) { foreach (var i in infos) links.Add(i.Item, i.BeginGroup); }
        public void Add(LinkPersistInfo info) => links.Add(info.Item, info.BeginGroup);
        public IEnumerator<LinkPersistInfo> GetEnumerator() => links.Select(l => new LinkPersistInfo(l.Item, l.BeginGroup)).GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
}

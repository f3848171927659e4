// Stands in for the DevExpress library (DevExpress.XtraGrid.Views.Tile): rows shown as tiles of
// OptionsTiles.ItemSize. Each tile draws its background image (the BackgroundImageColumn's value,
// or what GetThumbnailImage hands back) and the template's elements in the tile's table cells.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.TableLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace DevExpress.XtraGrid.Views.Tile
{
    public class TileView : CardsView
    {
        private readonly Dictionary<int, Image> thumbnails = new Dictionary<int, Image>();

        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();
        public TileViewColumnSet ColumnSet { get; } = new TileViewColumnSet();
        public TileViewOptionsImageLoad OptionsImageLoad { get; } = new TileViewOptionsImageLoad();
        public TileViewContextButtonOptions ContextButtonOptions { get; } = new TileViewContextButtonOptions();
        public NotifyingCollection<TileViewItemElement> TileTemplate { get; } = new NotifyingCollection<TileViewItemElement>();
        public List<TableRowDefinition> TileRows { get; } = new List<TableRowDefinition>();
        public List<TableColumnDefinition> TileColumns { get; } = new List<TableColumnDefinition>();
        public List<TableSpan> TileSpans { get; } = new List<TableSpan>();

        public event TileViewItemClickEventHandler ItemClick;
        public event TileViewItemClickEventHandler ItemDoubleClick;
        public event TileViewItemClickEventHandler ItemRightClick;
        public event ThumbnailImageEventHandler GetThumbnailImage;

        protected override Size CardSize => OptionsTiles.ItemSize;
        protected override bool FlowsDown => OptionsTiles.Orientation == Orientation.Horizontal && !OptionsTiles.StretchItems;

        public override void RefreshData()
        {
            thumbnails.Clear();
            base.RefreshData();
        }

        public TileViewHitInfo CalcHitInfo(Point point) => new TileViewHitInfo { RowHandle = RowAt(point), HitPoint = point };

        protected override void OnCardClick(int rowHandle, MouseEventArgs e)
        {
            var args = new TileViewItemClickEventArgs(new TileViewItem(rowHandle));
            if (e.Button == MouseButtons.Right) ItemRightClick?.Invoke(this, args);
            else ItemClick?.Invoke(this, args);
        }

        protected override void OnCardDoubleClick(int rowHandle, MouseEventArgs e) =>
            ItemDoubleClick?.Invoke(this, new TileViewItemClickEventArgs(new TileViewItem(rowHandle)));

        private Image Background(int rowHandle)
        {
            int index = GetDataSourceRowIndex(rowHandle);
            if (thumbnails.TryGetValue(index, out var image)) return image;
            if (GetThumbnailImage != null)
            {
                var e = new ThumbnailImageEventArgs(index);
                GetThumbnailImage(this, e);
                image = e.ThumbnailImage;
            }
            else if (ColumnSet.BackgroundImageColumn != null)
                image = GetRowCellValue(rowHandle, ColumnSet.BackgroundImageColumn) as Image;
            thumbnails[index] = image;
            return image;
        }

        protected override void DrawCard(Graphics g, Rectangle bounds, int rowHandle, bool focused, bool selected)
        {
            var look = focused ? Appearance.ItemFocused : selected ? Appearance.ItemSelected : Appearance.ItemNormal;
            var back = look.Options.UseBackColor ? look.BackColor : focused ? SystemColors.Highlight : SystemColors.Control;
            using (var brush = new SolidBrush(back)) g.FillRectangle(brush, bounds);
            var image = Background(rowHandle);
            if (image != null) DrawImage(g, image, bounds, OptionsTiles.ItemBackgroundImageAlignment, TileItemImageScaleMode.ZoomInside);
            var inner = Rectangle.Inflate(bounds, -4, -4);
            var cols = TableLengths.Split(TileColumns.Select(c => c.Length).ToList(), inner.Width);
            var rows = TableLengths.Split(TileRows.Select(r => r.Length).ToList(), inner.Height);
            var row = GetRow(rowHandle);
            foreach (var element in TileTemplate)
            {
                var cell = CellBounds(inner, cols, rows, element.RowIndex, element.ColumnIndex);
                var value = element.Column != null ? GetFieldValue(row, element.Column.FieldName) : null;
                if (value is Image picture)
                {
                    DrawImage(g, picture, cell, element.ImageOptions.ImageAlignment, element.ImageOptions.ImageScaleMode);
                    continue;
                }
                var elementImage = element.ImageOptions.GetImage();
                if (elementImage != null) DrawImage(g, elementImage, cell, element.ImageOptions.ImageAlignment, element.ImageOptions.ImageScaleMode);
                var text = element.Column != null ? GetDisplayText(row, element.Column) : element.Text;
                if (string.IsNullOrEmpty(text)) continue;
                var a = element.Appearance.Normal;
                var font = a.Options.UseFont && a.Font != null ? a.Font : (GridControl?.Font ?? SystemFonts.DefaultFont);
                var color = a.Options.UseForeColor ? a.ForeColor : (focused ? SystemColors.HighlightText : SystemColors.ControlText);
                TextRenderer.DrawText(g, text, font, cell, color, Flags(element.TextAlignment) | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak);
            }
            if (OptionsTiles.ItemBorderVisibility != TileItemBorderVisibility.Never)
                using (var pen = new Pen(focused ? SystemColors.Highlight : SystemColors.ControlDark)) g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }

        private Rectangle CellBounds(Rectangle inner, int[] cols, int[] rows, int rowIndex, int columnIndex)
        {
            if (cols.Length == 0 && rows.Length == 0) return inner;
            var span = TileSpans.FirstOrDefault(s => s.RowIndex == rowIndex && s.ColumnIndex == columnIndex);
            int x = inner.X + cols.Take(columnIndex).Sum(), y = inner.Y + rows.Take(rowIndex).Sum();
            int w = cols.Length == 0 ? inner.Width : cols.Skip(columnIndex).Take(span?.ColumnSpan ?? 1).Sum();
            int h = rows.Length == 0 ? inner.Height : rows.Skip(rowIndex).Take(span?.RowSpan ?? 1).Sum();
            return new Rectangle(x, y, w, h);
        }

        private static TextFormatFlags Flags(TileItemContentAlignment a)
        {
            switch (a)
            {
                case TileItemContentAlignment.TopCenter: return TextFormatFlags.Top | TextFormatFlags.HorizontalCenter;
                case TileItemContentAlignment.TopRight: return TextFormatFlags.Top | TextFormatFlags.Right;
                case TileItemContentAlignment.MiddleLeft: return TextFormatFlags.VerticalCenter | TextFormatFlags.Left;
                case TileItemContentAlignment.MiddleCenter: return TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
                case TileItemContentAlignment.MiddleRight: return TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                case TileItemContentAlignment.BottomLeft: return TextFormatFlags.Bottom | TextFormatFlags.Left;
                case TileItemContentAlignment.BottomCenter: return TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                case TileItemContentAlignment.BottomRight: return TextFormatFlags.Bottom | TextFormatFlags.Right;
                default: return TextFormatFlags.Top | TextFormatFlags.Left;
            }
        }

        private static void DrawImage(Graphics g, Image image, Rectangle cell, TileItemContentAlignment alignment, TileItemImageScaleMode mode)
        {
            var size = image.Size;
            if (mode == TileItemImageScaleMode.Stretch) size = cell.Size;
            else if (mode != TileItemImageScaleMode.NoScale && (mode != TileItemImageScaleMode.Squeeze || size.Width > cell.Width || size.Height > cell.Height))
            {
                double k = Math.Min((double)cell.Width / Math.Max(1, size.Width), (double)cell.Height / Math.Max(1, size.Height));
                size = new Size((int)(size.Width * k), (int)(size.Height * k));
            }
            var flags = Flags(alignment == TileItemContentAlignment.Default ? TileItemContentAlignment.MiddleCenter : alignment);
            int x = (flags & TextFormatFlags.HorizontalCenter) != 0 ? cell.X + (cell.Width - size.Width) / 2 : (flags & TextFormatFlags.Right) != 0 ? cell.Right - size.Width : cell.X;
            int y = (flags & TextFormatFlags.VerticalCenter) != 0 ? cell.Y + (cell.Height - size.Height) / 2 : (flags & TextFormatFlags.Bottom) != 0 ? cell.Bottom - size.Height : cell.Y;
            g.DrawImage(image, new Rectangle(new Point(x, y), size));
        }
    }

    public class TileViewOptionsTiles
    {
        public Size ItemSize { get; set; } = new Size(248, 120);
        public bool StretchItems { get; set; }
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public Padding Padding { get; set; }
        public bool ShowGroupText { get; set; } = true;
        public TileItemBorderVisibility ItemBorderVisibility { get; set; }
        public TileItemContentAlignment ItemBackgroundImageAlignment { get; set; }
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public bool AllowPressAnimation { get; set; } = true;
    }

    public class TileViewColumnSet
    {
        public GridColumn BackgroundImageColumn { get; set; }
    }

    public class TileViewOptionsImageLoad
    {
        public bool LoadThumbnailImagesFromDataSource { get; set; } = true;
        public bool AsyncLoad { get; set; }
    }

    public class TileViewContextButtonOptions
    {
        public bool ShowToolTips { get; set; }
    }

    public class TileViewItemElement
    {
        public GridColumn Column { get; set; }
        public string Text { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public bool StretchHorizontal { get; set; }
        public bool StretchVertical { get; set; }
        public TileItemElementImageOptions ImageOptions { get; } = new TileItemElementImageOptions();
        public TileItemElementAppearances Appearance { get; } = new TileItemElementAppearances();
    }

    public class TileItemElementImageOptions : ImageOptions
    {
        public new TileItemContentAlignment ImageAlignment { get; set; }
    }

    public class TileItemElementAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
    }

    public class TileViewItem
    {
        public TileViewItem(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void TileViewItemClickEventHandler(object sender, TileViewItemClickEventArgs e);

    public class TileViewItemClickEventArgs : EventArgs
    {
        public TileViewItemClickEventArgs(TileViewItem item) { Item = item; }
        public TileViewItem Item { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    public class TileViewHitInfo
    {
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public System.Drawing.Point HitPoint { get; set; }
    }
}

namespace DevExpress.Utils
{
    public delegate void ThumbnailImageEventHandler(object sender, ThumbnailImageEventArgs e);

    /// <summary>Asks for the picture of a row; DataSourceIndex is the row's index in the data source.</summary>
    public class ThumbnailImageEventArgs : EventArgs
    {
        public ThumbnailImageEventArgs(int dataSourceIndex) { DataSourceIndex = dataSourceIndex; }
        public int DataSourceIndex { get; }
        public Image ThumbnailImage { get; set; }
    }
}

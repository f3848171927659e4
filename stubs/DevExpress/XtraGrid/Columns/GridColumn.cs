// Stands in for the DevExpress library (DevExpress.XtraGrid.Columns): a grid column, showing the
// field FieldName of each row through its ColumnEdit and DisplayFormat.
using System;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private int visibleIndex = -1;
        private string caption;
        private int width = 75;
        private RepositoryItem columnEdit;

        public GridColumn()
        {
            AppearanceCell.Changed += (s, e) => Changed();
            AppearanceHeader.Changed += (s, e) => Changed();
        }

        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public ColumnFilterMode FilterMode { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();

        public string Caption { get => caption ?? FieldName; set { caption = value; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }

        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (View?.NextVisibleIndex() ?? 0) : -1;
                Changed();
            }
        }

        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; Changed(); } }

        private void Changed() => View?.OnColumnsChanged();

        public override string ToString() => Caption;
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    public class GridColumnCollection : NotifyingCollection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
        }

        protected override void OnChanged()
        {
            base.OnChanged();
            view?.OnColumnsChanged();
        }
    }

    public class TileViewColumn : GridColumn { }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridSummaryItem { }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType) { }
    }

    public class GridColumnSummaryItemCollection : NotifyingCollection<GridSummaryItem> { }

    /// <summary>The image of a column's header, placed by a string alignment.</summary>
    public class GridColumnImageOptions : ImageOptions
    {
        public new System.Drawing.StringAlignment Alignment { get; set; } = System.Drawing.StringAlignment.Near;
    }
}

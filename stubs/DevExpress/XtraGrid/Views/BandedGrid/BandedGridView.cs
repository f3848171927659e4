// Stands in for the DevExpress library (DevExpress.XtraGrid.Views.BandedGrid): a table view whose
// columns are grouped in bands; the stand-in shows the bands' columns in a row, in band order.
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }

        public GridBandCollection Bands { get; }

        public override GridColumn CreateColumn() => new BandedGridColumn();
    }

    public class AdvBandedGridView : BandedGridView { }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; internal set; }
        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
    }

    public class GridBand
    {
        public GridBand() { Columns = new BandedGridColumnCollection(this); }

        public string Caption { get; set; }
        public string Name { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public BandedGridColumnCollection Columns { get; }
        public List<GridBand> Children { get; } = new List<GridBand>();
    }

    public class GridBandCollection : NotifyingCollection<GridBand>
    {
        private readonly BandedGridView view;
        internal GridBandCollection(BandedGridView view) { this.view = view; }
        protected override void OnChanged() { base.OnChanged(); view.OnColumnsChanged(); }
    }

    public class BandedGridColumnCollection : NotifyingCollection<BandedGridColumn>
    {
        private readonly GridBand band;
        internal BandedGridColumnCollection(GridBand band) { this.band = band; }

        protected override void InsertItem(int index, BandedGridColumn item)
        {
            item.OwnerBand = band;
            base.InsertItem(index, item);
        }
    }
}

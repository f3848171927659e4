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
    }

    public class BandedGridColumn : GridColumn { }

    public class GridBand
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int VisibleIndex { get; set; }
        public NotifyingCollection<BandedGridColumn> Columns { get; } = new NotifyingCollection<BandedGridColumn>();
    }

    public class GridBandCollection : NotifyingCollection<GridBand>
    {
        private readonly BandedGridView view;
        internal GridBandCollection(BandedGridView view) { this.view = view; }
        protected override void OnChanged() { base.OnChanged(); view.OnColumnsChanged(); }
    }
}

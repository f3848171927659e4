// Stands in for the DevExpress library (DevExpress.Data): data enums and selection events.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs { }
}

namespace DevExpress.Data.Filtering
{
    public enum FindPanelParserKind { Default, And, Or, Exact, Mixed }
    public enum FilterCondition { Default, Contains, StartsWith, Like, Equals }
}

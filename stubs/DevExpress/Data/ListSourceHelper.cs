// Stands in for the DevExpress library (DevExpress.Data): the rows of a data source, whether a
// list, a DataTable or DataView, a BindingSource or any IListSource.
using System.Collections;
using System.ComponentModel;

namespace DevExpress.Data
{
    internal static class ListSourceHelper
    {
        public static IList GetList(object dataSource)
        {
            switch (dataSource)
            {
                case null: return new object[0];
                case IListSource ls: return ls.GetList();
                case IList list: return list;
                case IEnumerable e:
                    var items = new ArrayList();
                    foreach (var o in e) items.Add(o);
                    return items;
                default: return new[] { dataSource };
            }
        }
    }
}

// Stands in for the DevExpress library (DevExpress.XtraEditors.TableLayout): the rows, columns and
// spans that divide a tile; lengths are shares of the tile.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.TableLayout
{
    public class TableDefinitionLength
    {
        public double Value { get; set; } = 1;
    }

    public class TableColumnDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableRowDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableSpan
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public int RowSpan { get; set; } = 1;
        public int ColumnSpan { get; set; } = 1;
    }

    /// <summary>Splits a length among definitions in proportion to their values.</summary>
    internal static class TableLengths
    {
        public static int[] Split(IList<TableDefinitionLength> lengths, int total)
        {
            var result = new int[lengths.Count];
            double sum = 0;
            foreach (var l in lengths) sum += l.Value;
            for (int i = 0; i < lengths.Count; i++) result[i] = sum > 0 ? (int)(total * lengths[i].Value / sum) : 0;
            return result;
        }
    }
}

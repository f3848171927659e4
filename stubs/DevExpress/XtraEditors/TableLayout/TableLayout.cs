// Stands in for the DevExpress library (DevExpress.XtraEditors.TableLayout): the rows, columns and
// spans that divide a tile; lengths are shares of the tile.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.TableLayout
{
    public enum TableDefinitionLengthType { Star, Pixel }

    public class TableDefinitionLength
    {
        public double Value { get; set; } = 1;
        public TableDefinitionLengthType Type { get; set; }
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

    /// <summary>Splits a length among definitions: pixels first, then shares of the rest.</summary>
    internal static class TableLengths
    {
        public static int[] Split(IList<TableDefinitionLength> lengths, int total)
        {
            var result = new int[lengths.Count];
            double pixels = 0, stars = 0;
            foreach (var l in lengths) if (l.Type == TableDefinitionLengthType.Pixel) pixels += l.Value; else stars += l.Value;
            double rest = System.Math.Max(0, total - pixels);
            for (int i = 0; i < lengths.Count; i++)
                result[i] = (int)(lengths[i].Type == TableDefinitionLengthType.Pixel ? lengths[i].Value : stars > 0 ? rest * lengths[i].Value / stars : 0);
            return result;
        }
    }
}

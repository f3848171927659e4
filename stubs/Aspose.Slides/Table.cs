// Stands in for Aspose.Slides' tables (not to be used): a table graphic frame, its cells by column
// and row, its header row flag and cell merging.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides
{
    public class Table : Shape
    {
        internal Table(P.GraphicFrame frame, SlidePart part) : base(frame, part)
        {
        }

        private A.Table Grid => Element.Descendants<A.Table>().First();

        public IReadOnlyList<Row> Rows => Grid.Elements<A.TableRow>().Select(r => new Row(r)).ToList();

        public IReadOnlyList<Column> Columns => Grid.TableGrid.Elements<A.GridColumn>().Select(c => new Column(c)).ToList();

        /// <summary>The cell in the column and row given, or null outside the table.</summary>
        public Cell this[int columnIndex, int rowIndex]
        {
            get
            {
                var cell = Grid.Elements<A.TableRow>().ElementAtOrDefault(rowIndex)?.Elements<A.TableCell>().ElementAtOrDefault(columnIndex);
                return cell == null ? null : new Cell(cell, columnIndex, rowIndex);
            }
        }

        /// <summary>Whether the first row is drawn as a header.</summary>
        public bool FirstRow
        {
            get => Properties.FirstRow?.Value ?? false;
            set => Properties.FirstRow = value;
        }

        private A.TableProperties Properties => Grid.TableProperties ?? (Grid.TableProperties = new A.TableProperties());

        /// <summary>Joins the rectangle of cells between the two corners into the first one.</summary>
        public void MergeCells(Cell cell1, Cell cell2, bool allowSplitting)
        {
            int left = Math.Min(cell1.Column, cell2.Column), right = Math.Max(cell1.Column, cell2.Column);
            int top = Math.Min(cell1.Row, cell2.Row), bottom = Math.Max(cell1.Row, cell2.Row);
            for (int row = top; row <= bottom; row++)
            {
                for (int column = left; column <= right; column++)
                {
                    var cell = this[column, row].Element;
                    if (row == top && column == left)
                    {
                        cell.RowSpan = bottom > top ? new Int32Value(bottom - top + 1) : null;
                        cell.GridSpan = right > left ? new Int32Value(right - left + 1) : null;
                    }
                    cell.VerticalMerge = row > top ? new BooleanValue(true) : null;
                    cell.HorizontalMerge = column > left ? new BooleanValue(true) : null;
                }
            }
        }
    }

    /// <summary>A row of a table.</summary>
    public class Row
    {
        internal Row(A.TableRow element) { Element = element; }

        internal A.TableRow Element { get; }
    }

    /// <summary>A column of a table.</summary>
    public class Column
    {
        internal Column(A.GridColumn element) { Element = element; }

        internal A.GridColumn Element { get; }
    }

    public class Cell
    {
        internal Cell(A.TableCell element, int column, int row)
        {
            Element = element;
            Column = column;
            Row = row;
        }

        internal A.TableCell Element { get; }
        internal int Column { get; }
        internal int Row { get; }

        public TextFrame TextFrame => Element.TextBody == null ? null : new TextFrame(Element.TextBody);
    }
}

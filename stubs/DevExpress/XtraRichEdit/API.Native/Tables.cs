// Stands in for the DevExpress Rich Text Editor (XtraRichEdit) library, which no registry serves:
// tables of the Document API, kept as w:tbl elements of the .docx through DocumentFormat.OpenXml.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum TableLayoutType { Autofit, Fixed }

    public enum AutoFitBehaviorType { AutoFitToContents, AutoFitToWindow, FixedColumnWidth }

    public enum TableCellVerticalAlignment { Top, Center, Bottom }

    public enum TableBorderLineStyle { None, Single, Double, Dotted, Dashed, Thick }

    public class TableBorder
    {
        private readonly Table table;
        private readonly Func<W.TableBorders, OpenXmlElement> get;
        private readonly Func<OpenXmlElement> create;

        internal TableBorder(Table table, Func<W.TableBorders, OpenXmlElement> get, Func<OpenXmlElement> create)
        {
            this.table = table;
            this.get = get;
            this.create = create;
        }

        private W.BorderType Element
        {
            get
            {
                var pr = table.Properties;
                var borders = pr.TableBorders ?? (pr.TableBorders = new W.TableBorders(
                    new W.TopBorder(), new W.LeftBorder(), new W.BottomBorder(), new W.RightBorder(),
                    new W.InsideHorizontalBorder(), new W.InsideVerticalBorder()));
                var b = (W.BorderType)get(borders);
                if (b == null)
                {
                    b = (W.BorderType)create();
                    borders.AppendChild(b);
                }
                if (b.Val == null) { b.Val = W.BorderValues.Single; b.Size = 4U; }
                return b;
            }
        }

        public Color LineColor
        {
            get => Formatting.ParseColor(Element.Color?.Value);
            set => Element.Color = Formatting.Hex(value);
        }

        /// <summary>Width in points.</summary>
        public float LineThickness
        {
            get => (Element.Size?.Value ?? 4U) / 8f;
            set => Element.Size = (uint)Math.Max(2, Math.Round(value * 8));
        }

        public TableBorderLineStyle LineStyle
        {
            get
            {
                var v = Element.Val?.Value;
                return v == W.BorderValues.None || v == W.BorderValues.Nil ? TableBorderLineStyle.None
                    : v == W.BorderValues.Double ? TableBorderLineStyle.Double
                    : v == W.BorderValues.Dotted ? TableBorderLineStyle.Dotted
                    : v == W.BorderValues.Dashed ? TableBorderLineStyle.Dashed
                    : v == W.BorderValues.Thick ? TableBorderLineStyle.Thick : TableBorderLineStyle.Single;
            }
            set
            {
                Element.Val = value == TableBorderLineStyle.None ? W.BorderValues.None
                    : value == TableBorderLineStyle.Double ? W.BorderValues.Double
                    : value == TableBorderLineStyle.Dotted ? W.BorderValues.Dotted
                    : value == TableBorderLineStyle.Dashed ? W.BorderValues.Dashed
                    : value == TableBorderLineStyle.Thick ? W.BorderValues.Thick : W.BorderValues.Single;
            }
        }
    }

    public class TableBorders
    {
        internal TableBorders(Table t)
        {
            Top = new TableBorder(t, b => b.TopBorder, () => new W.TopBorder());
            Bottom = new TableBorder(t, b => b.BottomBorder, () => new W.BottomBorder());
            Left = new TableBorder(t, b => b.LeftBorder, () => new W.LeftBorder());
            Right = new TableBorder(t, b => b.RightBorder, () => new W.RightBorder());
            InsideHorizontalBorder = new TableBorder(t, b => b.InsideHorizontalBorder, () => new W.InsideHorizontalBorder());
            InsideVerticalBorder = new TableBorder(t, b => b.InsideVerticalBorder, () => new W.InsideVerticalBorder());
        }

        public TableBorder Top { get; }
        public TableBorder Bottom { get; }
        public TableBorder Left { get; }
        public TableBorder Right { get; }
        public TableBorder InsideHorizontalBorder { get; }
        public TableBorder InsideVerticalBorder { get; }
    }

    public class TableCell
    {
        private readonly SubDocument doc;

        internal TableCell(SubDocument doc, W.TableCell element)
        {
            this.doc = doc;
            Element = element;
        }

        internal W.TableCell Element { get; }

        private W.TableCellProperties Properties =>
            Element.TableCellProperties ?? Element.PrependChild(new W.TableCellProperties());

        public DocumentRange Range
        {
            get
            {
                var s = doc.Story.Span(Element);
                return new DocumentRange(doc, s[0], s[1] - s[0] + 1);
            }
        }

        public TableCellVerticalAlignment VerticalAlignment
        {
            get
            {
                var v = Element.TableCellProperties?.TableCellVerticalAlignment?.Val?.Value;
                return v == W.TableVerticalAlignmentValues.Center ? TableCellVerticalAlignment.Center
                    : v == W.TableVerticalAlignmentValues.Bottom ? TableCellVerticalAlignment.Bottom : TableCellVerticalAlignment.Top;
            }
            set
            {
                Properties.TableCellVerticalAlignment = new W.TableCellVerticalAlignment
                {
                    Val = value == TableCellVerticalAlignment.Center ? W.TableVerticalAlignmentValues.Center
                        : value == TableCellVerticalAlignment.Bottom ? W.TableVerticalAlignmentValues.Bottom : W.TableVerticalAlignmentValues.Top
                };
                doc.Changed();
            }
        }

        public Color BackgroundColor
        {
            get => Formatting.ParseColor(Element.TableCellProperties?.Shading?.Fill?.Value);
            set
            {
                Properties.Shading = new W.Shading { Val = W.ShadingPatternValues.Clear, Color = "auto", Fill = Formatting.Hex(value) };
                doc.Changed();
            }
        }

        /// <summary>Removes the cell; the cells to its right move left.</summary>
        public void Delete()
        {
            var table = Element.Ancestors<W.Table>().First();
            Element.Remove();
            var grid = table.GetFirstChild<W.TableGrid>();
            int used = table.Elements<W.TableRow>().Select(r => r.Elements<W.TableCell>()
                .Sum(c => c.TableCellProperties?.GridSpan?.Val?.Value ?? 1)).DefaultIfEmpty(0).Max();
            var cols = grid?.Elements<W.GridColumn>().ToList();
            if (cols != null)
                for (int i = cols.Count - 1; i >= used; i--) cols[i].Remove();
            doc.Changed();
        }
    }

    public class TableRow
    {
        private readonly Table table;

        internal TableRow(Table table, W.TableRow element)
        {
            this.table = table;
            Element = element;
        }

        internal W.TableRow Element { get; }

        public DocumentRange Range
        {
            get
            {
                var cells = Element.Elements<W.TableCell>().ToList();
                var first = table.Doc.Story.Span(cells.First());
                var last = table.Doc.Story.Span(cells.Last());
                return new DocumentRange(table.Doc, first[0], last[1] - first[0] + 1);
            }
        }

        public TableCell this[int column] => new TableCell(table.Doc, Element.Elements<W.TableCell>().ElementAt(column));
    }

    public class TableRowCollection : IEnumerable<TableRow>
    {
        private readonly Table table;

        internal TableRowCollection(Table table)
        {
            this.table = table;
        }

        public int Count => table.Element.Elements<W.TableRow>().Count();

        public TableRow this[int index] => new TableRow(table, table.Element.Elements<W.TableRow>().ElementAt(index));

        public TableRow First => this[0];

        public TableRow Last => this[Count - 1];

        public IEnumerator<TableRow> GetEnumerator() => table.Element.Elements<W.TableRow>().Select(r => new TableRow(table, r)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Table
    {
        internal Table(SubDocument doc, W.Table element)
        {
            Doc = doc;
            Element = element;
        }

        internal SubDocument Doc { get; }
        internal W.Table Element { get; }

        internal W.TableProperties Properties =>
            Element.GetFirstChild<W.TableProperties>() ?? Element.PrependChild(new W.TableProperties());

        public DocumentRange Range
        {
            get
            {
                var s = Doc.Story.Span(Element);
                return new DocumentRange(Doc, s[0], s[1] - s[0] + 1);
            }
        }

        public TableRowCollection Rows => new TableRowCollection(this);

        public TableCell this[int row, int column] => Cell(row, column);

        public TableCell Cell(int row, int column) => Rows[row][column];

        public TableBorders Borders => new TableBorders(this);

        public TableLayoutType TableLayout
        {
            get => Properties.TableLayout?.Type?.Value == W.TableLayoutValues.Fixed ? TableLayoutType.Fixed : TableLayoutType.Autofit;
            set => Properties.TableLayout = new W.TableLayout
            {
                Type = value == TableLayoutType.Fixed ? W.TableLayoutValues.Fixed : W.TableLayoutValues.Autofit
            };
        }

        /// <summary>Default left cell margin in document units.</summary>
        public float LeftPadding
        {
            get => (float)((Properties.TableCellMarginDefault?.TableCellLeftMargin?.Width?.Value ?? 108) / 4.8);
            set
            {
                var margins = Properties.TableCellMarginDefault ?? (Properties.TableCellMarginDefault = new W.TableCellMarginDefault());
                margins.TableCellLeftMargin = new W.TableCellLeftMargin { Width = (short)Math.Round(value * 4.8), Type = W.TableWidthValues.Dxa };
            }
        }

        public void BeginUpdate() => Doc.BeginUpdate();

        public void EndUpdate()
        {
            Doc.Changed();
            Doc.EndUpdate();
        }

        /// <summary>
        /// Merges the cells of the rectangle between two cells (given in either order): the first
        /// cell spans the others and takes their paragraphs.
        /// </summary>
        public void MergeCells(TableCell mergeFrom, TableCell mergeTo)
        {
            var rows = Element.Elements<W.TableRow>().ToList();
            int r1 = rows.IndexOf((W.TableRow)mergeFrom.Element.Parent), r2 = rows.IndexOf((W.TableRow)mergeTo.Element.Parent);
            int c1 = mergeFrom.Element.ElementsBefore().OfType<W.TableCell>().Count();
            int c2 = mergeTo.Element.ElementsBefore().OfType<W.TableCell>().Count();
            int top = Math.Min(r1, r2), bottom = Math.Max(r1, r2), left = Math.Min(c1, c2), right = Math.Max(c1, c2);
            W.TableCell topLeft = null;
            for (int r = top; r <= bottom; r++)
            {
                var cells = rows[r].Elements<W.TableCell>().ToList();
                var first = cells[left];
                for (int c = left + 1; c <= right; c++)
                {
                    var span = (first.TableCellProperties?.GridSpan?.Val?.Value ?? 1) + (cells[c].TableCellProperties?.GridSpan?.Val?.Value ?? 1);
                    var w = Width(first) + Width(cells[c]);
                    MoveContent(cells[c], first);
                    cells[c].Remove();
                    var pr = first.TableCellProperties ?? first.PrependChild(new W.TableCellProperties());
                    pr.GridSpan = new W.GridSpan { Val = span };
                    if (w > 0) pr.TableCellWidth = new W.TableCellWidth { Width = w.ToString(), Type = W.TableWidthUnitValues.Dxa };
                }
                if (bottom > top)
                {
                    var pr = first.TableCellProperties ?? first.PrependChild(new W.TableCellProperties());
                    if (r == top)
                    {
                        topLeft = first;
                        pr.VerticalMerge = new W.VerticalMerge { Val = W.MergedCellValues.Restart };
                    }
                    else
                    {
                        MoveContent(first, topLeft);
                        pr.VerticalMerge = new W.VerticalMerge();
                    }
                }
            }
            Doc.Changed();
        }

        private static int Width(W.TableCell c) => int.TryParse(c.TableCellProperties?.TableCellWidth?.Width?.Value, out var w) ? w : 0;

        /// <summary>Appends the non-empty paragraphs of from to to, leaving from one empty paragraph.</summary>
        private static void MoveContent(W.TableCell from, W.TableCell to)
        {
            var paras = from.Elements().Where(e => e is W.Paragraph || e is W.Table).ToList();
            bool toEmpty = to.Elements<W.Paragraph>().All(p => string.IsNullOrEmpty(p.InnerText)) && !to.Elements<W.Table>().Any();
            foreach (var p in paras)
            {
                p.Remove();
                if (p is W.Paragraph pp && string.IsNullOrEmpty(pp.InnerText) && !pp.Descendants<W.Drawing>().Any()) continue;
                if (toEmpty)
                {
                    to.Elements<W.Paragraph>().ToList().ForEach(e => e.Remove());
                    toEmpty = false;
                }
                to.AppendChild(p);
            }
            if (!to.Elements<W.Paragraph>().Any()) to.AppendChild(new W.Paragraph());
            from.AppendChild(new W.Paragraph());
        }
    }

    public class TableCollection : IEnumerable<Table>
    {
        private readonly SubDocument doc;

        internal TableCollection(SubDocument doc)
        {
            this.doc = doc;
        }

        private List<W.Table> Items => doc.Story.Root.Descendants<W.Table>()
            .Where(t => !t.Ancestors<W.TextBoxContent>().Any() || doc.Story.Root is W.TextBoxContent).ToList();

        public int Count => Items.Count;

        public Table this[int index] => new Table(doc, Items[index]);

        public IEnumerator<Table> GetEnumerator() => Items.Select(t => new Table(doc, t)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public Table Create(DocumentPosition pos, int rowCount, int columnCount) =>
            Create(pos, rowCount, columnCount, AutoFitBehaviorType.AutoFitToWindow);

        /// <summary>
        /// Creates an empty table with bordered, equal-width columns at pos: before the
        /// paragraph when pos starts it, else the paragraph is split at pos.
        /// </summary>
        public Table Create(DocumentPosition pos, int rowCount, int columnCount, AutoFitBehaviorType autoFitBehavior)
        {
            var story = doc.Story;
            var atoms = story.Atoms;
            int p = Math.Max(0, Math.Min(pos.Pos, atoms.Count - 1));
            var para = atoms[p].Para;
            int paraStart = story.Span(para)[0];
            W.Paragraph after;
            if (p == paraStart)
                after = para;
            else
            {
                var (parent, before, _) = story.Boundary(p);
                after = Story.SplitParagraphBefore(para, before);
            }

            int width = TextWidth();
            int colWidth = width / Math.Max(1, columnCount);
            var tbl = new W.Table();
            var props = new W.TableProperties(
                autoFitBehavior == AutoFitBehaviorType.AutoFitToWindow
                    ? new W.TableWidth { Width = "5000", Type = W.TableWidthUnitValues.Pct }
                    : new W.TableWidth { Width = "0", Type = W.TableWidthUnitValues.Auto },
                new W.TableBorders(
                    new W.TopBorder { Val = W.BorderValues.Single, Size = 4U, Color = "000000" },
                    new W.LeftBorder { Val = W.BorderValues.Single, Size = 4U, Color = "000000" },
                    new W.BottomBorder { Val = W.BorderValues.Single, Size = 4U, Color = "000000" },
                    new W.RightBorder { Val = W.BorderValues.Single, Size = 4U, Color = "000000" },
                    new W.InsideHorizontalBorder { Val = W.BorderValues.Single, Size = 4U, Color = "000000" },
                    new W.InsideVerticalBorder { Val = W.BorderValues.Single, Size = 4U, Color = "000000" }),
                new W.TableLayout { Type = autoFitBehavior == AutoFitBehaviorType.AutoFitToContents ? W.TableLayoutValues.Autofit : W.TableLayoutValues.Fixed });
            tbl.AppendChild(props);
            var grid = new W.TableGrid();
            for (int c = 0; c < columnCount; c++) grid.AppendChild(new W.GridColumn { Width = colWidth.ToString() });
            tbl.AppendChild(grid);
            for (int r = 0; r < rowCount; r++)
            {
                var row = new W.TableRow();
                for (int c = 0; c < columnCount; c++)
                    row.AppendChild(new W.TableCell(
                        new W.TableCellProperties(new W.TableCellWidth { Width = colWidth.ToString(), Type = W.TableWidthUnitValues.Dxa }),
                        new W.Paragraph()));
                tbl.AppendChild(row);
            }
            after.InsertBeforeSelf(tbl);
            doc.Changed();
            return new Table(doc, tbl);
        }

        /// <summary>The text width of the section in twips.</summary>
        private int TextWidth()
        {
            var sect = doc.Owner.MainPart.Document.Body.Descendants<W.SectionProperties>().FirstOrDefault();
            int page = (int)(sect?.GetFirstChild<W.PageSize>()?.Width?.Value ?? 11906);
            var m = sect?.GetFirstChild<W.PageMargin>();
            int left = (int)(m?.Left?.Value ?? 1440), right = (int)(m?.Right?.Value ?? 1440);
            return Math.Max(1440, page - left - right);
        }
    }
}

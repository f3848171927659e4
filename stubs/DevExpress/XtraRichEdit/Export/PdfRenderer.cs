// Stands in for the DevExpress Rich Text Editor (XtraRichEdit) library, which no registry serves:
// the PDF export. The .docx element tree is laid out plainly (paragraphs wrapped line by line,
// tables as grids, pictures and text boxes at their size and offset, the primary header and
// footer on every page) and drawn with PDFsharp.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DevExpress.XtraRichEdit.Export
{
    /// <summary>Finds TrueType files and collections in the system font folders; unknown families fall back to a CJK-capable font.</summary>
    internal sealed class SystemFontResolver : IFontResolver
    {
        private static readonly object Gate = new object();
        private static bool installed;
        private readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly string fallback;

        private SystemFontResolver()
        {
            var dirs = new List<string> { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts") };
            foreach (var dir in dirs.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d)))
                foreach (var f in new[] { "*.ttf", "*.ttc" }.SelectMany(p => Directory.EnumerateFiles(dir, p, SearchOption.AllDirectories)))
                    files[Path.GetFileNameWithoutExtension(f).Replace(" ", "").Replace("-", "")] = f;
            string[] prefer = { "msyh", "simsun", "simhei", "wqyzenhei", "notosanssc", "notosanscjk", "droidsansfallback", "arialuni", "dejavusans", "arial", "liberationsans" };
            // Whole names only, as the PowerPoint stand-in chooses (PDFsharp has one resolver for both): a PDF of
            // DroidSansFallbackFull's glyphs is one whose text PDFium cannot read.
            fallback = prefer.Select(p => files.Keys.FirstOrDefault(k => k.Equals(p, StringComparison.OrdinalIgnoreCase)))
                .FirstOrDefault(k => k != null) ?? files.Keys.FirstOrDefault();
        }

        public static void Install()
        {
            lock (Gate)
            {
                if (installed) return;
                installed = true;
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new SystemFontResolver();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            var key = (familyName ?? "").Replace(" ", "").Replace("-", "");
            string face = null;
            if (bold && italic) face = Find(key + "bolditalic") ?? Find(key + "bi");
            else if (bold) face = Find(key + "bold") ?? Find(key + "bd") ?? Find(key + "b");
            else if (italic) face = Find(key + "italic") ?? Find(key + "oblique") ?? Find(key + "i");
            if (face != null) return new FontResolverInfo(face);
            face = Find(key) ?? fallback;
            return face == null ? null : new FontResolverInfo(face, bold, italic);
        }

        private string Find(string key) => files.ContainsKey(key) ? key : null;

        public byte[] GetFont(string faceName) => files.TryGetValue(faceName, out var f) ? Fonts.TrueTypeCollection.FirstFont(File.ReadAllBytes(f)) : null;
    }

    /// <summary>Lays out a .docx package and writes it as PDF.</summary>
    internal sealed class PdfRenderer
    {
        private const double Pt = 1 / 20.0;   // points per twip
        private readonly WordprocessingDocument package;
        private readonly Color background;
        private readonly PdfDocument pdf = new PdfDocument();
        private XGraphics gfx;
        private double pageW, pageH, left, right, top, bottom, headerDist, footerDist;
        private double y;
        private double defaultSize = 10.5;
        private string defaultFont = "SimSun";

        public PdfRenderer(WordprocessingDocument package, Color background)
        {
            this.package = package;
            this.background = background;
            SystemFontResolver.Install();
        }

        public void Write(Stream stream, string author, bool compressed)
        {
            var main = package.MainDocumentPart;
            var sect = main.Document.Body.Descendants<W.SectionProperties>().LastOrDefault();
            var size = sect?.GetFirstChild<W.PageSize>();
            var m = sect?.GetFirstChild<W.PageMargin>();
            pageW = (size?.Width?.Value ?? 11906) * Pt;
            pageH = (size?.Height?.Value ?? 16838) * Pt;
            left = (m?.Left?.Value ?? 1440) * Pt;
            right = pageW - (m?.Right?.Value ?? 1440) * Pt;
            top = (m?.Top?.Value ?? 1440) * Pt;
            bottom = pageH - (m?.Bottom?.Value ?? 1440) * Pt;
            headerDist = (m?.Header?.Value ?? 720) * Pt;
            footerDist = (m?.Footer?.Value ?? 720) * Pt;
            var defaults = main.StyleDefinitionsPart?.Styles?.DocDefaults?.RunPropertiesDefault?.RunPropertiesBaseStyle;
            if (double.TryParse(defaults?.FontSize?.Val?.Value, out var half)) defaultSize = half / 2;
            defaultFont = defaults?.RunFonts?.EastAsia?.Value ?? defaults?.RunFonts?.Ascii?.Value ?? defaultFont;

            pdf.Info.Author = author ?? "";
            pdf.Options.CompressContentStreams = compressed;
            NewPage(sect, main);
            Blocks(main.Document.Body, main, left, right - left, true, sect);
            gfx?.Dispose();
            pdf.Save(stream, false);
        }

        private void NewPage(W.SectionProperties sect, MainDocumentPart main)
        {
            gfx?.Dispose();
            var page = pdf.AddPage();
            page.Width = XUnit.FromPoint(pageW);
            page.Height = XUnit.FromPoint(pageH);
            gfx = XGraphics.FromPdfPage(page);
            if (!background.IsEmpty && background.A > 0)
                gfx.DrawRectangle(new XSolidBrush(XColor.FromArgb(background.ToArgb())), 0, 0, pageW, pageH);
            var href = sect?.Elements<W.HeaderReference>().FirstOrDefault(h => h.Type == null || h.Type.Value == W.HeaderFooterValues.Default);
            if (href != null && main.GetPartById(href.Id) is HeaderPart hp && hp.Header != null)
            {
                y = headerDist;
                Blocks(hp.Header, hp, left, right - left, true, null);
            }
            var fref = sect?.Elements<W.FooterReference>().FirstOrDefault(h => h.Type == null || h.Type.Value == W.HeaderFooterValues.Default);
            if (fref != null && main.GetPartById(fref.Id) is FooterPart fp && fp.Footer != null)
            {
                y = 0;
                double h = Measure(() => Blocks(fp.Footer, fp, left, right - left, false, null));
                y = pageH - footerDist - h;
                Blocks(fp.Footer, fp, left, right - left, true, null);
            }
            y = top;
        }

        private double Measure(Action layout)
        {
            double start = y;
            layout();
            double h = y - start;
            y = start;
            return h;
        }

        /// <summary>Lays out the blocks of a container; pageSect, when given, lets the flow break pages.</summary>
        private void Blocks(OpenXmlElement container, OpenXmlPart part, double x, double width, bool draw, W.SectionProperties pageSect)
        {
            foreach (var child in container.ChildElements)
            {
                if (child is W.Paragraph p) Paragraph(p, part, x, width, draw, pageSect);
                else if (child is W.Table t) Table(t, part, x, width, draw, pageSect);
                else if (child is W.SdtBlock sdt && sdt.SdtContentBlock != null) Blocks(sdt.SdtContentBlock, part, x, width, draw, pageSect);
            }
        }

        private sealed class Piece
        {
            public string Text;
            public XFont Font;
            public XBrush Brush;
            public XImage Image;
            public double W, H;
            public bool Break;
        }

        private void Paragraph(W.Paragraph p, OpenXmlPart part, double x, double width, bool draw, W.SectionProperties pageSect)
        {
            var pPr = p.ParagraphProperties;
            var spacing = pPr?.SpacingBetweenLines;
            double before = int.TryParse(spacing?.Before?.Value, out var b) ? b * Pt : 0;
            double after = int.TryParse(spacing?.After?.Value, out var a) ? a * Pt : 0;
            double indent = int.TryParse(pPr?.Indentation?.Left?.Value, out var il) ? il * Pt : 0;
            var jc = pPr?.Justification?.Val?.Value;
            y += before;
            double paraTop = y;

            var pieces = new List<Piece>();
            var floats = new List<W.Drawing>();
            var markRPr = pPr?.ParagraphMarkRunProperties;
            foreach (var run in p.Descendants<W.Run>().Where(r => r.Ancestors<W.Paragraph>().First() == p))
            {
                var (font, brush) = Font(run.RunProperties);
                foreach (var c in run.ChildElements)
                {
                    if (c is W.Text t) pieces.AddRange(Tokens(t.Text, font, brush));
                    else if (c is W.TabChar) pieces.Add(new Piece { Text = "    ", Font = font, Brush = brush, W = gfx.MeasureString("    ", font).Width, H = font.GetHeight() });
                    else if (c is W.Break || c is W.CarriageReturn) pieces.Add(new Piece { Break = true, H = font.GetHeight() });
                    else
                    {
                        var d = c as W.Drawing ?? c.Descendants<W.Drawing>().FirstOrDefault();
                        if (d?.Inline != null)
                        {
                            var ext = d.Inline.Extent;
                            var img = LoadImage(d, part);
                            pieces.Add(new Piece { Image = img, W = (ext?.Cx ?? 0) / 12700.0, H = (ext?.Cy ?? 0) / 12700.0 });
                        }
                        else if (d?.Anchor != null) floats.Add(d);
                    }
                }
            }
            var (markFont, _) = Font(markRPr == null ? null : new W.RunProperties(markRPr.ChildElements.Select(e => e.CloneNode(true))));
            double emptyH = markFont.GetHeight();

            // lines
            var lines = new List<List<Piece>>();
            var line = new List<Piece>();
            double lw = 0, avail = width - indent;
            foreach (var pc in pieces)
            {
                if (pc.Break) { lines.Add(line); line = new List<Piece>(); lw = 0; continue; }
                if (lw + pc.W > avail && line.Count > 0 && !(pc.Text == " "))
                {
                    lines.Add(line);
                    line = new List<Piece>();
                    lw = 0;
                }
                line.Add(pc);
                lw += pc.W;
            }
            lines.Add(line);

            foreach (var ln in lines)
            {
                double h = ln.Count == 0 ? emptyH : ln.Max(pc => pc.H);
                if (pageSect != null && draw && y + h > bottom && y > top)
                {
                    NewPage(pageSect, package.MainDocumentPart);
                    paraTop = y;
                }
                double w = ln.Sum(pc => pc.W);
                double cx = x + indent;
                if (jc == W.JustificationValues.Center) cx += (avail - w) / 2;
                else if (jc == W.JustificationValues.Right || jc == W.JustificationValues.End) cx += avail - w;
                if (draw)
                    foreach (var pc in ln)
                    {
                        if (pc.Image != null) gfx.DrawImage(pc.Image, cx, y + h - pc.H, pc.W, pc.H);
                        else if (pc.Text != null && pc.Text.Trim().Length > 0) gfx.DrawString(pc.Text, pc.Font, pc.Brush, cx, y + h - pc.H, XStringFormats.TopLeft);
                        cx += pc.W;
                    }
                y += h * 1.15;
            }
            if (draw)
                foreach (var d in floats) Float(d, part, paraTop);
            y += after;
        }

        private IEnumerable<Piece> Tokens(string text, XFont font, XBrush brush)
        {
            int i = 0;
            while (i < text.Length)
            {
                int j = i;
                if (text[i] == ' ') j++;
                else if (text[i] > 0x2E7F) j++;
                else while (j < text.Length && text[j] != ' ' && text[j] <= 0x2E7F) j++;
                var s = text.Substring(i, j - i);
                yield return new Piece { Text = s, Font = font, Brush = brush, W = gfx.MeasureString(s, font).Width, H = font.GetHeight() };
                i = j;
            }
        }

        private (XFont, XBrush) Font(W.RunProperties rPr)
        {
            double size = double.TryParse(rPr?.FontSize?.Val?.Value, out var half) ? half / 2 : defaultSize;
            var name = rPr?.RunFonts?.EastAsia?.Value ?? rPr?.RunFonts?.Ascii?.Value ?? defaultFont;
            var style = XFontStyleEx.Regular;
            if (rPr?.Bold != null && (rPr.Bold.Val == null || rPr.Bold.Val.Value)) style |= XFontStyleEx.Bold;
            if (rPr?.Italic != null && (rPr.Italic.Val == null || rPr.Italic.Val.Value)) style |= XFontStyleEx.Italic;
            var c = ColorOf(rPr?.Color?.Val?.Value);
            return (new XFont(name, Math.Max(1, size), style), new XSolidBrush(c));
        }

        private static XColor ColorOf(string hex)
        {
            var c = API.Native.Formatting.ParseColor(hex);
            return c.IsEmpty ? XColors.Black : XColor.FromArgb(c.ToArgb());
        }

        private static XImage LoadImage(W.Drawing d, OpenXmlPart part)
        {
            var id = d.Descendants<A.Blip>().FirstOrDefault()?.Embed?.Value;
            if (id == null) return null;
            try
            {
                using (var s = part.GetPartById(id).GetStream())
                using (var img = Image.FromStream(s))
                {
                    var ms = new MemoryStream();
                    img.Save(ms, ImageFormat.Png);
                    ms.Position = 0;
                    return XImage.FromStream(ms);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Draws a floating picture or text box at its offset from the page, margin or paragraph.</summary>
        private void Float(W.Drawing d, OpenXmlPart part, double paraTop)
        {
            var an = d.Anchor;
            double w = (an.GetFirstChild<DW.Extent>()?.Cx ?? 0) / 12700.0, h = (an.GetFirstChild<DW.Extent>()?.Cy ?? 0) / 12700.0;
            var hp = an.HorizontalPosition;
            var vp = an.VerticalPosition;
            string hrel = hp?.GetAttribute("relativeFrom", "").Value, vrel = vp?.GetAttribute("relativeFrom", "").Value;
            double bx = hrel == "page" ? 0 : left, bw = hrel == "page" ? pageW : right - left;
            double by = vrel == "page" ? 0 : vrel == "margin" || vrel == "topMargin" ? top : paraTop;
            double x = bx + (long.TryParse(hp?.PositionOffset?.Text, out var ox) ? ox / 12700.0 : 0);
            var align = hp?.HorizontalAlignment?.Text;
            if (align == "center") x = bx + (bw - w) / 2;
            else if (align == "right") x = bx + bw - w;
            else if (align == "left") x = bx;
            double yy = by + (long.TryParse(vp?.PositionOffset?.Text, out var oy) ? oy / 12700.0 : 0);

            var img = LoadImage(d, part);
            if (img != null)
            {
                gfx.DrawImage(img, x, yy, w, h);
                return;
            }
            var content = d.Descendants<W.TextBoxContent>().FirstOrDefault();
            if (content == null) return;
            var spPr = d.Descendants().FirstOrDefault(e => e.LocalName == "spPr");
            var fill = spPr?.GetFirstChild<A.SolidFill>()?.RgbColorModelHex?.Val?.Value;
            if (fill != null) gfx.DrawRectangle(new XSolidBrush(ColorOf(fill)), x, yy, w, h);
            var ln = spPr?.GetFirstChild<A.Outline>();
            var lnColor = ln?.GetFirstChild<A.SolidFill>()?.RgbColorModelHex?.Val?.Value;
            if (lnColor != null && (ln.Width?.Value ?? 9525) > 0)
                gfx.DrawRectangle(new XPen(ColorOf(lnColor), (ln.Width?.Value ?? 9525) / 12700.0), x, yy, w, h);
            double keep = y;
            y = yy + 3.6;
            Blocks(content, part, x + 7.2, Math.Max(1, w - 14.4), true, null);
            y = keep;
        }

        private void Table(W.Table t, OpenXmlPart part, double x, double width, bool draw, W.SectionProperties pageSect)
        {
            var grid = t.GetFirstChild<W.TableGrid>()?.Elements<W.GridColumn>()
                .Select(g => int.TryParse(g.Width?.Value, out var gw) ? gw * Pt : 0).ToList() ?? new List<double>();
            int cols = Math.Max(grid.Count, t.Elements<W.TableRow>().Select(r => r.Elements<W.TableCell>()
                .Sum(c => c.TableCellProperties?.GridSpan?.Val?.Value ?? 1)).DefaultIfEmpty(1).Max());
            while (grid.Count < cols) grid.Add(0);
            double total = grid.Sum();
            if (total <= 0 || total > width || t.GetFirstChild<W.TableProperties>()?.TableWidth?.Type?.Value == W.TableWidthUnitValues.Pct)
                grid = grid.Select(g => total > 0 ? g * width / total : width / cols).ToList();
            var borders = t.GetFirstChild<W.TableProperties>()?.TableBorders;
            var pen = new XPen(ColorOf(borders?.InsideHorizontalBorder?.Color?.Value ?? borders?.TopBorder?.Color?.Value), 0.5);
            bool noBorders = borders?.TopBorder?.Val?.Value == W.BorderValues.None || borders?.TopBorder?.Val?.Value == W.BorderValues.Nil;
            const double pad = 2;

            foreach (var row in t.Elements<W.TableRow>())
            {
                var cells = new List<(W.TableCell cell, double cx, double cw)>();
                int gi = 0;
                foreach (var cell in row.Elements<W.TableCell>())
                {
                    int span = cell.TableCellProperties?.GridSpan?.Val?.Value ?? 1;
                    double cx = x + grid.Take(gi).Sum(), cw = grid.Skip(gi).Take(span).Sum();
                    cells.Add((cell, cx, cw));
                    gi += span;
                }
                double rowH = 0;
                foreach (var (cell, cx, cw) in cells)
                    if (!IsContinue(cell))
                        rowH = Math.Max(rowH, Measure(() => Blocks(cell, part, cx + pad, Math.Max(1, cw - 2 * pad), false, null)));
                rowH += 2 * pad;
                if (pageSect != null && draw && y + rowH > bottom && y > top) NewPage(pageSect, package.MainDocumentPart);
                if (draw)
                {
                    foreach (var (cell, cx, cw) in cells)
                    {
                        var fill = cell.TableCellProperties?.Shading?.Fill?.Value;
                        if (fill != null && fill != "auto") gfx.DrawRectangle(new XSolidBrush(ColorOf(fill)), cx, y, cw, rowH);
                        if (!IsContinue(cell))
                        {
                            double keep = y;
                            double ch = Measure(() => Blocks(cell, part, cx + pad, Math.Max(1, cw - 2 * pad), false, null));
                            var va = cell.TableCellProperties?.TableCellVerticalAlignment?.Val?.Value;
                            y += pad + (va == W.TableVerticalAlignmentValues.Center ? (rowH - 2 * pad - ch) / 2
                                : va == W.TableVerticalAlignmentValues.Bottom ? rowH - 2 * pad - ch : 0);
                            Blocks(cell, part, cx + pad, Math.Max(1, cw - 2 * pad), true, null);
                            y = keep;
                        }
                        if (!noBorders)
                        {
                            if (!IsContinue(cell)) gfx.DrawLine(pen, cx, y, cx + cw, y);
                            gfx.DrawLine(pen, cx, y, cx, y + rowH);
                            gfx.DrawLine(pen, cx + cw, y, cx + cw, y + rowH);
                        }
                    }
                    if (!noBorders) gfx.DrawLine(pen, x, y + rowH, x + grid.Sum(), y + rowH);
                }
                y += rowH;
            }
        }

        private static bool IsContinue(W.TableCell c)
        {
            var vm = c.TableCellProperties?.VerticalMerge;
            return vm != null && (vm.Val == null || vm.Val.Value == W.MergedCellValues.Continue);
        }
    }
}

// Part of the stand-in for Aspose.Slides (not to be used): draws a slide on a PDF page with PDFsharp
// for the PDF export. The slide's own shapes in tree order: filled shapes and their text (as text),
// pictures, and tables with their borders and text. Groups, charts and what the slide takes from
// its layout and master are not drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides
{
    internal static class SlideRenderer
    {
        /// <summary>Draws the slide on a page of the slide's size, in points.</summary>
        public static void Draw(XGraphics g, SlidePart part)
        {
            SystemFonts.Install();
            foreach (var element in part.Slide.CommonSlideData.ShapeTree.ChildElements)
            {
                var shape = Shape.Of(element, part);
                if (shape.GetType() == typeof(Shape))
                {
                    continue;
                }
                var box = new XRect(shape.X, shape.Y, shape.Width, shape.Height);
                switch (shape)
                {
                    case AutoShape auto:
                        var fill = ColorOf(((P.Shape)element).ShapeProperties?.GetFirstChild<A.SolidFill>());
                        if (fill.HasValue)
                        {
                            g.DrawRectangle(new XSolidBrush(XColor.FromArgb(fill.Value.ToArgb())), box);
                        }
                        DrawText(g, ((P.Shape)element).TextBody, box);
                        break;
                    case PictureFrame picture:
                        var blip = ((P.Picture)element).BlipFill?.Blip?.Embed?.Value;
                        if (blip != null)
                        {
                            var bytes = new MemoryStream();
                            using (var stream = part.GetPartById(blip).GetStream())
                            {
                                stream.CopyTo(bytes);
                            }
                            bytes.Position = 0;
                            using (var image = XImage.FromStream(bytes))
                            {
                                g.DrawImage(image, box);
                            }
                        }
                        break;
                    case Table table:
                        DrawTable(g, element.Descendants<A.Table>().First(), box.Location);
                        break;
                }
            }
        }

        private static void DrawTable(XGraphics g, A.Table table, XPoint origin)
        {
            var widths = table.TableGrid.Elements<A.GridColumn>().Select(c => c.Width.Value / Shape.EmuPerPoint).ToArray();
            var rows = table.Elements<A.TableRow>().ToArray();
            var heights = rows.Select(r => r.Height.Value / Shape.EmuPerPoint).ToArray();
            for (int r = 0; r < rows.Length; r++)
            {
                var cells = rows[r].Elements<A.TableCell>().ToArray();
                for (int c = 0; c < cells.Length && c < widths.Length; c++)
                {
                    var cell = cells[c];
                    if (cell.HorizontalMerge?.Value == true || cell.VerticalMerge?.Value == true)
                    {
                        continue;
                    }
                    int columnSpan = cell.GridSpan?.Value ?? 1, rowSpan = cell.RowSpan?.Value ?? 1;
                    var box = new XRect(
                        origin.X + widths.Take(c).Sum(), origin.Y + heights.Take(r).Sum(),
                        widths.Skip(c).Take(columnSpan).Sum(), heights.Skip(r).Take(rowSpan).Sum());
                    g.DrawRectangle(XPens.Black, box);
                    DrawText(g, cell.TextBody, box);
                }
            }
        }

        // Paragraph under paragraph from the top of the box, each in its first run's size and colour.
        private static void DrawText(XGraphics g, OpenXmlCompositeElement body, XRect box)
        {
            if (body == null)
            {
                return;
            }
            double top = box.Y;
            foreach (var paragraph in body.Elements<A.Paragraph>())
            {
                var text = string.Concat(paragraph.Descendants<A.Text>().Select(t => t.Text));
                var format = paragraph.Descendants<A.RunProperties>().FirstOrDefault();
                var points = (format?.FontSize?.Value ?? 1800) / 100.0;
                var font = new XFont("Arial", points, format?.Bold?.Value == true ? XFontStyleEx.Bold : XFontStyleEx.Regular);
                var color = ColorOf(format?.GetFirstChild<A.SolidFill>()) ?? System.Drawing.Color.Black;
                if (text.Length > 0 && top < box.Bottom)
                {
                    g.DrawString(text, font, new XSolidBrush(XColor.FromArgb(color.ToArgb())),
                        new XRect(box.X, top, box.Width, box.Bottom - top), XStringFormats.TopLeft);
                }
                top += font.GetHeight();
            }
        }

        /// <summary>The RGB colour of a solid fill, or null for none or another kind of colour.</summary>
        public static System.Drawing.Color? ColorOf(A.SolidFill fill)
        {
            var hex = fill?.RgbColorModelHex?.Val?.Value;
            if (hex == null)
            {
                return null;
            }
            return System.Drawing.Color.FromArgb(Convert.ToInt32(hex, 16) | unchecked((int)0xFF000000));
        }

        /// <summary>The TrueType fonts and collections of the system's font folders, for PDFsharp
        /// (which finds none of its own under Mono); every family is drawn in one that has the CJK
        /// glyphs where there is one, bold in that font's bold face, or simulated.</summary>
        private sealed class SystemFonts : IFontResolver
        {
            private static readonly object Gate = new object();
            private readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            private readonly string regular, bold;

            private SystemFonts()
            {
                var dirs = new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts" };
                foreach (var dir in dirs.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d)))
                {
                    foreach (var file in new[] { "*.ttf", "*.ttc" }.SelectMany(p => Directory.EnumerateFiles(dir, p, SearchOption.AllDirectories)))
                    {
                        files[Path.GetFileNameWithoutExtension(file)] = file;
                    }
                }
                string[] prefer = { "msyh", "simhei", "simsun", "wqy-zenhei", "NotoSansSC-Regular", "DroidSansFallback", "DejaVuSans", "arial", "LiberationSans-Regular" };
                regular = prefer.FirstOrDefault(files.ContainsKey) ?? files.Keys.OrderBy(k => k.Length).FirstOrDefault();
                bold = regular == null ? null : new[] { regular + "bd", regular.Replace("-Regular", "") + "-Bold" }.FirstOrDefault(files.ContainsKey);
            }

            public static void Install()
            {
                lock (Gate)
                {
                    if (GlobalFontSettings.FontResolver == null)
                    {
                        GlobalFontSettings.FontResolver = new SystemFonts();
                    }
                }
            }

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                if (isBold && bold != null)
                {
                    return new FontResolverInfo(bold, false, isItalic);
                }
                return regular == null ? null : new FontResolverInfo(regular, isBold, isItalic);
            }

            public byte[] GetFont(string faceName) => Fonts.TrueTypeCollection.FirstFont(File.ReadAllBytes(files[faceName]));
        }
    }
}

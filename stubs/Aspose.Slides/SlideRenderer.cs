// Part of the stand-in for Aspose.Slides (not to be used): draws a slide with System.Drawing for
// the PDF export. A white page with the slide's own shapes in tree order: filled shapes and their
// text, pictures, and tables with their borders and text. Groups, charts and what the slide takes
// from its layout and master are not drawn.
using System;
using System.Drawing;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides
{
    internal static class SlideRenderer
    {
        private const float EmuPerInch = 914400f;

        public static Bitmap Render(SlidePart part, long width, long height, float dpi)
        {
            float scale = dpi / EmuPerInch;
            var bitmap = new Bitmap((int)(width * scale), (int)(height * scale));
            bitmap.SetResolution(dpi, dpi);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Pixel;
                foreach (var element in part.Slide.CommonSlideData.ShapeTree.ChildElements)
                {
                    var shape = Shape.Of(element, part);
                    if (shape.GetType() == typeof(Shape))
                    {
                        continue;
                    }
                    var box = new RectangleF(shape.X * dpi / 72, shape.Y * dpi / 72, shape.Width * dpi / 72, shape.Height * dpi / 72);
                    switch (shape)
                    {
                        case AutoShape auto:
                            var fill = ColorOf(((P.Shape)element).ShapeProperties?.GetFirstChild<A.SolidFill>());
                            if (fill.HasValue)
                            {
                                using (var brush = new SolidBrush(fill.Value))
                                {
                                    g.FillRectangle(brush, box);
                                }
                            }
                            DrawText(g, ((P.Shape)element).TextBody, box, dpi);
                            break;
                        case PictureFrame picture:
                            var blip = ((P.Picture)element).BlipFill?.Blip?.Embed?.Value;
                            if (blip != null)
                            {
                                using (var stream = part.GetPartById(blip).GetStream())
                                using (var image = Image.FromStream(stream))
                                {
                                    g.DrawImage(image, box);
                                }
                            }
                            break;
                        case Table table:
                            DrawTable(g, element.Descendants<A.Table>().First(), box.Location, dpi);
                            break;
                    }
                }
            }
            return bitmap;
        }

        private static void DrawTable(Graphics g, A.Table table, PointF origin, float dpi)
        {
            float scale = dpi / EmuPerInch;
            var widths = table.TableGrid.Elements<A.GridColumn>().Select(c => c.Width.Value * scale).ToArray();
            var rows = table.Elements<A.TableRow>().ToArray();
            var heights = rows.Select(r => r.Height.Value * scale).ToArray();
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
                    var box = new RectangleF(
                        origin.X + widths.Take(c).Sum(), origin.Y + heights.Take(r).Sum(),
                        widths.Skip(c).Take(columnSpan).Sum(), heights.Skip(r).Take(rowSpan).Sum());
                    g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
                    DrawText(g, cell.TextBody, box, dpi);
                }
            }
        }

        // Paragraph under paragraph from the top of the box, each in its first run's size and colour.
        private static void DrawText(Graphics g, OpenXmlCompositeElement body, RectangleF box, float dpi)
        {
            if (body == null)
            {
                return;
            }
            float top = box.Y;
            foreach (var paragraph in body.Elements<A.Paragraph>())
            {
                var text = string.Concat(paragraph.Descendants<A.Text>().Select(t => t.Text));
                var format = paragraph.Descendants<A.RunProperties>().FirstOrDefault();
                var points = (format?.FontSize?.Value ?? 1800) / 100f;
                var style = format?.Bold?.Value == true ? FontStyle.Bold : FontStyle.Regular;
                using (var font = new Font(FontFamily.GenericSansSerif, points * dpi / 72, style, GraphicsUnit.Pixel))
                using (var brush = new SolidBrush(ColorOf(format?.GetFirstChild<A.SolidFill>()) ?? Color.Black))
                {
                    var area = new RectangleF(box.X, top, box.Width, Math.Max(box.Bottom - top, 0));
                    g.DrawString(text, font, brush, area);
                    top += Math.Max(g.MeasureString(text.Length == 0 ? " " : text, font, (int)Math.Max(box.Width, 1)).Height, font.Height);
                }
            }
        }

        /// <summary>The RGB colour of a solid fill, or null for none or another kind of colour.</summary>
        public static Color? ColorOf(A.SolidFill fill)
        {
            var hex = fill?.RgbColorModelHex?.Val?.Value;
            if (hex == null)
            {
                return null;
            }
            return Color.FromArgb(Convert.ToInt32(hex, 16) | unchecked((int)0xFF000000));
        }
    }
}

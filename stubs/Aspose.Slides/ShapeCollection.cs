// Stands in for Aspose.Slides' shape collection (not to be used): the shapes of a slide's shape
// tree, and new pictures and tables added to it. Positions and sizes are in points.
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides
{
    public enum ShapeType
    {
        Rectangle
    }

    public class ShapeCollection
    {
        private readonly SlidePart part;

        internal ShapeCollection(SlidePart part)
        {
            this.part = part;
        }

        private P.ShapeTree Tree => part.Slide.CommonSlideData.ShapeTree;

        private List<OpenXmlElement> Elements => Tree.ChildElements
            .Where(e => !(e is P.NonVisualGroupShapeProperties) && !(e is P.GroupShapeProperties) && !(e is P.ExtensionListWithModification))
            .ToList();

        public int Count => Elements.Count;

        public Shape this[int index] => Shape.Of(Elements[index], part);

        public PictureFrame AddPictureFrame(ShapeType shapeType, float x, float y, float width, float height, PPImage image)
        {
            var id = NextId();
            var picture = new P.Picture(
                new P.NonVisualPictureProperties(
                    new P.NonVisualDrawingProperties { Id = id, Name = "Picture " + id },
                    new P.NonVisualPictureDrawingProperties(new A.PictureLocks { NoChangeAspect = true }),
                    new P.ApplicationNonVisualDrawingProperties()),
                new P.BlipFill(new A.Blip { Embed = image.AddTo(part) }, new A.Stretch(new A.FillRectangle())),
                new P.ShapeProperties(
                    new A.Transform2D(new A.Offset { X = Shape.Emu(x), Y = Shape.Emu(y) }, new A.Extents { Cx = Shape.Emu(width), Cy = Shape.Emu(height) }),
                    new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle }));
            Tree.Append(picture);
            return new PictureFrame(picture, part);
        }

        /// <summary>A table at (x, y) with one empty cell per column and row of the given sizes.</summary>
        public Table AddTable(float x, float y, double[] columnWidth, double[] rowHeight)
        {
            var id = NextId();
            var table = new A.Table(
                new A.TableProperties(),
                new A.TableGrid(columnWidth.Select(w => new A.GridColumn { Width = Shape.Emu(w) })));
            foreach (var height in rowHeight)
            {
                var row = new A.TableRow { Height = Shape.Emu(height) };
                foreach (var unused in columnWidth)
                {
                    row.Append(new A.TableCell(
                        new A.TextBody(new A.BodyProperties(), new A.ListStyle(), new A.Paragraph(new A.Run(new A.RunProperties(), new A.Text("")))),
                        new A.TableCellProperties()));
                }
                table.Append(row);
            }
            var frame = new P.GraphicFrame(
                new P.NonVisualGraphicFrameProperties(
                    new P.NonVisualDrawingProperties { Id = id, Name = "Table " + id },
                    new P.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks { NoGrouping = true }),
                    new P.ApplicationNonVisualDrawingProperties()),
                new P.Transform(
                    new A.Offset { X = Shape.Emu(x), Y = Shape.Emu(y) },
                    new A.Extents { Cx = Shape.Emu(columnWidth.Sum()), Cy = Shape.Emu(rowHeight.Sum()) }),
                new A.Graphic(new A.GraphicData(table) { Uri = "http://schemas.openxmlformats.org/drawingml/2006/table" }));
            Tree.Append(frame);
            return new Table(frame, part);
        }

        private uint NextId()
        {
            return Tree.Descendants<P.NonVisualDrawingProperties>().Select(p => p.Id?.Value ?? 0).DefaultIfEmpty(0u).Max() + 1;
        }
    }
}

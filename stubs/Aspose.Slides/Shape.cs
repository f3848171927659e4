// Stands in for Aspose.Slides' shapes (not to be used): a shape of the slide's tree, with its name
// and its place in points. AutoShape is a shape with a text frame, PictureFrame a picture; a table
// is Table.
using System;
using System.Drawing;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides
{
    public class Shape
    {
        internal const double EmuPerPoint = 12700;

        internal Shape(OpenXmlElement element, SlidePart part)
        {
            Element = element;
            Part = part;
        }

        internal OpenXmlElement Element { get; }
        internal SlidePart Part { get; }

        internal static Shape Of(OpenXmlElement element, SlidePart part)
        {
            switch (element)
            {
                case P.Shape shape:
                    return new AutoShape(shape, part);
                case P.Picture picture:
                    return new PictureFrame(picture, part);
                case P.GraphicFrame frame when frame.Descendants<A.Table>().Any():
                    return new Table(frame, part);
                default:
                    return new Shape(element, part);
            }
        }

        internal static long Emu(double points)
        {
            return (long)Math.Round(points * EmuPerPoint);
        }

        public string Name => Element.Descendants<P.NonVisualDrawingProperties>().FirstOrDefault()?.Name?.Value;

        private A.Offset Offset => Element.Descendants<A.Offset>().FirstOrDefault() ?? Place().GetFirstChild<A.Offset>();
        private A.Extents Extents => Element.Descendants<A.Extents>().FirstOrDefault() ?? Place().GetFirstChild<A.Extents>();

        public float X
        {
            get => (float)(Offset.X / EmuPerPoint);
            set => Offset.X = Emu(value);
        }

        public float Y
        {
            get => (float)(Offset.Y / EmuPerPoint);
            set => Offset.Y = Emu(value);
        }

        public float Width
        {
            get => (float)(Extents.Cx / EmuPerPoint);
            set => Extents.Cx = Emu(value);
        }

        public float Height
        {
            get => (float)(Extents.Cy / EmuPerPoint);
            set => Extents.Cy = Emu(value);
        }

        // A shape that takes its place from its layout gets a place of its own, at 0, 0 and empty.
        private A.Transform2D Place()
        {
            var transform = new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = 0, Cy = 0 });
            Element.GetFirstChild<P.ShapeProperties>().PrependChild(transform);
            return transform;
        }
    }

    public class AutoShape : Shape
    {
        internal AutoShape(P.Shape shape, SlidePart part) : base(shape, part)
        {
        }

        /// <summary>Null when the shape holds no text.</summary>
        public TextFrame TextFrame => ((P.Shape)Element).TextBody is P.TextBody body ? new TextFrame(body) : null;
    }

    public class PictureFrame : Shape
    {
        internal PictureFrame(P.Picture picture, SlidePart part) : base(picture, part)
        {
            PictureFormat = new PictureFillFormat(new SlidesPicture(picture.BlipFill.Blip, part));
        }

        public PictureFillFormat PictureFormat { get; }
    }

    public class PictureFillFormat
    {
        internal PictureFillFormat(ISlidesPicture picture)
        {
            Picture = picture;
        }

        public ISlidesPicture Picture { get; }
    }

    public interface ISlidesPicture
    {
        PPImage Image { get; set; }
    }

    /// <summary>The picture a blip shows: setting Image puts the new image in its place.</summary>
    public class SlidesPicture : ISlidesPicture
    {
        private readonly A.Blip blip;
        private readonly SlidePart part;

        internal SlidesPicture(A.Blip blip, SlidePart part)
        {
            this.blip = blip;
            this.part = part;
        }

        public PPImage Image
        {
            get
            {
                using (var stream = part.GetPartById(blip.Embed).GetStream())
                using (var image = System.Drawing.Image.FromStream(stream))
                {
                    return new PPImage(image);
                }
            }
            set => blip.Embed = value.AddTo(part);
        }
    }
}

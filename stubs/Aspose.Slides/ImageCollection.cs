// Stands in for Aspose.Slides' image collection and images (not to be used): an image kept as PNG
// until a slide shows it, when it becomes an image part of that slide.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DocumentFormat.OpenXml.Packaging;

namespace Aspose.Slides
{
    public class ImageCollection
    {
        public PPImage AddImage(Image image)
        {
            return new PPImage(image);
        }
    }

    public class PPImage
    {
        private readonly byte[] png;

        internal PPImage(Image image)
        {
            Width = image.Width;
            Height = image.Height;
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
        }

        /// <summary>In pixels.</summary>
        public int Width { get; }

        public int Height { get; }

        /// <summary>Stores the image in the slide and returns the relationship id that shows it.</summary>
        internal string AddTo(SlidePart slide)
        {
            var part = slide.AddImagePart(ImagePartType.Png);
            using (var stream = new MemoryStream(png))
            {
                part.FeedData(stream);
            }
            return slide.GetIdOfPart(part);
        }
    }
}

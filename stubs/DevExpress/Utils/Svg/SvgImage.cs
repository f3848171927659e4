// Stands in for the DevExpress library (DevExpress.Utils.Svg): an SVG picture, drawn to a bitmap
// through the Svg package.
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
        private readonly byte[] data;
        private readonly Dictionary<Size, Image> rendered = new Dictionary<Size, Image>();

        public SvgImage(Stream stream)
        {
            using (var ms = new MemoryStream()) { stream.CopyTo(ms); data = ms.ToArray(); }
        }

        public static SvgImage FromFile(string path)
        {
            using (var fs = File.OpenRead(path)) return new SvgImage(fs);
        }


        public static implicit operator SvgImage(byte[] data) => data == null ? null : new SvgImage(new MemoryStream(data));

        /// <summary>The picture drawn at the given size; a blank bitmap when the data is no SVG.</summary>
        public Image Render(Size size)
        {
            if (rendered.TryGetValue(size, out var image)) return image;
            try
            {
                using (var ms = new MemoryStream(data))
                {
                    var doc = global::Svg.SvgDocument.Open<global::Svg.SvgDocument>(ms);
                    image = doc.Draw(size.Width, size.Height);
                }
            }
            catch (System.Exception)
            {
                image = new Bitmap(System.Math.Max(1, size.Width), System.Math.Max(1, size.Height));
            }
            rendered[size] = image;
            return image;
        }
    }
}

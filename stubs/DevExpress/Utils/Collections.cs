// Stands in for the DevExpress library (DevExpress.Utils): named image collections.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class SvgImageCollection : Component
    {
        private readonly List<KeyValuePair<string, Svg.SvgImage>> items = new List<KeyValuePair<string, Svg.SvgImage>>();

        public SvgImageCollection() { }
        public SvgImageCollection(IContainer container) { container?.Add(this); }

        public Size ImageSize { get; set; } = new Size(16, 16);
        public int Count => items.Count;

        public void Add(string name, Svg.SvgImage image) => items.Add(new KeyValuePair<string, Svg.SvgImage>(name, image));

        public Svg.SvgImage this[int index] => items[index].Value;

        public Svg.SvgImage this[string name]
        {
            get { foreach (var kv in items) if (kv.Key == name) return kv.Value; return null; }
        }

        /// <summary>The image drawn at ImageSize.</summary>
        public Image GetImage(int index) => index >= 0 && index < items.Count ? items[index].Value?.Render(ImageSize) : null;
    }

    public class ImageCollection : Component
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public Size ImageSize { get; set; } = new Size(16, 16);
        public List<Image> Images { get; } = new List<Image>();
        public void AddImage(Image image) => Images.Add(image);
    }
}

// Stands in for the DevExpress library (DevExpress.Utils): a named collection of SVG images.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class SvgImageCollection : Component, ISupportInitialize
    {
        private readonly List<Svg.SvgImage> images = new List<Svg.SvgImage>();

        public SvgImageCollection(IContainer container) { container?.Add(this); }

        public Size ImageSize { get; set; } = new Size(16, 16);

        public void BeginInit() { }
        public void EndInit() { }
        public int Count => images.Count;

        public void Add(string name, Svg.SvgImage image) => images.Add(image);

        public Svg.SvgImage this[int index] => images[index];

        /// <summary>The image drawn at ImageSize.</summary>
        public Image GetImage(int index) => index >= 0 && index < images.Count ? images[index]?.Render(ImageSize) : null;
    }
}

// Stands in for the DevExpress library (DevExpress.Utils): the image an element shows, a bitmap
// or an SVG image drawn at SvgImageSize.
using System.Drawing;
using DevExpress.XtraEditors;

namespace DevExpress.Utils
{
    public class ImageOptions
    {
        public event System.EventHandler Changed;
        private Image image;
        private Svg.SvgImage svgImage;

        public Image Image { get => image; set { image = value; Changed?.Invoke(this, System.EventArgs.Empty); } }
        public Svg.SvgImage SvgImage { get => svgImage; set { svgImage = value; Changed?.Invoke(this, System.EventArgs.Empty); } }
        public Size SvgImageSize { get; set; }
        public ImageLocation Location { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public TileItemImageScaleMode ImageScaleMode { get; set; }
        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }

        /// <summary>The bitmap to draw: the Image, else the SVG image drawn at SvgImageSize.</summary>
        public Image GetImage()
        {
            if (image != null) return image;
            return svgImage?.Render(SvgImageSize.IsEmpty ? new Size(16, 16) : SvgImageSize);
        }
    }

    public class FormIconOptions : ImageOptions
    {
        public Icon Icon { get; set; }
        public bool ShowIcon { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors
{
    public class SimpleButtonImageOptions : DevExpress.Utils.ImageOptions { }
    public class LabelControlImageOptions : DevExpress.Utils.ImageOptions { }
}

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonImageOptions : DevExpress.Utils.ImageOptions { }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public class ButtonImageOptions : DevExpress.Utils.ImageOptions { }
}

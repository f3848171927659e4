// Stands in for the DevExpress library (DevExpress.XtraEditors): a picture editor on a PictureBox.
// EditValue is the Image (or its bytes); Properties.SizeMode chooses how it is fitted.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : BaseEdit
    {
        public PictureEdit()
        {
            PictureBox = new PictureBox { SizeMode = PictureBoxSizeMode.Normal };
            AttachInner(PictureBox);
            PictureBox.Paint += (s, e) =>
            {
                var caption = Properties.Caption;
                if (string.IsNullOrEmpty(caption.Text)) return;
                var font = caption.Appearance.Options.UseFont && caption.Appearance.Font != null ? caption.Appearance.Font : Font;
                var align = caption.Appearance.TextOptions.ToContentAlignment(ContentAlignment.BottomCenter);
                var flags = (int)align >= (int)ContentAlignment.BottomLeft ? TextFormatFlags.Bottom : (int)align >= (int)ContentAlignment.MiddleLeft ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top;
                TextRenderer.DrawText(e.Graphics, caption.Text, font, PictureBox.ClientRectangle, ForeColor, flags | TextFormatFlags.HorizontalCenter);
            };
        }

        protected PictureBox PictureBox { get; }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public System.Drawing.Size SvgImageSize { get => Properties.SvgImageSize; set => Properties.SvgImageSize = value; }

        public Image Image
        {
            get => EditValue as Image ?? PictureBox.Image;
            set => EditValue = value;
        }

        protected override void UpdateDisplay()
        {
            if (EditValue is byte[] bytes && bytes.Length > 0)
            {
                try { PictureBox.Image = Image.FromStream(new MemoryStream(bytes)); }
                catch (ArgumentException) { PictureBox.Image = null; }
            }
            else if (EditValue is Utils.Svg.SvgImage svg)
                PictureBox.Image = svg.Render(Properties.SvgImageSize.IsEmpty ? ClientSize : Properties.SvgImageSize);
            else PictureBox.Image = EditValue as Image;
            FitImage();
        }

        private void FitImage()
        {
            var image = PictureBox.Image;
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch: case PictureSizeMode.StretchHorizontal: case PictureSizeMode.StretchVertical:
                    PictureBox.SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Zoom:
                    PictureBox.SizeMode = PictureBoxSizeMode.Zoom; break;
                case PictureSizeMode.Squeeze:
                    PictureBox.SizeMode = image != null && (image.Width > PictureBox.Width || image.Height > PictureBox.Height)
                        ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
                    break;
                default:
                    PictureBox.SizeMode = Properties.PictureAlignment == ContentAlignment.TopLeft ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.CenterImage; break;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitImage();
        }

        protected override void OnPropertiesChanged()
        {
            PictureBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder || Properties.BorderStyle == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            base.OnPropertiesChanged();
        }

        protected override Size DefaultSize => new Size(100, 96);
    }
}

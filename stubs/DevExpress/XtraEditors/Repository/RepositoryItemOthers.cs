// Stands in for the DevExpress library (DevExpress.XtraEditors.Repository): the settings of the
// picture, track bar and progress editors.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;

        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public DefaultBoolean ShowEditMenuItem { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public InterpolationMode PictureInterpolationMode { get; set; }
        public bool AllowDisposeImage { get; set; }
        public Size SvgImageSize { get; set; }
        public PictureEditCaption Caption { get; } = new PictureEditCaption();
    }

    /// <summary>A caption drawn over the picture.</summary>
    public class PictureEditCaption
    {
        public string Text { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Padding ContentPadding { get; set; }
        public Point Offset { get; set; }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int minimum, maximum = 10;

        public int Minimum { get => minimum; set { minimum = value; OnChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnChanged(); } }
        public TickStyle TickStyle { get; set; } = TickStyle.BottomRight;
        public Orientation Orientation { get; set; }
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int minimum, maximum = 100;

        public int Minimum { get => minimum; set { minimum = value; OnChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnChanged(); } }
    }
}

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
        public System.Drawing.Size SvgImageSize { get; set; }
        public PictureEditCaption Caption { get; } = new PictureEditCaption();
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public DefaultBoolean ShowEditMenuItem { get; set; }
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public InterpolationMode PictureInterpolationMode { get; set; }
        public bool AllowDisposeImage { get; set; }
        public int ZoomPercent { get; set; } = 100;
        public DefaultBoolean AllowScrollViaMouseDrag { get; set; }
        public bool ShowScrollBars { get; set; }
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
        public int TickFrequency { get; set; } = 1;
        public TickStyle TickStyle { get; set; } = TickStyle.BottomRight;
        public Orientation Orientation { get; set; }
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        public bool ShowLabels { get; set; }
        public DefaultBoolean ShowValueToolTip { get; set; }
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int minimum, maximum = 100;

        public int Minimum { get => minimum; set { minimum = value; OnChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnChanged(); } }
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemProgressBar
    {
        public int MarqueeAnimationSpeed { get; set; } = 100;
    }
}

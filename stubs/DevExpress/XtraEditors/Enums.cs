// Stands in for the DevExpress library (DevExpress.XtraEditors): the enums the files name.
namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileItemImageScaleMode { Default, NoScale, Squeeze, Stretch, ZoomInside, ZoomOutside, StretchVertical, StretchHorizontal }
    public enum TileItemBorderVisibility { Auto, Always, Never }
    public enum FormBorderEffect { Default, None, Shadow, Glow }
    public enum FindPanelBehavior { Default, Filter, Search }
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }
    public enum RadioItemHorzAlignment { Default, Near, Center, Far }
}

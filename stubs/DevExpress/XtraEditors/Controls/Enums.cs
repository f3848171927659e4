// Stands in for the DevExpress library (DevExpress.XtraEditors.Controls): the enums the files name.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum ButtonPredefines { Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, Combo, DropDown, Glyph, SpinUp, SpinDown, SpinRight, SpinLeft }
    public enum TextEditStyles { Standard, HideTextEditor, DisableTextEditor }
    public enum PaintStyles { Default, Light }
    public enum CheckBoxStyle { Default, Custom, Radio, SvgCheckBox1, SvgToggle1, SvgStar1, SvgFlag1, SvgHeart1, SvgThumb1, SvgLock1, SvgRadio1, SvgRadio2 }
}

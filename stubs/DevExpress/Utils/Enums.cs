// Stands in for the DevExpress library (DevExpress.Utils): the enums the program's files name.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum HKeyPrefix { Default, None, Show, Hide }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Top, Bottom, Left, Right }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum GroupStyle { Default, Standard, Light, Title, Card }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum SvgImageColorizationMode { Default, None, Full, CommonPalette }
}

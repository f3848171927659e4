// Stands in for the DevExpress library (DevExpress.LookAndFeel): skin names and styles. Skins are
// not drawn; the names are kept so the code that sets and reads them works.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; } = "DevExpress Style";
        public System.Drawing.Color SkinMaskColor { get; set; }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public Utils.DefaultBoolean TouchUIMode { get; set; }
    }
}

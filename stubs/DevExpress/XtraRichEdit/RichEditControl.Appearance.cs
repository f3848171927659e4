// Stands in for the DevExpress Rich Text Editor (XtraRichEdit) library: the control's text
// appearance (font and colour of the shown text).
using DevExpress.Utils;

namespace DevExpress.XtraRichEdit
{
    public class RichEditAppearance
    {
        public AppearanceObject Text { get; } = new AppearanceObject();
    }

    public partial class RichEditControl
    {
        private RichEditAppearance appearance;

        public RichEditAppearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new RichEditAppearance();
                    appearance.Text.Changed += (s, e) => appearance.Text.ApplyTo(Box);
                }
                return appearance;
            }
        }
    }
}

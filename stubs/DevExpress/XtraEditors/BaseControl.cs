// Stands in for the DevExpress library (DevExpress.XtraEditors): the base of the editors and
// styled controls, a WinForms Control with a look-and-feel and a tooltip.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class BaseControl : Control
    {
        private static readonly ToolTip tips = new ToolTip();
        private string toolTip;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public string ToolTip
        {
            get => toolTip;
            set { toolTip = value; tips.SetToolTip(this, value); }
        }
    }

    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl()
        {
            Appearance.Changed += (s, e) => OnAppearanceChanged();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Controls.BorderStyles BorderStyle { get; set; }

        protected virtual void OnAppearanceChanged()
        {
            Appearance.ApplyTo(this);
            Invalidate();
        }
    }
}

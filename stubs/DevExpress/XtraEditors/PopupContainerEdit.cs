// Stands in for the DevExpress library (DevExpress.XtraEditors): an editor whose popup shows a
// panel the form supplies (Properties.PopupControl).
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupContainerControl : PanelControl { }

    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();

        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        protected override bool DisposesPopupControl => false;

        protected override Control CreatePopupControl()
        {
            var panel = Properties.PopupControl;
            if (panel == null) return null;
            panel.Parent?.Controls.Remove(panel);
            panel.Visible = true;
            return panel;
        }
    }
}

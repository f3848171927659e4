// Stands in for the DevExpress library (DevExpress.Utils.Menu): the menu a grid offers on a right
// click; the handlers may set it to null to show none.
namespace DevExpress.Utils.Menu
{
    public class DXPopupMenu { }
}

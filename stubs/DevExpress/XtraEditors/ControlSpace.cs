// Stands in for the DevExpress library (DevExpress.XtraEditors): an empty control that keeps a
// space in a layout.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class ControlSpace : Control
    {
    }
}

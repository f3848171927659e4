// Stands in for the DevExpress editors library (XtraEditors.BarCodeControl): the code is centred.
using System.Drawing;

namespace DevExpress.XtraEditors
{
    public partial class BarCodeControl
    {
        private (int x, int y) Place(Size code, int textH) => ((ClientSize.Width - code.Width) / 2, (ClientSize.Height - textH - code.Height) / 2);
    }
}

/*
 * Names the image tool states; members after Text = 1 take the values 2 through 7.
 */
using System.Data.Common;
using System.Windows.Forms;

using DevExpress.XtraEditors;
namespace QuanoVio.CephPro.Utility.ImageTool
{
    public enum ToolState { None = 0, Text = 1, Arrow, HorLines, VerLines, Angle, Trans, Mosaic }
}

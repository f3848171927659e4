/*
 * Declares a callback signature whose only argument is one Bitmap.
 */
using System.Drawing;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    public delegate void SendImageWithToolEventHandler(Bitmap img);    
}

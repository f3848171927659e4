/*
 * Declares a delegate mapping an integer index to a path string, and a two-value line orientation.
 */
namespace QuanoVio.CephPro.Utility.ImageTool
{
    public delegate string GetImagepathByIndexEventHandler(int index);
    public enum LineType
    {
        Vertical,
        HorizonTal
    }
}

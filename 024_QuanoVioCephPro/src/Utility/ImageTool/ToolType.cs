/*
 * Lists the tool kinds; None comes first, so it is value zero and the default.
 */
namespace QuanoVio.CephPro.Utility.ImageTool
{
    public enum ToolType
    {
        None,
        Arrow,
        Text,
        Lines,
        Eraser
    }

    
}

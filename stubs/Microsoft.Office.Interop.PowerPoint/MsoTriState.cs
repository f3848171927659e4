// Stands in for the Office core library's MsoTriState (Office COM automation, not served).
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }
}

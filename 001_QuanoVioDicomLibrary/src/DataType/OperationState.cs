/*
 * Outcome states for an operation; New is 0, so it is the default.
 */
namespace QuanoVio.DicomLibrary.DataType
{
   public enum OperationState
    {
        New=0,Completed,Abort,Cancelled,Error,Warning
    }
}

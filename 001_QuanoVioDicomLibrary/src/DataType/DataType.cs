/*
 * Lists DICOM request and response message kinds in RQ/RSP pairs from zero, with UNKNOWN fixed at
 * -1.
 */
namespace QuanoVio.DicomLibrary.DataType
{
    public enum DataType
    {
        C_FIND_RQ=0,
        C_FIND_RSP,
        C_STORE_RQ,
        C_STORE_RSP,
        C_MOVE_RQ,
        C_MOVE_RSP,
        C_WORKLIST_RQ,
        C_WORKLIST_RSP,
        C_GET_RQ,
        C_GET_RSP,

        UNKNOWN=-1
    }
}

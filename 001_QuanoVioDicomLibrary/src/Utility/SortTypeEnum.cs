/*
 * Choices of sort key: file name, slice location, image position or instance number.
 */
namespace QuanoVio.DicomLibrary.Utility
{
    public enum SortTypeEnum
    {
        FileName,
        SliceLocation,
        ImagePositionPatient,
        InstanceNumber
    }
}

// Stands in for fo-dicom's DicomPriority: the priority a request asks for.
namespace Dicom.Network
{
    public enum DicomPriority
    {
        Low,
        Medium,
        High
    }
}

// Stands in for fo-dicom's DicomService: the base of a service class provider (SCP) that
// DicomServer.Create<T> serves.
namespace Dicom.Network
{
    public abstract class DicomService
    {
    }
}

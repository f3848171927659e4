// Stands in for fo-dicom's DicomRequest: a DIMSE request with its identifier dataset.
namespace Dicom.Network
{
    public abstract class DicomRequest
    {
        public DicomDataset Dataset { get; } = new DicomDataset();
    }
}

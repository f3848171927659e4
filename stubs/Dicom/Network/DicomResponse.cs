// Stands in for fo-dicom's DicomResponse: a DIMSE response's status and dataset.
namespace Dicom.Network
{
    public abstract class DicomResponse
    {
        protected DicomResponse(DicomStatus status, DicomDataset dataset)
        {
            Status = status;
            Dataset = dataset;
        }

        public DicomStatus Status { get; }
        public DicomDataset Dataset { get; }
    }
}

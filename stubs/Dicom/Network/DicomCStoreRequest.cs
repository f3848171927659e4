// Stands in for fo-dicom's C-STORE request and response: an image sent to a storage SCP.
namespace Dicom.Network
{
    public class DicomCStoreRequest : DicomRequest
    {
        public DicomCStoreRequest(DicomFile file)
        {
            File = file;
            SOPInstanceUID = new DicomUID(file.Dataset.Get(DicomTag.SOPInstanceUID, string.Empty));
        }

        public DicomFile File { get; }
        public DicomUID SOPInstanceUID { get; }
    }

    public class DicomCStoreResponse : DicomResponse
    {
        public DicomCStoreResponse(DicomCStoreRequest request, DicomStatus status) : base(status, new DicomDataset())
        {
        }
    }
}

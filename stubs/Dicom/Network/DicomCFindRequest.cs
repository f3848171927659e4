// Stands in for fo-dicom's C-FIND request and response: the request's dataset holds the query
// keys; each response carries one match.
namespace Dicom.Network
{
    public class DicomCFindRequest : DicomRequest
    {
        public delegate void ResponseDelegate(DicomCFindRequest request, DicomCFindResponse response);

        public ResponseDelegate OnResponseReceived;
    }

    public class DicomCFindResponse : DicomResponse
    {
        internal DicomCFindResponse(DicomStatus status, DicomDataset dataset) : base(status, dataset)
        {
        }
    }
}

// Stands in for fo-dicom's C-ECHO request and response (verification).
namespace Dicom.Network
{
    public class DicomCEchoRequest : DicomRequest
    {
        public delegate void ResponseDelegate(DicomCEchoRequest request, DicomCEchoResponse response);

        public ResponseDelegate OnResponseReceived;
    }

    public class DicomCEchoResponse : DicomResponse
    {
        internal DicomCEchoResponse(DicomStatus status) : base(status, new DicomDataset())
        {
        }
    }
}

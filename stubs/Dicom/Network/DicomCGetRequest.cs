// Stands in for fo-dicom's C-GET request and response: a study asked for by its UID; the
// responses count the sub-operations, whose images come in as C-STORE requests.
namespace Dicom.Network
{
    public class DicomCGetRequest : DicomRequest
    {
        public delegate void ResponseDelegate(DicomCGetRequest request, DicomCGetResponse response);

        public ResponseDelegate OnResponseReceived;

        public DicomCGetRequest(string studyInstanceUid, DicomPriority priority = DicomPriority.Medium)
        {
            Dataset.Add(DicomTag.QueryRetrieveLevel, "STUDY");
            Dataset.Add(DicomTag.StudyInstanceUID, studyInstanceUid);
        }
    }

    public class DicomCGetResponse : DicomResponse
    {
        internal DicomCGetResponse(DicomStatus status, int remaining, int completed) : base(status, new DicomDataset())
        {
            Remaining = remaining;
            Completed = completed;
        }

        public int Remaining { get; }
        public int Completed { get; }
    }
}

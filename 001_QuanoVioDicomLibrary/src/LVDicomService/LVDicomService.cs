using Dicom.Network;

namespace QuanoVio.DicomLibrary.LVDicomService
{
    /// <summary>
    /// The storage service (SCP) that DicomServer.Create runs while a C-GET is in progress: each
    /// image the remote node sends back as a C-STORE goes to the callback that
    /// LVCGetService.CGetRequest sets, which saves it and gives the status to answer.
    /// </summary>
    public class LVDicomService : DicomService
    {
        public delegate DicomCStoreResponse OnCStoreRequestCallback(DicomCStoreRequest request);

        public static OnCStoreRequestCallback OnCStoreRequestCallBack { get; set; }

        public DicomCStoreResponse OnCStoreRequest(DicomCStoreRequest request)
        {
            return OnCStoreRequestCallBack(request);
        }
    }
}

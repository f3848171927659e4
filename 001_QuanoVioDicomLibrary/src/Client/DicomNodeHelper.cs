using QuanoVio.DicomLibrary.DataType;

namespace QuanoVio.DicomLibrary.Client
{
    /// <summary>
    /// Turns a configured DICOM node into the parameters a client connects with.
    /// </summary>
    public class DicomNodeHelper
    {
        public static DicomClientParameter DicomNodeTransfor(DicomNodeDataType dicom)
        {
            return new DicomClientParameter
            {
                IPAddr = dicom.IPAddr,
                Port = dicom.Port,
                CallingAE = dicom.CallingAE,
                CalledAE = dicom.CalledAE,
                IsUseTLS = dicom.isUseTLS
            };
        }
    }
}

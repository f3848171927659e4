using Dicom;

namespace QuanoVio.DicomLibrary.Utility
{
    /// <summary>
    /// The private tags the program's own devices write beside the standard ones: the tooth
    /// position of an intraoral image and the pre-processing algorithm applied to a volume.
    /// </summary>
    public class DataConvert
    {
        public static readonly DicomTag toothPositionTag = new DicomTag(0x0011, 0x1010);
        public static readonly DicomTag preProcessAlgorithmTag = new DicomTag(0x0011, 0x1011);
    }
}

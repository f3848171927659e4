// Stands in for fo-dicom's DicomDecimalString: a DS element (decimal numbers as text).
using System.Text;

namespace Dicom
{
    public class DicomDecimalString : DicomElement
    {
        internal DicomDecimalString(DicomTag tag, byte[] data, Encoding encoding) : base(tag, DicomVR.DS, data, encoding)
        {
        }
    }
}

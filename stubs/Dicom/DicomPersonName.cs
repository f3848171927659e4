// Stands in for fo-dicom's DicomPersonName: a PN element whose text is written in the given
// encoding (the program passes GB18030 to match the character set it declares).
using System.Text;

namespace Dicom
{
    public class DicomPersonName : DicomElement
    {
        public DicomPersonName(DicomTag tag, Encoding encoding, params string[] values)
            : base(tag, DicomVR.PN, EncodeText(DicomVR.PN, encoding, values), encoding)
        {
        }

        internal DicomPersonName(DicomTag tag, byte[] data, Encoding encoding) : base(tag, DicomVR.PN, data, encoding)
        {
        }
    }
}

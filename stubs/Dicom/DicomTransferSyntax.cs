// Stands in for fo-dicom's DicomTransferSyntax: explicit and implicit VR little endian are read and
// written; the compressed syntaxes (explicit VR little endian, pixel data in fragments) are read.
using System.Collections.Generic;

namespace Dicom
{
    public sealed class DicomTransferSyntax
    {
        private static readonly Dictionary<string, DicomTransferSyntax> Known = new Dictionary<string, DicomTransferSyntax>();

        public static readonly DicomTransferSyntax ImplicitVRLittleEndian = new DicomTransferSyntax("1.2.840.10008.1.2", false, false);
        public static readonly DicomTransferSyntax ExplicitVRLittleEndian = new DicomTransferSyntax("1.2.840.10008.1.2.1", true, false);

        private DicomTransferSyntax(string uid, bool isExplicitVR, bool isEncapsulated)
        {
            UID = uid;
            IsExplicitVR = isExplicitVR;
            IsEncapsulated = isEncapsulated;
            if (!isEncapsulated) Known[uid] = this;
        }

        internal string UID { get; }
        internal bool IsExplicitVR { get; }
        internal bool IsEncapsulated { get; }

        /// <summary>Big endian and deflated datasets are not read; any other syntax is compressed pixel data.</summary>
        internal static DicomTransferSyntax Parse(string uid)
        {
            DicomTransferSyntax syntax;
            if (Known.TryGetValue(uid, out syntax)) return syntax;
            if (uid == "1.2.840.10008.1.2.2" || uid == "1.2.840.10008.1.2.1.99")
                throw new DicomDataException("Transfer syntax not supported: " + uid);
            return new DicomTransferSyntax(uid, true, true);
        }

        public override string ToString() => UID;
    }
}

// Stands in for fo-dicom's transcoding (Clone to another transfer syntax): between the
// uncompressed little endian syntaxes the values stay as they are; compressed data needs a codec.
namespace Dicom.Imaging.Codec
{
    public static class DicomCodecExtensions
    {
        public static DicomDataset Clone(this DicomDataset dataset, DicomTransferSyntax syntax)
        {
            if (dataset.InternalTransferSyntax != syntax && (dataset.InternalTransferSyntax.IsEncapsulated || syntax.IsEncapsulated))
                throw new DicomDataException(string.Format("No codec from {0} to {1}", dataset.InternalTransferSyntax, syntax));
            var copy = dataset.Copy();
            copy.InternalTransferSyntax = syntax;
            return copy;
        }
    }
}

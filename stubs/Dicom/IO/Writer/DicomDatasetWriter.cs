// Stands in for fo-dicom's dataset writer: elements in little endian, explicit or implicit VR;
// sequences and items are written with undefined length and closed by delimiters.
using System.IO;
using System.Text;

namespace Dicom.IO.Writer
{
    public static class DicomDatasetWriter
    {
        private const uint UndefinedLength = 0xFFFFFFFF;

        internal static void Write(BinaryWriter writer, DicomDataset dataset, bool explicitVR)
        {
            foreach (var item in dataset) WriteItem(writer, item, explicitVR);
        }

        internal static void WriteItem(BinaryWriter writer, DicomItem item, bool explicitVR)
        {
            var sequence = item as DicomSequence;
            var data = sequence == null ? ((DicomElement)item).Buffer.Data : null;
            var length = sequence == null ? (uint)data.Length : UndefinedLength;
            writer.Write(item.Tag.Group);
            writer.Write(item.Tag.Element);
            var vr = item.ValueRepresentation;
            if (explicitVR || item.Tag.Group == 0x0002)
            {
                writer.Write(Encoding.ASCII.GetBytes(vr.Code));
                if (vr.HasLongLength)
                {
                    writer.Write((ushort)0);
                    writer.Write(length);
                }
                else writer.Write((ushort)length);
            }
            else writer.Write(length);

            if (sequence == null)
            {
                writer.Write(data);
                return;
            }
            foreach (var dataset in sequence.Items)
            {
                WriteDelimiter(writer, DicomTag.Item, UndefinedLength);
                Write(writer, dataset, explicitVR);
                WriteDelimiter(writer, DicomTag.ItemDelimitationItem, 0);
            }
            WriteDelimiter(writer, DicomTag.SequenceDelimitationItem, 0);
        }

        private static void WriteDelimiter(BinaryWriter writer, DicomTag tag, uint length)
        {
            writer.Write(tag.Group);
            writer.Write(tag.Element);
            writer.Write(length);
        }
    }
}

// Stands in for fo-dicom's dataset reader: elements in little endian, explicit or implicit VR,
// sequences of defined or undefined length; compressed pixel data is kept as its fragments' bytes.
using System.IO;
using System.Text;

namespace Dicom.IO
{
    public static class DicomDatasetReader
    {
        private const uint UndefinedLength = 0xFFFFFFFF;

        /// <summary>Reads elements up to end, or up to an item delimiter when end is null.</summary>
        internal static DicomDataset Read(BinaryReader reader, long? end, DicomTransferSyntax syntax, Encoding encoding)
        {
            var dataset = new DicomDataset { InternalTransferSyntax = syntax };
            var stream = reader.BaseStream;
            while (!end.HasValue || stream.Position < end.Value)
            {
                var tag = new DicomTag(reader.ReadUInt16(), reader.ReadUInt16());
                if (tag.Equals(DicomTag.ItemDelimitationItem))
                {
                    reader.ReadUInt32();
                    break;
                }
                DicomVR vr;
                uint length;
                if (syntax.IsExplicitVR || tag.Group == 0x0002)
                {
                    vr = DicomVR.Parse(Encoding.ASCII.GetString(reader.ReadBytes(2)));
                    if (vr.HasLongLength)
                    {
                        reader.ReadUInt16();
                        length = reader.ReadUInt32();
                    }
                    else length = reader.ReadUInt16();
                }
                else
                {
                    vr = tag.DictionaryVR;
                    length = reader.ReadUInt32();
                }

                if (vr == DicomVR.SQ || (vr == DicomVR.UN && length == UndefinedLength && !tag.Equals(DicomTag.PixelData)))
                {
                    dataset.AddOrUpdate(ReadSequence(reader, tag, length, syntax, encoding));
                    continue;
                }
                var data = length == UndefinedLength ? ReadFragments(reader) : reader.ReadBytes((int)length);
                var element = DicomElement.Create(tag, vr, data, encoding);
                dataset.AddOrUpdate(element);
                if (tag.Equals(DicomTag.SpecificCharacterSet)) encoding = dataset.TextEncoding;
            }
            return dataset;
        }

        /// <summary>Reads from the current position to the end of the stream.</summary>
        internal static DicomDataset ReadToEnd(BinaryReader reader, DicomTransferSyntax syntax)
        {
            return Read(reader, reader.BaseStream.Length, syntax, Encoding.ASCII);
        }

        private static DicomSequence ReadSequence(BinaryReader reader, DicomTag tag, uint length, DicomTransferSyntax syntax, Encoding encoding)
        {
            var sequence = new DicomSequence(tag);
            var stream = reader.BaseStream;
            var end = length == UndefinedLength ? long.MaxValue : stream.Position + length;
            while (stream.Position < end)
            {
                var itemTag = new DicomTag(reader.ReadUInt16(), reader.ReadUInt16());
                var itemLength = reader.ReadUInt32();
                if (itemTag.Equals(DicomTag.SequenceDelimitationItem)) break;
                if (!itemTag.Equals(DicomTag.Item)) throw new DicomDataException("Expected an item in " + tag);
                long? itemEnd = itemLength == UndefinedLength ? (long?)null : stream.Position + itemLength;
                sequence.Items.Add(Read(reader, itemEnd, syntax, encoding));
            }
            return sequence;
        }

        private static byte[] ReadFragments(BinaryReader reader)
        {
            var data = new MemoryStream();
            while (true)
            {
                var tag = new DicomTag(reader.ReadUInt16(), reader.ReadUInt16());
                var length = reader.ReadUInt32();
                if (tag.Equals(DicomTag.SequenceDelimitationItem)) return data.ToArray();
                data.Write(reader.ReadBytes((int)length), 0, (int)length);
            }
        }
    }
}

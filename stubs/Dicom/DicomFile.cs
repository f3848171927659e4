// Stands in for fo-dicom's DicomFile: a DICOM Part 10 file (128-byte preamble, "DICM", the file
// meta group in explicit VR little endian, then the dataset in its transfer syntax).
using System;
using System.IO;
using System.Text;
using Dicom.IO;
using Dicom.IO.Writer;

namespace Dicom
{
    public class DicomFile
    {
        /// <summary>Names this implementation in the file meta group (a UID under the UUID root 2.25).</summary>
        private const string ImplementationClassUID = "2.25.305972284216357236826418151519305227461";

        public DicomFile(DicomDataset dataset)
        {
            Dataset = dataset;
        }

        public DicomDataset Dataset { get; }

        public static bool HasValidHeader(string fileName)
        {
            try
            {
                using (var stream = File.OpenRead(fileName))
                {
                    if (stream.Length < 132) return false;
                    stream.Seek(128, SeekOrigin.Begin);
                    var magic = new byte[4];
                    stream.Read(magic, 0, 4);
                    return Encoding.ASCII.GetString(magic) == "DICM";
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        public static DicomFile Open(string fileName)
        {
            if (!HasValidHeader(fileName)) throw new DicomDataException("Not a DICOM Part 10 file: " + fileName);
            using (var reader = new BinaryReader(File.OpenRead(fileName)))
            {
                reader.BaseStream.Seek(132, SeekOrigin.Begin);
                var metaLength = ReadMetaGroupLength(reader);
                var meta = DicomDatasetReader.Read(reader, reader.BaseStream.Position + metaLength,
                    DicomTransferSyntax.ExplicitVRLittleEndian, Encoding.ASCII);
                var syntax = DicomTransferSyntax.Parse(meta.Get<string>(DicomTag.TransferSyntaxUID));
                return new DicomFile(DicomDatasetReader.ReadToEnd(reader, syntax));
            }
        }

        public void Save(string fileName)
        {
            var syntax = Dataset.InternalTransferSyntax;
            if (syntax.IsEncapsulated) throw new DicomDataException("Writing compressed pixel data is not supported");
            var meta = new DicomDataset();
            meta.Add(DicomTag.FileMetaInformationVersion, (byte)0, (byte)1);
            meta.Add(DicomTag.MediaStorageSOPClassUID, Dataset.Get(DicomTag.SOPClassUID, string.Empty));
            meta.Add(DicomTag.MediaStorageSOPInstanceUID, Dataset.Get(DicomTag.SOPInstanceUID, string.Empty));
            meta.Add(DicomTag.TransferSyntaxUID, syntax.UID);
            meta.Add(DicomTag.ImplementationClassUID, ImplementationClassUID);
            var metaBytes = new MemoryStream();
            DicomDatasetWriter.Write(new BinaryWriter(metaBytes), meta, true);

            using (var writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write(new byte[128]);
                writer.Write(Encoding.ASCII.GetBytes("DICM"));
                DicomDatasetWriter.WriteItem(writer, DicomElement.Create(new DicomTag(0x0002, 0x0000), DicomVR.UL,
                    null, new[] { (uint)metaBytes.Length }), true);
                writer.Write(metaBytes.ToArray());
                DicomDatasetWriter.Write(writer, Dataset, syntax.IsExplicitVR);
            }
        }

        /// <summary>The file meta group's length element, (0002,0000) UL.</summary>
        private static uint ReadMetaGroupLength(BinaryReader reader)
        {
            var group = reader.ReadUInt16();
            var element = reader.ReadUInt16();
            var vr = Encoding.ASCII.GetString(reader.ReadBytes(2));
            if (group != 0x0002 || element != 0x0000 || vr != "UL")
                throw new DicomDataException("The file meta group has no group length");
            reader.ReadUInt16();
            return reader.ReadUInt32();
        }
    }
}

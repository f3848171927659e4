// Stands in for fo-dicom's DicomPixelData: the image attributes of a dataset and its frames'
// bytes, uncompressed (a compressed frame would need a codec, which no served package gives).
using Dicom.IO.Buffer;

namespace Dicom.Imaging
{
    public class DicomPixelData
    {
        private DicomPixelData(DicomDataset dataset)
        {
            Dataset = dataset;
            Width = dataset.Get<int>(DicomTag.Columns);
            Height = dataset.Get<int>(DicomTag.Rows);
            BitsAllocated = dataset.Get(DicomTag.BitsAllocated, 16);
            SamplesPerPixel = dataset.Get(DicomTag.SamplesPerPixel, 1);
            PixelRepresentation = dataset.Get(DicomTag.PixelRepresentation, 0);
            NumberOfFrames = dataset.Get(DicomTag.NumberOfFrames, 1);
            PhotometricInterpretation = dataset.Get(DicomTag.PhotometricInterpretation, "MONOCHROME2");
        }

        public static DicomPixelData Create(DicomDataset dataset, bool newPixelData = false)
        {
            var pixelData = new DicomPixelData(dataset);
            if (newPixelData)
                dataset.AddOrUpdatePixelData(pixelData.BitsAllocated > 8 ? DicomVR.OW : DicomVR.OB, new MemoryByteBuffer(new byte[0]));
            return pixelData;
        }

        public int NumberOfFrames { get; }

        internal DicomDataset Dataset { get; }
        internal int Width { get; }
        internal int Height { get; }
        internal int BitsAllocated { get; }
        internal int SamplesPerPixel { get; }
        internal int PixelRepresentation { get; }
        internal string PhotometricInterpretation { get; }

        internal byte[] GetFrame(int frame)
        {
            if (Dataset.InternalTransferSyntax.IsEncapsulated)
                throw new DicomDataException("No codec for transfer syntax " + Dataset.InternalTransferSyntax);
            var data = Dataset.Get<byte[]>(DicomTag.PixelData);
            var frameSize = Width * Height * SamplesPerPixel * (BitsAllocated / 8);
            if (frame < 0 || (long)(frame + 1) * frameSize > data.Length)
                throw new DicomDataException(string.Format("Frame {0} is not in the pixel data", frame));
            var bytes = new byte[frameSize];
            System.Buffer.BlockCopy(data, frame * frameSize, bytes, 0, frameSize);
            return bytes;
        }
    }
}

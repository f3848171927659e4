// Stands in for fo-dicom's DicomUID: UID strings, new ones made from a random UUID (the 2.25 root).
using System;
using System.Numerics;

namespace Dicom
{
    public sealed class DicomUID
    {
        public static readonly DicomUID CTImageStorage = new DicomUID("1.2.840.10008.5.1.4.1.1.2");

        public DicomUID(string uid)
        {
            UID = uid;
        }

        public string UID { get; }

        public static DicomUID Generate()
        {
            var bytes = Guid.NewGuid().ToByteArray();
            Array.Resize(ref bytes, bytes.Length + 1);
            return new DicomUID("2.25." + new BigInteger(bytes));
        }

        public static DicomUID Append(DicomUID uid, long index) => new DicomUID(uid.UID + "." + index);

        public override string ToString() => UID;
    }
}

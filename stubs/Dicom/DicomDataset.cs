// Stands in for fo-dicom's DicomDataset: the elements of a file or message, kept in tag order.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Dicom.IO.Buffer;
using Dicom.IO.Writer;

namespace Dicom
{
    public class DicomDataset : IEnumerable<DicomItem>
    {
        private readonly SortedDictionary<DicomTag, DicomItem> items = new SortedDictionary<DicomTag, DicomItem>();

        public DicomDataset()
        {
            InternalTransferSyntax = DicomTransferSyntax.ExplicitVRLittleEndian;
        }

        /// <summary>The transfer syntax the values were read in or are to be written in.</summary>
        public DicomTransferSyntax InternalTransferSyntax { get; internal set; }

        /// <summary>Text in PN, LO, SH, LT, ST and UT is written in the declared character set.</summary>
        internal Encoding TextEncoding
        {
            get
            {
                try
                {
                    return Contains(DicomTag.SpecificCharacterSet)
                        ? DicomEncoding.GetEncoding(Get<string>(DicomTag.SpecificCharacterSet, 0))
                        : Encoding.ASCII;
                }
                catch (System.ArgumentException)
                {
                    return Encoding.ASCII;
                }
            }
        }

        public bool Contains(DicomTag tag) => items.ContainsKey(tag);

        public DicomDataset Add<T>(DicomTag tag, params T[] values) => Add(CreateItem(tag, values));

        public DicomDataset Add(DicomItem item)
        {
            if (items.ContainsKey(item.Tag))
                throw new DicomDataException(string.Format("{0} is already in the dataset", item.Tag));
            items[item.Tag] = item;
            return this;
        }

        public DicomDataset AddOrUpdate<T>(DicomTag tag, params T[] values) => AddOrUpdate(CreateItem(tag, values));

        public DicomDataset AddOrUpdate(DicomItem item)
        {
            items[item.Tag] = item;
            return this;
        }

        /// <summary>Replaces the pixel data with the buffer, in the transfer syntax given.</summary>
        public DicomDataset AddOrUpdatePixelData(DicomVR vr, IByteBuffer buffer, DicomTransferSyntax transferSyntax = null)
        {
            if (transferSyntax != null) InternalTransferSyntax = transferSyntax;
            return AddOrUpdate(DicomElement.Create(DicomTag.PixelData, vr, buffer.Data, null));
        }

        /// <summary>The item itself, or its value at index n; throws when the tag is missing.</summary>
        public T Get<T>(DicomTag tag, int n = 0)
        {
            DicomItem item;
            if (!items.TryGetValue(tag, out item))
                throw new DicomDataException(string.Format("{0} is not in the dataset", tag));
            if (item is T) return (T)(object)item;
            var element = item as DicomElement;
            if (element == null) throw new DicomDataException(string.Format("{0} is a sequence", tag));
            return element.Get<T>(n);
        }

        /// <summary>The first value, or defaultValue when the tag is missing or empty.</summary>
        public T Get<T>(DicomTag tag, T defaultValue)
        {
            DicomItem item;
            if (!items.TryGetValue(tag, out item)) return defaultValue;
            var element = item as DicomElement;
            if (element != null && element.Buffer.Data.Length == 0) return defaultValue;
            return Get<T>(tag, 0);
        }

        /// <summary>Sets each group's length element (gggg,0000) to the bytes its other elements take.</summary>
        public void RecalculateGroupLengths(bool createIfMissing = true)
        {
            foreach (var group in items.Values.Where(i => i.Tag.Element != 0).GroupBy(i => i.Tag.Group).ToList())
            {
                var lengthTag = new DicomTag(group.Key, 0x0000);
                if (!createIfMissing && !Contains(lengthTag)) continue;
                var stream = new MemoryStream();
                var writer = new BinaryWriter(stream);
                foreach (var item in group) DicomDatasetWriter.WriteItem(writer, item, InternalTransferSyntax.IsExplicitVR);
                AddOrUpdate(lengthTag, (uint)stream.Length);
            }
        }

        /// <summary>A copy holding the same items (items are replaced, never changed in place).</summary>
        internal DicomDataset Copy()
        {
            var copy = new DicomDataset { InternalTransferSyntax = InternalTransferSyntax };
            foreach (var item in items.Values)
            {
                var sequence = item as DicomSequence;
                copy.items[item.Tag] = sequence == null ? item
                    : new DicomSequence(sequence.Tag, sequence.Items.Select(i => i.Copy()).ToArray());
            }
            return copy;
        }

        private DicomItem CreateItem<T>(DicomTag tag, T[] values)
        {
            var vr = tag.DictionaryVR;
            if (vr == DicomVR.SQ) return new DicomSequence(tag, values.Cast<DicomDataset>().ToArray());
            return DicomElement.Create(tag, vr, TextEncoding, values);
        }

        public IEnumerator<DicomItem> GetEnumerator() => items.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

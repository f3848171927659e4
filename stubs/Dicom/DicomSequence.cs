// Stands in for fo-dicom's DicomSequence: an SQ element holding item datasets.
using System.Collections.Generic;

namespace Dicom
{
    public class DicomSequence : DicomItem
    {
        public DicomSequence(DicomTag tag, params DicomDataset[] items) : base(tag)
        {
            Items = new List<DicomDataset>(items);
        }

        public IList<DicomDataset> Items { get; }

        public override DicomVR ValueRepresentation => DicomVR.SQ;
    }
}

// Stands in for fo-dicom's DicomItem: one entry of a dataset, an element or a sequence.
namespace Dicom
{
    public abstract class DicomItem
    {
        protected DicomItem(DicomTag tag)
        {
            Tag = tag;
        }

        public DicomTag Tag { get; }

        public abstract DicomVR ValueRepresentation { get; }
    }
}

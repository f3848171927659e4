// Stands in for fo-dicom's DicomTag: group and element, with the dictionary VR of the tags that
// the program names (from the DICOM standard's data dictionary, PS3.6).
using System;
using System.Collections.Generic;

namespace Dicom
{
    public sealed class DicomTag : IEquatable<DicomTag>, IComparable<DicomTag>
    {
        private static readonly Dictionary<uint, DicomVR> Dictionary = new Dictionary<uint, DicomVR>();

        public static readonly DicomTag FileMetaInformationVersion = new DicomTag(0x0002, 0x0001, DicomVR.OB);
        public static readonly DicomTag MediaStorageSOPClassUID = new DicomTag(0x0002, 0x0002, DicomVR.UI);
        public static readonly DicomTag MediaStorageSOPInstanceUID = new DicomTag(0x0002, 0x0003, DicomVR.UI);
        public static readonly DicomTag TransferSyntaxUID = new DicomTag(0x0002, 0x0010, DicomVR.UI);
        public static readonly DicomTag ImplementationClassUID = new DicomTag(0x0002, 0x0012, DicomVR.UI);
        public static readonly DicomTag SpecificCharacterSet = new DicomTag(0x0008, 0x0005, DicomVR.CS);
        public static readonly DicomTag ImageType = new DicomTag(0x0008, 0x0008, DicomVR.CS);
        public static readonly DicomTag InstanceCreationDate = new DicomTag(0x0008, 0x0012, DicomVR.DA);
        public static readonly DicomTag InstanceCreationTime = new DicomTag(0x0008, 0x0013, DicomVR.TM);
        public static readonly DicomTag SOPClassUID = new DicomTag(0x0008, 0x0016, DicomVR.UI);
        public static readonly DicomTag SOPInstanceUID = new DicomTag(0x0008, 0x0018, DicomVR.UI);
        public static readonly DicomTag StudyDate = new DicomTag(0x0008, 0x0020, DicomVR.DA);
        public static readonly DicomTag StudyTime = new DicomTag(0x0008, 0x0030, DicomVR.TM);
        public static readonly DicomTag AccessionNumber = new DicomTag(0x0008, 0x0050, DicomVR.SH);
        public static readonly DicomTag QueryRetrieveLevel = new DicomTag(0x0008, 0x0052, DicomVR.CS);
        public static readonly DicomTag Modality = new DicomTag(0x0008, 0x0060, DicomVR.CS);
        public static readonly DicomTag ModalitiesInStudy = new DicomTag(0x0008, 0x0061, DicomVR.CS);
        public static readonly DicomTag Manufacturer = new DicomTag(0x0008, 0x0070, DicomVR.LO);
        public static readonly DicomTag ReferringPhysicianName = new DicomTag(0x0008, 0x0090, DicomVR.PN);
        public static readonly DicomTag StationName = new DicomTag(0x0008, 0x1010, DicomVR.SH);
        public static readonly DicomTag StudyDescription = new DicomTag(0x0008, 0x1030, DicomVR.LO);
        public static readonly DicomTag SeriesDescription = new DicomTag(0x0008, 0x103E, DicomVR.LO);
        public static readonly DicomTag OperatorsName = new DicomTag(0x0008, 0x1070, DicomVR.PN);
        public static readonly DicomTag ManufacturerModelName = new DicomTag(0x0008, 0x1090, DicomVR.LO);
        public static readonly DicomTag PatientName = new DicomTag(0x0010, 0x0010, DicomVR.PN);
        public static readonly DicomTag PatientID = new DicomTag(0x0010, 0x0020, DicomVR.LO);
        public static readonly DicomTag PatientBirthDate = new DicomTag(0x0010, 0x0030, DicomVR.DA);
        public static readonly DicomTag PatientSex = new DicomTag(0x0010, 0x0040, DicomVR.CS);
        public static readonly DicomTag PatientAge = new DicomTag(0x0010, 0x1010, DicomVR.AS);
        public static readonly DicomTag PatientAddress = new DicomTag(0x0010, 0x1040, DicomVR.LO);
        public static readonly DicomTag SliceThickness = new DicomTag(0x0018, 0x0050, DicomVR.DS);
        public static readonly DicomTag KVP = new DicomTag(0x0018, 0x0060, DicomVR.DS);
        public static readonly DicomTag DeviceSerialNumber = new DicomTag(0x0018, 0x1000, DicomVR.LO);
        public static readonly DicomTag SoftwareVersions = new DicomTag(0x0018, 0x1020, DicomVR.LO);
        public static readonly DicomTag XRayTubeCurrent = new DicomTag(0x0018, 0x1151, DicomVR.IS);
        public static readonly DicomTag ImageAndFluoroscopyAreaDoseProduct = new DicomTag(0x0018, 0x115E, DicomVR.DS);
        public static readonly DicomTag ImagerPixelSpacing = new DicomTag(0x0018, 0x1164, DicomVR.DS);
        public static readonly DicomTag ReconstructionType = new DicomTag(0x0018, 0x9756, DicomVR.CS);
        public static readonly DicomTag StudyInstanceUID = new DicomTag(0x0020, 0x000D, DicomVR.UI);
        public static readonly DicomTag SeriesInstanceUID = new DicomTag(0x0020, 0x000E, DicomVR.UI);
        public static readonly DicomTag StudyID = new DicomTag(0x0020, 0x0010, DicomVR.SH);
        public static readonly DicomTag SeriesNumber = new DicomTag(0x0020, 0x0011, DicomVR.IS);
        public static readonly DicomTag InstanceNumber = new DicomTag(0x0020, 0x0013, DicomVR.IS);
        public static readonly DicomTag ImagePositionPatient = new DicomTag(0x0020, 0x0032, DicomVR.DS);
        public static readonly DicomTag ImageOrientationPatient = new DicomTag(0x0020, 0x0037, DicomVR.DS);
        public static readonly DicomTag SliceLocation = new DicomTag(0x0020, 0x1041, DicomVR.DS);
        public static readonly DicomTag ImageComments = new DicomTag(0x0020, 0x4000, DicomVR.LT);
        public static readonly DicomTag PlanePositionSequence = new DicomTag(0x0020, 0x9113, DicomVR.SQ);
        public static readonly DicomTag SamplesPerPixel = new DicomTag(0x0028, 0x0002, DicomVR.US);
        public static readonly DicomTag PhotometricInterpretation = new DicomTag(0x0028, 0x0004, DicomVR.CS);
        public static readonly DicomTag NumberOfFrames = new DicomTag(0x0028, 0x0008, DicomVR.IS);
        public static readonly DicomTag Rows = new DicomTag(0x0028, 0x0010, DicomVR.US);
        public static readonly DicomTag Columns = new DicomTag(0x0028, 0x0011, DicomVR.US);
        public static readonly DicomTag PixelSpacing = new DicomTag(0x0028, 0x0030, DicomVR.DS);
        public static readonly DicomTag BitsAllocated = new DicomTag(0x0028, 0x0100, DicomVR.US);
        public static readonly DicomTag BitsStored = new DicomTag(0x0028, 0x0101, DicomVR.US);
        public static readonly DicomTag HighBit = new DicomTag(0x0028, 0x0102, DicomVR.US);
        public static readonly DicomTag PixelRepresentation = new DicomTag(0x0028, 0x0103, DicomVR.US);
        public static readonly DicomTag WindowCenter = new DicomTag(0x0028, 0x1050, DicomVR.DS);
        public static readonly DicomTag WindowWidth = new DicomTag(0x0028, 0x1051, DicomVR.DS);
        public static readonly DicomTag RescaleIntercept = new DicomTag(0x0028, 0x1052, DicomVR.DS);
        public static readonly DicomTag RescaleSlope = new DicomTag(0x0028, 0x1053, DicomVR.DS);
        public static readonly DicomTag ScheduledStationAETitle = new DicomTag(0x0040, 0x0001, DicomVR.AE);
        public static readonly DicomTag ScheduledProcedureStepStartDate = new DicomTag(0x0040, 0x0002, DicomVR.DA);
        public static readonly DicomTag ScheduledProcedureStepStartTime = new DicomTag(0x0040, 0x0003, DicomVR.TM);
        public static readonly DicomTag ScheduledStationName = new DicomTag(0x0040, 0x0010, DicomVR.SH);
        public static readonly DicomTag ScheduledProcedureStepSequence = new DicomTag(0x0040, 0x0100, DicomVR.SQ);
        public static readonly DicomTag PersonTelephoneNumbers = new DicomTag(0x0040, 0x1103, DicomVR.LO);
        public static readonly DicomTag ImageID = new DicomTag(0x0054, 0x0400, DicomVR.SH);
        public static readonly DicomTag ScanMode = new DicomTag(0x300A, 0x0308, DicomVR.CS);
        public static readonly DicomTag ScanType = new DicomTag(0x4010, 0x1048, DicomVR.CS);
        public static readonly DicomTag PerFrameFunctionalGroupsSequence = new DicomTag(0x5200, 0x9230, DicomVR.SQ);
        public static readonly DicomTag PixelData = new DicomTag(0x7FE0, 0x0010, DicomVR.OW);
        internal static readonly DicomTag Item = new DicomTag(0xFFFE, 0xE000);
        internal static readonly DicomTag ItemDelimitationItem = new DicomTag(0xFFFE, 0xE00D);
        internal static readonly DicomTag SequenceDelimitationItem = new DicomTag(0xFFFE, 0xE0DD);

        public DicomTag(ushort group, ushort element)
        {
            Group = group;
            Element = element;
        }

        private DicomTag(ushort group, ushort element, DicomVR vr) : this(group, element)
        {
            Dictionary[Key] = vr;
        }

        public ushort Group { get; }
        public ushort Element { get; }

        private uint Key => ((uint)Group << 16) | Element;

        /// <summary>The VR the dictionary gives the tag: UL for group lengths, UN when unknown.</summary>
        internal DicomVR DictionaryVR
        {
            get
            {
                DicomVR vr;
                if (Dictionary.TryGetValue(Key, out vr)) return vr;
                return Element == 0 ? DicomVR.UL : DicomVR.UN;
            }
        }

        public bool Equals(DicomTag other) => other != null && other.Group == Group && other.Element == Element;
        public override bool Equals(object obj) => Equals(obj as DicomTag);
        public override int GetHashCode() => (int)Key;
        public int CompareTo(DicomTag other) => Key.CompareTo(other.Key);
        public override string ToString() => string.Format("({0:X4},{1:X4})", Group, Element);
    }
}

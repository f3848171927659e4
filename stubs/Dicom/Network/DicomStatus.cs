// Stands in for fo-dicom's DicomStatus and DicomState: the DIMSE statuses the program tests for.
namespace Dicom.Network
{
    public enum DicomState
    {
        Success,
        Cancel,
        Pending,
        Warning,
        Failure
    }

    public sealed class DicomStatus
    {
        public static readonly DicomStatus Success = new DicomStatus(0x0000, DicomState.Success, "Success");
        public static readonly DicomStatus Warning = new DicomStatus(0x0001, DicomState.Warning, "Warning");
        public static readonly DicomStatus Pending = new DicomStatus(0xFF00, DicomState.Pending, "Pending");
        public static readonly DicomStatus QueryRetrieveOptionalKeysNotSupported =
            new DicomStatus(0xFF01, DicomState.Pending, "Pending: optional keys not supported");

        private DicomStatus(ushort code, DicomState state, string description)
        {
            Code = code;
            State = state;
            Description = description;
        }

        public ushort Code { get; }
        public DicomState State { get; }
        public string Description { get; }

        public override string ToString() => string.Format("{0} [{1:x4}]", Description, Code);
    }
}

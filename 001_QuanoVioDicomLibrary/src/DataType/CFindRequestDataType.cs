using System;

namespace QuanoVio.DicomLibrary.DataType
{
    /// <summary>
    /// What to look for in a C-FIND: patient, study and a creation-time range.
    /// </summary>
    public class CFindRequestDataType
    {
        public string PatientID { get; set; }
        public string PatientName { get; set; }
        public string PatientGender { get; set; }
        public string StudyID { get; set; }
        public string StudyUID { get; set; }
        public string Modality { get; set; }
        public string AccessionNumber { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}

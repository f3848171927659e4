using System;

namespace QuanoVio.DicomLibrary.DataType
{
    /// <summary>
    /// One study that a C-FIND found.
    /// </summary>
    public class CFindResponseDataType
    {
        public string PatientID { get; set; }
        public string PatientName { get; set; }
        public string PatientGender { get; set; }
        public string PatientBirth { get; set; }
        public int PatientAge { get; set; }
        public string Phone { get; set; }
        public string StudyID { get; set; }
        public string StudyUID { get; set; }
        public string SeriesUID { get; set; }
        public string ImageUID { get; set; }
        public string AccessionNumber { get; set; }
        public string Modality { get; set; }
        public DateTime CreateTime { get; set; }
    }
}

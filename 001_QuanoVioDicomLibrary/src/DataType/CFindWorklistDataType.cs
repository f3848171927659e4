using System;

namespace QuanoVio.DicomLibrary.DataType
{
    /// <summary>
    /// One scheduled patient that a worklist query found.
    /// </summary>
    public class CFindWorklistDataType
    {
        public string PatientID { get; set; }
        public string PatientName { get; set; }
        public string PatientGender { get; set; }
        public string PatientBirth { get; set; }
        public int PatientAge { get; set; }
        public string PatientAddr { get; set; }
        public string PatientPhone { get; set; }
        public string AccessionNumber { get; set; }
        public DateTime CreateTime { get; set; }
    }
}

using System;

namespace QuanoVio.Interface.LvImageFormat
{
    /// <summary>
    /// The patient part of an image header (the PatientInfo element of header.xml); ImageDir is
    /// where the image data lies.
    /// </summary>
    public class LvPatientInfo
    {
        public string PatientUID { get; set; }
        public string PatientName { get; set; }
        public bool? PatientIsMale { get; set; }
        public int? PatientAge { get; set; }
        public DateTime? PatientBirth { get; set; }
        public string CellPhone { get; set; }
        public string Doctor { get; set; }
        public string Operator { get; set; }
        public string ImageDir { get; set; }
    }
}

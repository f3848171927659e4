using System;
using System.Collections.Generic;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.DataType.ScsDpc;

namespace QuanoVio.Interface.LvImageFormat
{
    /// <summary>
    /// The header of an image: written by a device beside its raw data as header.xml (read with
    /// LvXmlSerializer), or filled from a DICOM file by DicomUtils. nx, ny, nz are the sizes in
    /// samples and dx, dy, dz the spacings in mm; HistMin and HistMax bound the sample values.
    /// </summary>
    public class LvImageHeader
    {
        public LvPatientInfo PatientInfo { get; set; } = new LvPatientInfo();
        public string Comment { get; set; }
        public DateTime CheckTime { get; set; }
        public float Voltage { get; set; }
        public float Current { get; set; }
        public GeneralScanType? ScanType { get; set; }
        public ReconType ReconType { get; set; }
        public LvDataType DataType { get; set; }
        public LvDataStorageType DataStorageType { get; set; }
        public LvImageDataType PixelDataType { get; set; }
        public int nx { get; set; }
        public int ny { get; set; }
        public int nz { get; set; }
        public float dx { get; set; }
        public float dy { get; set; }
        public float dz { get; set; }
        public float HistMin { get; set; }
        public float HistMax { get; set; }
        public List<LvDataFile> DataFiles { get; set; } = new List<LvDataFile>();
    }
}

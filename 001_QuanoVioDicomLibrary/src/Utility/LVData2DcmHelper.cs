/*
 * Builds CT-style DICOM headers either from a database data item plus an image header or from an
 * XML image header file, shifts signed 16-bit pixel data inside a dataset, loads raw volume files
 * into unmanaged signed 16-bit buffers, maps scan types to modality codes and reverses the row
 * order of 2D images. Both header builders write the same fixed pixel description (16-bit signed
 * monochrome, slope 1, intercept 0), which fits the short values LoadInt16DataFromXMLHeader
 * produces, but neither adds pixel data. Failures in the builders and in the load loop are logged
 * and returned as null or IntPtr.Zero instead of thrown.
 */
using Dicom;
using Dicom.Imaging;
using Dicom.Imaging.Render;
using Dicom.IO;
using Dicom.IO.Buffer;
using Dicom.IO.Writer;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.DataType.ScsDpc;
using QuanoVio.Interface.LvImageFormat;
using QuanoVio.Interface.Serialize;
using QuanoVio.CephNex.Common.Enumeration;
using NLog;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace QuanoVio.DicomLibrary.Utility
{
    public class LVData2DcmHelper
    {
        private static readonly Logger myLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// ILvDataItem转DicomDataset
        /// </summary>
        /// <param name="dataItem">ILvDataItem类型</param>
        /// <param name="header">Detector->Generator的文件头</param>
        /// <returns>DicomDataset空文件头类型</returns>
        public static DicomDataset DataItem2DicomDataset(ILvDataItem dataItem, LvImageHeader header)
        {
            DicomDataset outdt = new DicomDataset();
            try
            {
                // GB18030 is declared here and the patient name below is encoded with the same
                // character set, so the two must change together.
                outdt.Add(DicomTag.SpecificCharacterSet, new string[] { "GB18030" });
                outdt.Add(DicomTag.InstanceCreationDate, new string[] { dataItem.CreateTime.ToString("yyyyMMdd") });
                outdt.Add(DicomTag.InstanceCreationTime, new string[] { dataItem.CreateTime.ToString("HHmmss") });
                outdt.Add(DicomTag.SOPClassUID, new string[] { DicomUID.CTImageStorage.UID });
                outdt.Add(DicomTag.DeviceSerialNumber, new string[] { "2" });
                outdt.Add(DicomTag.SoftwareVersions, new string[] { "SmartVPro" });
                outdt.Add(DicomTag.Manufacturer, new string[] { "QuanoVio" });
                outdt.Add(DicomTag.ManufacturerModelName, new string[] { "Smart3D" });
                outdt.Add(DicomTag.Modality, new string[] { GetDicomTypeString(dataItem.ScanType) });
                // ScanMode holds the scan type's numeric enum value; a null ScanType throws in
                // GetDicomTypeString on the line above, and the catch then returns null.
                outdt.Add(DicomTag.ScanMode, new string[] { ((int)(dataItem.ScanType.Value)).ToString() ?? "" });

                outdt.Add(DicomTag.ImageType, "ORIGINAL\\PRIMARY\\AXIAL");

                // Patient tags are added only when a patient record is linked; the age still comes
                // from header.PatientInfo, so a null PatientInfo there throws and the whole method
                // returns null. Any gender other than Male is written as F.
                if (dataItem.RefPatient != null)
                {
                    Encoding enc = Encoding.GetEncoding("GB18030");
                    var patientName = new DicomPersonName(DicomTag.PatientName, enc, dataItem.RefPatient.Name);
                    outdt.Add(patientName);
                    outdt.Add(DicomTag.PatientID, new string[] { dataItem.RefPatient.Uid });
                    outdt.Add(DicomTag.PatientSex, new string[] { dataItem.RefPatient.Gender == PatientGender.Male ? "M" : "F" });
                    outdt.Add(DicomTag.PatientAge, new string[] { (header.PatientInfo.PatientAge.HasValue ? header.PatientInfo.PatientAge.ToString() : "0") + "Y" });
                }
                outdt.Add(DicomTag.SeriesNumber, new string[] { "1" });

                outdt.Add(DicomTag.AccessionNumber, new string[] { dataItem.AccessionNO });
                // Series and study numbers are fixed at 1, so every dataset built here shares
                // them.
                outdt.Add(DicomTag.StudyID, new string[] { "1" });
                outdt.Add(DicomTag.StudyDate, new string[] { dataItem.CreateTime.ToString("yyyyMMdd") });
                outdt.Add(DicomTag.StudyTime, new string[] { dataItem.CreateTime.ToString("HHmmss") });
                outdt.Add(DicomTag.XRayTubeCurrent, new string[] { dataItem.Current.ToString() });
                outdt.Add(DicomTag.KVP, new string[] { dataItem.Voltage.ToString() ?? "" });

                // Rows is the image height ny and Columns the width nx; the ushort cast keeps only
                // the low 16 bits of larger values.
                outdt.Add(DicomTag.Rows, new ushort[] { (ushort)header.ny });
                outdt.Add(DicomTag.Columns, new ushort[] { (ushort)header.nx });

                outdt.Add(DicomTag.SliceThickness, new decimal[] { (decimal)header.dz });
                // PixelSpacing is written as a backslash-separated pair, so dx 0.25 and dy 0.3
                // give 0.25\0.3.
                string spacing = string.Format("{0}\\{1}", header.dx, header.dy);
                outdt.Add(DicomTag.PixelSpacing, new string[] { spacing });

                outdt.Add(DicomTag.PhotometricInterpretation, new string[] { "MONOCHROME2" });
                outdt.Add(DicomTag.NumberOfFrames, new string[] { "1" });

                outdt.Add(DicomTag.BitsAllocated, new ushort[] { 16 });
                outdt.Add(DicomTag.BitsStored, new ushort[] { 16 });

                outdt.Add(DicomTag.HighBit, new ushort[] { 15 });
                outdt.Add(DicomTag.SamplesPerPixel, new ushort[] { 1 });

                outdt.Add(DicomTag.RescaleIntercept, new decimal[] { 0 });
                outdt.Add(DicomTag.RescaleSlope, new decimal[] { decimal.One });

                // PixelRepresentation 1 marks samples as signed, which with 16 bits allocated lets
                // AddDicomTags find GrayscalePixelDataS16 data.
                outdt.Add(DicomTag.PixelRepresentation, new ushort[] { 1 });
                outdt.Add(DicomTag.ImageOrientationPatient, new string[] { "1\\0\\0\\0\\1\\0" });
            }
            catch (Exception e)
            {
                myLogger.Debug(e.Message);
                // Any failure discards the partly filled dataset; callers get null and only a
                // debug log entry.
                return null;
            }
            return outdt;
        }

        /// <summary>
        /// Xml文件转DicomDataset文件头
        /// </summary>
        /// <param name="xmlFileName">Detector->Generator的文件头</param>
        /// <returns>DicomDataset空文件头类型</returns>
        public static DicomDataset XMLHeader2DicomDataset(string xmlFileName)
        {
            DicomDataset outdt = new DicomDataset();
            try
            {
                // Deserializing inside the try means a missing or malformed XML file also yields
                // null rather than an exception.
                var header = LvXmlSerializer.Deserialize<LvImageHeader>(xmlFileName);

                outdt.Add(DicomTag.SpecificCharacterSet, new string[] { "GB18030" });
                outdt.Add(DicomTag.InstanceCreationDate, new string[] { header.CheckTime.ToString("yyyyMMdd") });
                outdt.Add(DicomTag.InstanceCreationTime, new string[] { header.CheckTime.ToString("HHmmss") });
                outdt.Add(DicomTag.SOPClassUID, new string[] { DicomUID.CTImageStorage.UID });
                outdt.Add(DicomTag.DeviceSerialNumber, new string[] { "2" });
                outdt.Add(DicomTag.SoftwareVersions, new string[] { "SmartV2.0" });
                outdt.Add(DicomTag.Manufacturer, new string[] { "QuanoVio" });
                outdt.Add(DicomTag.ManufacturerModelName, new string[] { "Smart3D" });
                outdt.Add(DicomTag.Modality, new string[] { GetDicomTypeString(header.ScanType) });
                outdt.Add(DicomTag.ScanMode, new string[] { ((int)(header.ScanType.Value)).ToString() ?? "" });

                outdt.Add(DicomTag.ImageType, "ORIGINAL\\PRIMARY\\AXIAL");
                if (header.PatientInfo != null)
                {
                    Encoding enc = Encoding.GetEncoding("GB18030");
                    var patientName = new DicomPersonName(DicomTag.PatientName, enc, header.PatientInfo.PatientName);
                    outdt.Add(patientName);
                    // A missing or blank patient UID is replaced by the current date as yyyyMMdd,
                    // and a missing sex flag becomes UNKNOWN.
                    outdt.Add(DicomTag.PatientID, string.IsNullOrWhiteSpace(header.PatientInfo.PatientUID) ? DateTime.Now.ToString("yyyyMMdd") : header.PatientInfo.PatientUID);
                    outdt.Add(DicomTag.PatientSex, header.PatientInfo.PatientIsMale.HasValue ? (header.PatientInfo.PatientIsMale.Value ? "M" : "F") : "UNKNOWN");
                    outdt.Add(DicomTag.PatientAge, (header.PatientInfo.PatientAge.HasValue ? header.PatientInfo.PatientAge.ToString() : "0") + "Y");
                }
                outdt.Add(DicomTag.SeriesNumber, new string[] { "1" });

                // Unlike DataItem2DicomDataset, the accession number is fixed at 0 and patient
                // data, times, current and voltage all come from the XML header.
                outdt.Add(DicomTag.AccessionNumber, new string[] { "0" });
                outdt.Add(DicomTag.StudyID, new string[] { "1" });
                outdt.Add(DicomTag.StudyDate, new string[] { header.CheckTime.ToString("yyyyMMdd") });
                // TimeOfDay is a TimeSpan whose hh specifier gives the 0-23 hours component, so
                // this yields the same 24-hour text as HHmmss on a DateTime.
                outdt.Add(DicomTag.StudyTime, new string[] { header.CheckTime.TimeOfDay.ToString("hhmmss") });
                outdt.Add(DicomTag.XRayTubeCurrent, new string[] { header.Current.ToString() });
                outdt.Add(DicomTag.KVP, new string[] { header.Voltage.ToString() ?? "" });

                outdt.Add(DicomTag.Rows, new ushort[] { (ushort)header.ny });
                outdt.Add(DicomTag.Columns, new ushort[] { (ushort)header.nx });

                outdt.Add(DicomTag.SliceThickness, new decimal[] { (decimal)header.dz });
                string spacing = string.Format("{0}\\{1}", header.dx, header.dy);
                outdt.Add(DicomTag.PixelSpacing, new string[] { spacing });

                outdt.Add(DicomTag.PhotometricInterpretation, new string[] { "MONOCHROME2" });
                outdt.Add(DicomTag.NumberOfFrames, new string[] { "1" });

                outdt.Add(DicomTag.BitsAllocated, new ushort[] { 16 });
                outdt.Add(DicomTag.BitsStored, new ushort[] { 16 });

                outdt.Add(DicomTag.HighBit, new ushort[] { 15 });
                outdt.Add(DicomTag.SamplesPerPixel, new ushort[] { 1 });

                outdt.Add(DicomTag.RescaleIntercept, new decimal[] { 0 });
                outdt.Add(DicomTag.RescaleSlope, new decimal[] { decimal.One });

                outdt.Add(DicomTag.PixelRepresentation, new ushort[] { 1 });
                outdt.Add(DicomTag.ImageOrientationPatient, new string[] { "1\\0\\0\\0\\1\\0" });
            }
            catch (Exception e)
            {
                myLogger.Debug(e.Message);
                return null;
            }
            return outdt;
        }
        /// <summary>
        /// 添加一些非常规的Dicom Tags
        /// </summary>
        /// <param name="dt">需要操作的DicomDataset文件头</param>
        public static void AddDicomTags(ref DicomDataset dt)
        {
            // Requires dt to already carry pixel data; when the renderer is not
            // GrayscalePixelDataS16 the whole adjustment is skipped, group length recalculation
            // included.
            DicomPixelData pixelData = DicomPixelData.Create(dt, false);
            bool multiFrame = pixelData.NumberOfFrames > 1;
            // For multi-frame data every frame is read and shifted by the same offset; single-frame
            // data uses frame 0.
            var renderer = PixelDataFactory.Create(pixelData, 0);
            decimal min = 0;
            if (renderer is GrayscalePixelDataS16 data)
            {
                short[] vals = data.Data;
                if (multiFrame)
                    vals = Enumerable.Range(0, pixelData.NumberOfFrames).SelectMany(f => ((GrayscalePixelDataS16)PixelDataFactory.Create(pixelData, f)).Data).ToArray();
                // One offset over all frames makes the lowest value exactly -1000: a minimum of
                // -1024 gives offset -24, so every sample rises by 24.
                min = vals.Min();
                if (min != -1000)
                {
                    decimal offset = min + 1000;

                    for (var i = 0; i < vals.Length; ++i)
                    {
                        vals[i] -= (short)offset;
                    }

                    // Buffer.BlockCopy copies the shorts' bytes in machine order, and the result
                    // replaces the existing pixel data as OW under explicit VR little endian.
                    var buffer = new byte[sizeof(short) * vals.Length];
                    Buffer.BlockCopy(vals, 0, buffer, 0, buffer.Length);
                    var outbytes = new MemoryByteBuffer(buffer);

                    dt.AddOrUpdatePixelData(DicomVR.OW, outbytes, DicomTransferSyntax.ExplicitVRLittleEndian);
                }
                // Group lengths are recomputed so the header agrees with the element sizes,
                // whether or not pixels were shifted.
                dt.RecalculateGroupLengths(true);
            }
        }

        /// <summary>
        /// ushort pixel data
        /// hounsfield scale.
        /// </summary>
        /// <param name="xmlFileName"></param>
        /// <param name="scaleTo"></param>
        /// <returns></returns>
        public static unsafe IntPtr LoadInt16DataFromXMLHeader(string xmlFileName, ushort? scaleTo = null)
        {
            myLogger.Info("Start deserialize XML");
            var header = LvXmlSerializer.Deserialize<LvImageHeader>(xmlFileName);
            myLogger.Info("Deserialize XML success!");
            // The data file is resolved next to the XML file; Single throws unless exactly one
            // data file is listed, and these steps run outside the try, so their exceptions reach
            // the caller.
            var dataFileName = Path.Combine(Path.GetDirectoryName(xmlFileName), header.DataFiles.Single().FileName);
            var histMax = header.HistMax;
            var histMin = header.HistMin;
            Func<BinaryReader, short> fEval;
            // fEval turns one stored sample into a signed short; every branch subtracts 1000, so
            // an unscaled raw 1000 becomes 0 and raw 0 becomes -1000.
            if (header.PixelDataType == LvImageDataType.UnsignedInt16)
            {
                if (scaleTo != null)
                {
                    fEval = (reader) =>
                    {
                        var intV = reader.ReadUInt16();
                        // Values are clamped to histMax, less histMin, scaled by
                        // scaleTo/(histMax-histMin), floored at 0 and then shifted. For example, with
                        // histMin 0, histMax 4000 and scaleTo 3000, a raw 2000 becomes 1500-1000 = 500.
                        return (short)(Math.Round(Math.Max(0.0, (Math.Min(histMax, intV) - histMin) * 1.0 / (histMax - histMin) * scaleTo.Value)) - 1000.0);
                    };
                }
                else
                {
                    fEval = (reader) =>
                    {
                        var intV = reader.ReadUInt16();
                        return (short)(intV - 1000);
                    };
                }
            }
            else if (header.PixelDataType == LvImageDataType.Float)
            {
                if (scaleTo != null)
                {
                    fEval = (reader) =>
                    {
                        var floatV = reader.ReadSingle();
                        // Same clamping, scaling and shift as the unsigned branch, applied to
                        // float samples.
                        return (short)(Math.Round(Math.Max(0.0, (Math.Min(histMax, floatV) - histMin) * 1.0 / (histMax - histMin) * scaleTo.Value)) - 1000.0);
                    };
                }
                else
                {
                    fEval = (reader) =>
                    {
                        var floatV = reader.ReadSingle();
                        // Unscaled floats are rounded and capped at 65535 before the shift, so
                        // 1500.6 becomes 501.
                        return (short)(Math.Min(65535, Math.Round(floatV)) - 1000);
                    };
                }
            }
            else
            {
                // Unknown pixel types throw here, before any memory is allocated.
                myLogger.Debug("NotImplementedException: Unknown Image Type,未知的图像文件格式!");
                throw new NotImplementedException("未知的图像文件格式");
            }

            var imageDataPtr = IntPtr.Zero;
            try
            {
                var dataFile = header.DataFiles.First();
                // Negative sizes are rejected and the checked products raise OverflowException,
                // both ending in IntPtr.Zero; a 512x512x400 volume needs 209,715,200 bytes.
                if (header.nx < 0 || header.ny < 0 || header.nz < 0)
                    throw new InvalidDataException("Invalid image dimensions");
                long sliceSize = checked((long)header.nx * header.ny);
                long byteCount = checked(sliceSize * header.nz * sizeof(short));
                // The caller owns this block and must release it with Marshal.FreeHGlobal; on any
                // failure below it is freed here and IntPtr.Zero is returned.
                imageDataPtr = Marshal.AllocHGlobal(new IntPtr(byteCount));
                using (var readStream = File.OpenRead(dataFileName))
                {
                    // Samples are read sequentially from DataOffset, slice after slice of nx*ny
                    // values each, so the buffer keeps the file's layout.
                    if (dataFile.DataOffset > 0)
                        readStream.Seek(dataFile.DataOffset, SeekOrigin.Begin);
                    var reader = new BinaryReader(readStream);
                    var imageData = (short*)imageDataPtr.ToPointer();
                    long index = 0;
                    for (int z = 0; z < header.nz; z++)
                    {
                        for (long i = 0; i < sliceSize; i++)
                        {
                            imageData[index++] = fEval(reader);
                        }
                    }
                }
                return imageDataPtr;
            }
            catch (Exception e)
            {
                myLogger.Info("LoadInt16DataFromXMLHeader exception!");
                myLogger.Debug(e.Message);
                Marshal.FreeHGlobal(imageDataPtr);
                return IntPtr.Zero;
            }
        }
        /// <summary>
        /// 将GeneralScanType转化成DICOM扫描类型
        /// 扫描类型（CT、PX）
        /// </summary>
        /// <param name="type">GeneralScanType类型</param>
        /// <returns>扫描类型</returns>
        public static String GetDicomTypeString(GeneralScanType? type)
        {
            // Order matters: anything at or below CTScan or at or above IonRange is CT before the
            // PET checks run, so PET values reach PX only if they lie strictly between those two;
            // a null type throws InvalidOperationException from Value.
            if (type.Value <= GeneralScanType.CTScan || type.Value >= GeneralScanType.IonRange)
                return "CT";
            if (type == GeneralScanType.PETScan)
                return "PX";
            //现在是子机没有这个枚举
            if (type == GeneralScanType.PETMask)
                return "PX";

            // Remaining values from DualEnergyScanBase upward map to DX; anything else throws
            // ArgumentOutOfRangeException.
            if (type.Value >= GeneralScanType.DualEnergyScanBase)
                return "DX";

            throw new ArgumentOutOfRangeException(nameof(type));
        }
        /// <summary>
        /// 二维数据水平镜像
        /// </summary>
        /// <param name="pixelData">原始数组</param>
        /// <param name="height">图片高度</param>
        /// <param name="width">图片宽度</param>
        /// <returns>水平镜像后的数据</returns>
        public static ushort[] Flip2DImage(ushort[] pixelData, int height, int width)
        {
            // Rows are reversed while pixels within a row keep their order: with height 3, output
            // row 0 is input row 2. pixelData must hold at least height*width values.
            ushort[] outdatas = new ushort[height * width];
            for (int i = 0; i < height; i++)
            {
                Array.Copy(pixelData, (height - 1 - i) * width, outdatas, i * width, width);
            }
            return outdatas;
        }
    }
}

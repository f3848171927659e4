/*
 * Reads DICOM files from disk, puts the slices of a volume in order, and copies their pixel values
 * into a caller-supplied unmanaged buffer. The string-path SortSlice overloads list the top-level
 * .dcm files in a folder and sort them with the array overload by slice position. They cache the
 * resulting order in an index file next to the slices, so a later call reads that file instead of
 * opening every file again. The LoadDcmToPtr, LoadSingleDcmToPtr, LoadDentalDcmToPtr and
 * LoadHalfSampleDcmToPtr methods resolve the file list through the static GetDicomDir, which
 * routes through the shared Instance. They take the window offset and the pixel minimum once, then
 * call LoadPixelDataToPtr for each slice or frame to write it at its own offset in the buffer.
 * GetDcmItem separately fills the public header properties from one file, and those values stay on
 * the object until the next call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dicom;
using Dicom.Imaging;
using Dicom.Imaging.Codec;
using Dicom.Imaging.Render;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.DataType.ScsDpc;
using QuanoVio.CephPro.Entity.Config;
using QuanoVio.DicomLibrary.DataType;
using QuanoVio.DicomLibrary.Utility;
using NLog;

namespace QuanoVio.DicomLibrary
{
    /// <summary>
    /// Holds the header values of the file last passed to GetDcmItem; the loading methods keep no
    /// state in these properties and only share the logger and the static Instance.
    /// </summary>
    public class DicomReader
    {
        /// <summary>
        /// One logger for the class; most failures below are caught and written here instead of
        /// being rethrown.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Set from the Columns tag by GetDcmItem, or 0 when the tag is missing.
        /// </summary>
        public int DcmWidth { get; set; }
        
        public int DcmHeight { get; set; }
        
        /// <summary>
        /// Three values from ParsePixelSpacing: the two in-plane spacings followed by a thickness.
        /// </summary>
        public float[] PixelSpacing { get; set; }

        /// <summary>
        /// Study date plus time, or default(DateTime) when they cannot be parsed.
        /// </summary>
        public DateTime CheckTime { get; set; }
        
        public float Voltage { get; set; }
        public float Current { get; set; }
        public string Modality { get;set; }
        public float DAP { get; set; }
        public EquipmentEnum EquipmentModel { get; set; }
        public GeneralScanType ScanType { get; set; }
        public int PreProcessAlgorithm { get; set; }

        /// <summary>
        /// Stays 1 until GetDcmItem reads a NumberOfFrames tag; a file without the tag resets it to
        /// 1.
        /// </summary>
        public int DcmFrames { get; set; } = 1;

        /// <summary>
        /// Unchanged by GetDcmItem when the file's PhotometricInterpretation value is not one of
        /// the handled names.
        /// </summary>
        public PhotometricEnum Photometric { get; set; } = PhotometricEnum.MONOCHROME2;

        /// <summary>
        /// Replaced by BitsAllocated only when the file has that tag, so a file without it keeps
        /// the value from an earlier call.
        /// </summary>
        public int PixelBits { get; set; } = 16;
        

        /// <summary>
        /// Shared object used by GetDicomDir, so every loader that resolves a folder goes through
        /// this one instance.
        /// </summary>
        public static readonly DicomReader Instance = new DicomReader();

        /// <summary>
        /// Joined to the folder with plain string concatenation, hence the leading backslash; it
        /// names the cached slice order for the folder overload without UIDs.
        /// </summary>
        private const string SortFileIndex = "\\slice.index";

        public DicomReader()
        {

        }

        /// <summary>
        /// Orders file paths by each file's position along the volume axis; files without a valid
        /// DICOM header are skipped, and a null array is returned as null.
        /// </summary>
        public string[] SortSlice(string[] slices,string studyUID = null,string seriesUID = null)
        {
            if (slices != null)
            {
                try
                {
                    // Keys are positions, so the result comes out ascending; a second file at an
                    // already used position is dropped, and the first one seen wins.
                    SortedList<float, string> list = new SortedList<float, string>();
                    float location = 0.0f;
                    int i = 0;
                    for (int j = 0; j < slices.Length; j++)
                    {
                        // Opening only files with a valid header keeps stray files in the folder
                        // from ending the sort through an exception.
                        if (DicomFile.HasValidHeader(slices[j]))
                        {
                            DicomDataset dt = DicomFile.Open(slices[j]).Dataset;
                            // The filter applies only when both UIDs are given; a file from
                            // another study or series is left out of the result entirely.
                            if (studyUID != null && seriesUID != null
                                && (dt.Get<string>(DicomTag.StudyInstanceUID, "") != studyUID
                                || dt.Get<string>(DicomTag.SeriesInstanceUID, "") != seriesUID))
                            {
                                continue;
                            }
                            // SliceLocation is preferred. For example, files at locations 12.5, -3
                            // and 0 come back in the order -3, 0, 12.5.
                            if (dt.Contains(DicomTag.SliceLocation)
                                && !string.IsNullOrWhiteSpace(dt.Get<string>(DicomTag.SliceLocation, 0)))
                            {
                                location = Convert.ToSingle(dt.Get<string>(DicomTag.SliceLocation, 0), CultureInfo.InvariantCulture);
                                if (!list.ContainsKey(location))
                                {
                                    list.Add(location, slices[j]);
                                }
                            }
                            else if (dt.Contains(DicomTag.ImagePositionPatient))
                            {
                                // Falls back to the z element of ImagePositionPatient when there
                                // is no SliceLocation.
                                location = dt.Get<float[]>(DicomTag.ImagePositionPatient, 0)[2];
                                if (!list.ContainsKey(location))
                                {
                                    list.Add(location, slices[j]);
                                }
                            }
                            else if (dt.Contains(DicomTag.InstanceNumber))
                            {
                                // As a last resort the instance number becomes the key. All three
                                // kinds of key share one list, so a series that mixes them is
                                // ordered by raw value.
                                i = dt.Get<int>(DicomTag.InstanceNumber, 0);
                                if (!list.ContainsKey(i))
                                {
                                    list.Add(i, slices[j]);
                                }
                            }
                            else
                            {
                                // One file with none of the three tags abandons sorting and
                                // returns the input order, including files that were filtered out
                                // or had no valid header.
                                return slices;
                            }
                        }
                    }

                    // The result holds only the files that were accepted, so it can be shorter
                    // than the input.
                    return list.Values.ToArray();

                }
                catch (Exception e)
                {
                    // A file that cannot be read or parsed lands here, and the unsorted input is
                    // returned below.
                    logger.Error(e.Message);
                }
            }
            return slices;
        }

        /// <summary>
        /// Returns the sorted full paths of a folder's top-level .dcm files, or null when the
        /// folder is missing or an error escapes.
        /// </summary>
        public string[] SortSlice(string slicesPath)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(slicesPath) && Directory.Exists(slicesPath))
                {
                    // The cache file sits inside the slice folder and holds one file name per line
                    // in sorted order.
                    string fileIndex = slicesPath + SortFileIndex;

                    if (File.Exists(fileIndex))
                    {
                        // Cached names are relative, so each one is joined back onto the folder;
                        // the file list on disk is not checked against the cache.
                        string[] slices2 = File.ReadAllLines(fileIndex);
                        for (int j = 0; j < slices2.Length; j++)
                        {
                            try
                            {
                                slices2[j] = Path.Combine(slicesPath, slices2[j]);
                            }
                            catch (Exception e)
                            {
                                logger.Error("slice.index文件损坏{0}，{1}", e.Message, e.StackTrace);
                                // A line that cannot be combined into a path makes the cache
                                // unusable, so it is deleted and the order is rebuilt below.
                                File.Delete(fileIndex);
                                goto SortFile;
                            }
                        }

                        return slices2;
                    }
                    SortFile:
                    //分组
                    var files = Directory.GetFiles(slicesPath, "*.dcm", SearchOption.TopDirectoryOnly).OrderBy(x => x.Length).ThenBy(x => x).ToArray();
                    // Before sorting, the files are ordered by path length and then by text, so
                    // "2.dcm" comes before "10.dcm". This order is what is returned when the sort
                    // falls back to the input, and it decides which duplicate position wins.
                    var reSort = SortSlice(files);
                    if (reSort != null)
                    {
                        try
                        {
                            string[] fileNames = new string[reSort.Length];
                            for (int i = 0; i < reSort.Length; i++)
                            {
                                fileNames[i] = Path.GetFileName(reSort[i]); //相对路径
                            }
                            // The new order is written as bare file names, which keeps the cache
                            // valid if the whole folder is moved.
                            File.WriteAllLines(fileIndex, fileNames);
                        }
                        catch(Exception e)
                        {
                            // A failed cache write is only logged; the sorted list is still
                            // returned.
                            logger.Error("{0} {1}", e.Message, e.StackTrace);
                            if (reSort != null)
                            {
                                return reSort;
                            }
                        }
                    }
                    return reSort;
                }
            }
            catch (Exception e)
            {
                logger.Error("{0} {1}", e.Message, e.StackTrace);
            }
            // Reached for an empty path, a folder that does not exist, or an exception outside the
            // inner handlers.
            return null;
        }

        /// <summary>
        /// Fills the public header properties from one file; a null or empty path returns at once
        /// and leaves every property as it was.
        /// </summary>
        public void GetDcmItem(string dir)
        {
            if (string.IsNullOrEmpty(dir))
                return;
            DicomDataset dt = DicomFile.Open(dir).Dataset;

            DcmWidth = dt.Get<int>(DicomTag.Columns, 0);
            DcmHeight = dt.Get<int>(DicomTag.Rows, 0);
            // Each tag is checked first, so a property only changes when its tag is present,
            // except where an else branch resets it.
            if (dt.Contains(DicomTag.BitsAllocated))
            {
                PixelBits = dt.Get<ushort>(DicomTag.BitsAllocated, 0);
            }
            if (dt.Contains(DicomTag.PhotometricInterpretation))
            {
                // The value is trimmed of spaces and NUL padding before matching, and plain
                // "MONOCHROME" is treated as MONOCHROME2.
                switch (dt.Get<string>(DicomTag.PhotometricInterpretation, "MONOCHROME2").Trim(' ', '\0'))
                {
                    case "MONOCHROME1":
                        Photometric = PhotometricEnum.MONOCHROME1;
                        break;
                    case "MONOCHROME2":
                    case "MONOCHROME":
                        Photometric = PhotometricEnum.MONOCHROME2;
                        break;
                    case "PALETTE COLOR":
                        Photometric = PhotometricEnum.PaletteColor;
                        break;
                    case "RGB":
                        Photometric = PhotometricEnum.RGB;
                        break;
                    default:
                        break;
                }
            }
            // NumberOfFrames is read for every file, so a single-frame file does not inherit the
            // count from an earlier multi-frame one.
            if (dt.Contains(DicomTag.NumberOfFrames))
            {
                DcmFrames = dt.Get<int>(DicomTag.NumberOfFrames, 0);
            }
            else
            {
                DcmFrames = 1;
            }

            // A private tag; when it is present but cannot be read as an int, the previous value
            // is kept and the error is logged.
            if (dt.Contains(DataConvert.preProcessAlgorithmTag))
            {
                try
                {
                    PreProcessAlgorithm = dt.Get<int>(DataConvert.preProcessAlgorithmTag);
                }
                catch (Exception e)
                {
                    logger.Error(e, "读取预处理算法私有字段报错");
                }
            }
            else
            {
                PreProcessAlgorithm = 0;
            }
            // The model name must match an EquipmentEnum member name exactly; when it does not,
            // the previous model is kept, and only a missing tag resets it to UNDEFINED.
            if (dt.Contains(DicomTag.ManufacturerModelName))
            {
                if (Enum.TryParse(dt.Get<string>(DicomTag.ManufacturerModelName, ""),out EquipmentEnum equipment))
                {
                    this.EquipmentModel = equipment;
                }
            }
            else
            {
                EquipmentModel = EquipmentEnum.UNDEFINED;
            }
            // Same pattern as the model: a value that does not parse keeps the old scan type, and
            // a missing tag gives ST_UNKNOW.
            if (dt.Contains(DicomTag.ScanType))
            {
                if (Enum.TryParse(dt.Get<string>(DicomTag.ScanType, ""), out GeneralScanType scanType))
                {
                    ScanType = scanType;
                }
            }
            else
            {
                ScanType = GeneralScanType.ST_UNKNOW;
            }

            try
            {
                // Date and time are joined before parsing; an eight-digit date and a six-digit
                // time give fourteen digits that match "yyyyMMddHHmmss", and a date alone matches
                // "yyyyMMdd".
                string strDate = dt.Get<string>(DicomTag.StudyDate, "");
                string strTime = dt.Get<string>(DicomTag.StudyTime, "");
                CheckTime = DateTime.ParseExact((strDate + strTime).Trim(' ', '\0'), new[] { "yyyyMMddHHmmss", "yyyyMMddHHmmss.FFFFFF", "yyyyMMddHHmm", "yyyyMMddHH", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            }
            catch (Exception e)
            {
                CheckTime = default(DateTime);
                logger.Warn("解析检查时间失败 {0}", e.Message);
            }

            // A missing KVP or tube current gives the default "0"; text that is not a number
            // throws out of this method.
            Voltage = Convert.ToSingle(dt.Get<string>(DicomTag.KVP, "0"),CultureInfo.InvariantCulture);
            Current = Convert.ToSingle(dt.Get<string>(DicomTag.XRayTubeCurrent, "0"),CultureInfo.InvariantCulture);
            // DAP is only replaced when the tag exists, so without it the value from a previous
            // file remains.
            if (dt.Contains(DicomTag.ImageAndFluoroscopyAreaDoseProduct))
            {
                DAP = Convert.ToSingle(dt.Get<string>(DicomTag.ImageAndFluoroscopyAreaDoseProduct, "0"),CultureInfo.InvariantCulture);
            }
            Modality = dt.Get<string>(DicomTag.Modality,"");

            // Spacing always yields a three-element array, even when the tags are missing or
            // malformed.
            PixelSpacing = ParsePixelSpacing(dt);
        }

        /// <summary>
        /// 生成文件名 dictionary
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public Dictionary<string,int> GetFilesIndexDict(string[] files)
        {
            // Maps each path to its position in the array, which becomes the slice's slot in the
            // output buffer; a repeated path makes Dictionary.Add throw.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            int count = 0;
            foreach(var s in files)
            {
                dic.Add(s, count++);
            }
            return dic;
        }

        /// <summary>
        /// Works like the folder overload but filters by study and series and names the cache file
        /// after the series UID, so several series in one folder each keep their own order.
        /// </summary>
        public string[] SortSlice(string slicesPath,string studyUID,string seriesUID)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(slicesPath) && Directory.Exists(slicesPath))
                {
                    // The series UID is the cache file name, so a null UID makes Path.Combine
                    // throw and the method returns null through the outer handler.
                    string fileIndex = Path.Combine(slicesPath,seriesUID);

                    if (File.Exists(fileIndex))
                    {
                        string[] slices2 = File.ReadAllLines(fileIndex);
                        for (int j = 0; j < slices2.Length; j++)
                        {
                            try
                            {
                                slices2[j] = Path.Combine(slicesPath, slices2[j]);
                            }
                            catch (Exception e)
                            {
                                logger.Error("slice.index文件损坏{0}，{1}", e.Message, e.StackTrace);
                                File.Delete(fileIndex);
                                goto SortFile;
                            }
                        }

                        return slices2;
                    }
                SortFile:
                    //分组
                    var files = Directory.GetFiles(slicesPath, "*.dcm", SearchOption.TopDirectoryOnly).OrderBy(x => x.Length).ThenBy(x => x).ToArray();
                    // Files of other series are filtered out here, so the cached list holds only
                    // this series.
                    var reSort = SortSlice(files,studyUID,seriesUID);
                    if (reSort != null)
                    {
                        try
                        {
                            string[] fileNames = new string[reSort.Length];
                            for (int i = 0; i < reSort.Length; i++) //相对路径
                            {
                                fileNames[i] = Path.GetFileName(reSort[i]);
                            }
                            File.WriteAllLines(fileIndex, fileNames);
                        }
                        catch (Exception e)
                        {
                            logger.Error("{0} {1}", e.Message, e.StackTrace);
                            if (reSort != null)
                            {
                                return reSort;
                            }
                        }
                    }
                    return reSort;
                }
            }
            catch (Exception e)
            {
                logger.Error("{0} {1}", e.Message, e.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// 多线程数据读取DCM文件
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="dcmPtr"></param>
        /// <param name="progressCallback"></param>
        /// <returns></returns>
        public void LoadDcmToPtr(string dir, IntPtr dcmPtr, Action<float> progressCallback = null,string studyUID = null,string seriesUID = null)
        {
            // Loads a whole volume slice by slice. For 16-bit and 8-bit data the buffer needs room
            // for sliceCount * columns * rows ushort values, and 32-bit pixel types are written as
            // uint values instead.
            try
            {
                // Returns the sorted list, served from the folder's cache file when one exists; a
                // null list ends in the outer catch with nothing written.
                var pathStrArray = GetDicomDir(dir, studyUID, seriesUID);
                // A folder with one file is treated as a possible multi-frame file and loaded
                // frame by frame.
                if (pathStrArray.Length == 1)
                {
                    LoadSingleDcmToPtr(pathStrArray[0], dcmPtr, progressCallback);
                    return;
                }
                // Slots come from the sorted order, so slice k is written starting at element k *
                // length no matter which thread finishes first.
                var indexDict = GetFilesIndexDict(pathStrArray);
                int progress = 1;
                bool hasWindow = false;
                int mid = pathStrArray.Length / 2;
                int col, row, length;
                // Size and window are taken from the middle slice and used for every slice, so all
                // files are assumed to share the same dimensions and window.
                DicomDataset dt = DicomFile.Open(pathStrArray[mid]).Dataset;
                col = dt.Get<int>(DicomTag.Columns, 0);
                row = dt.Get<int>(DicomTag.Rows, 0);
                length = col * row;
                decimal temp = GetOffsetValue(dt, out hasWindow);
                var pixelData = GetPixelData(pathStrArray[0]);

                // The shift for data without a window comes only from the first slice's minimum,
                // and the same value is applied to every slice.
                int min = GetPixelsMin(pixelData);

                // Example with 25 files: tempSize is 2, batches 0 to 8 take 2 files each (18), and
                // batch 9 takes the remaining 7.
                int tempSize = pathStrArray.Length / 10; //将数据分成10组加载
                int times = 10;
                if (pathStrArray.Length <= 10)
                {
                    times = 1;
                    progress = 10;
                    tempSize = pathStrArray.Length;
                }
                for (int j = 0; j < times; j++)
                {
                    string[] tempArray = new string[tempSize];
                    // Only the tenth batch is resized, so it absorbs the remainder of the integer
                    // division.
                    if (j == 9)
                    {
                        tempArray = new string[pathStrArray.Length - 9 * tempSize];
                    }
                    Array.Copy(pathStrArray, j * tempSize, tempArray, 0, tempArray.Length);
                    // Files inside one batch are decoded in parallel; they write to disjoint
                    // slots, so they need no locking, and a file that fails is logged and its slot
                    // is left as it was.
                    Parallel.ForEach(tempArray, item =>
                    {
                        try
                        {
                            var tempPixelData = GetPixelData(item);
                            LoadPixelDataToPtr(tempPixelData, dcmPtr, indexDict[item], length, hasWindow, temp, min);
                        }
                        catch (Exception e)
                        {
                            logger.Error(e.Message);
                        }
                    });
                    // Progress rises in tenths, 0.1 after the first batch and 1.0 after the tenth;
                    // with ten files or fewer there is one batch reporting 1.0.
                    if (progressCallback != null)
                    {
                        //start 0.1f
                        progressCallback(progress++ / 10f);
                    }
                }
            }
            catch(Exception exception)
            {
                logger.Error(exception.Message);
            }
        }
        /// <summary>
        /// Same load with the UIDs first in the parameter list.
        /// </summary>
        public void LoadDcmToPtr(string dir,string studyUID,string seriesUID, IntPtr dcmPtr, Action<float> progressCallback = null)
        {
            LoadDcmToPtr(dir, dcmPtr, progressCallback, studyUID, seriesUID);
        }
        
        /// <summary>
        /// 数据读取DCM文件
        /// </summary>
        public void LoadDcmToPtr(string dir,IntPtr dcmPtr,int[] sliceSection,int[] coordinates, Action<float> progressCallBack = null)
        {
            // Uses the folder's slice.index order, with no study or series filter.
            var pathStrArray = GetDicomDir(dir, null, null);
            // The section is inclusive; for example, {20, 29} loads 10 slices, which then fit in a
            // single batch.
            int sliceCount = sliceSection[1] - sliceSection[0] + 1; //起始加载点
            try
            {
                string[] tempResult = new string[sliceCount];
                // Only the requested range is copied, so its positions restart at 0 in the buffer,
                // and a range past the end makes Array.Copy throw into the catch below.
                Array.Copy(pathStrArray, sliceSection[0], tempResult, 0, sliceCount);
                // Indices count from the first slice of the section, so the output holds only the
                // cropped section, slice after slice.
                var indexDict = GetFilesIndexDict(tempResult);
                int progress = 1;
                bool hasWindow = false;
                int col;
                // Only Columns is needed here, because the crop rectangle fixes the number of
                // values written per slice.
                DicomDataset dt = DicomFile.Open(tempResult[tempResult.Length / 2]).Dataset;
                col = dt.Get<int>(DicomTag.Columns, 0);
                decimal temp = GetOffsetValue(dt, out hasWindow);

                var pixelData = GetPixelData(tempResult[0]);
                int min = GetPixelsMin(pixelData);

                int tempSize = tempResult.Length / 10; //将数据分成10组加载
                int times = 10;
                if (tempResult.Length <= 10)
                {
                    times = 1;
                    progress = 10;
                    tempSize = tempResult.Length;
                }
                for (int j = 0; j < times; j++)
                {
                    string[] tempArray = new string[tempSize];
                    if (j == 9)
                    {
                        tempArray = new string[tempResult.Length - 9 * tempSize];
                    }
                    Array.Copy(tempResult, j * tempSize, tempArray, 0, tempArray.Length);
                    Parallel.ForEach(tempArray, item =>
                    {
                        try
                        {
                            var tempPixelData = GetPixelData(item);
                            // Writes only the rectangle from coordinates, so the buffer needs
                            // sliceCount * cropWidth * cropHeight elements.
                            LoadPixelDataToPtr(tempPixelData, dcmPtr, coordinates, indexDict[item], col,hasWindow, temp, min);
                        }
                        catch (Exception e)
                        {
                            logger.Error(e.Message);
                        }
                    });
                    if (progressCallBack != null)
                    {
                        //start 0.1f
                        progressCallBack(progress++ / 10f);
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error(exception);
            }

        }

        /// <summary>
        /// 获取矩阵中数据的最小值
        /// </summary>
        /// <param name="iPixelData"></param>
        /// <returns></returns>
        private int GetPixelsMin(IPixelData iPixelData)
        {
            // Returns the smallest pixel value when it is negative and 0 otherwise, and only for
            // signed 16- and 32-bit data. For example, a CT slice whose lowest value is -1024
            // gives -1024, so subtracting it later maps -1024 to 0.
            int min = 0;
            if (iPixelData is GrayscalePixelDataS16)
            {
                var pixels = ((GrayscalePixelDataS16)iPixelData).Data;
                if (pixels.Min() < min)
                {
                    min = pixels.Min();
                }
            }
            if (iPixelData is GrayscalePixelDataS32)
            {
                var pixels = ((GrayscalePixelDataS32)iPixelData).Data;
                if (pixels.Min() < min)
                {
                    min = pixels.Min();
                }
            }
            return min;
        }
        
        /// <summary>
        /// Loads every frame of one multi-frame file into consecutive slots of the buffer, each
        /// frame columns * rows elements long.
        /// </summary>
        public void LoadSingleDcmToPtr(string dcmPath,IntPtr dcmPtr,Action<float> progressCallback = null)
        {

            var dt = Dicom.DicomFile.Open(dcmPath).Dataset;

            bool hasWindow = false;
            int col = dt.Get<int>(DicomTag.Columns, 0);
            int row = dt.Get<int>(DicomTag.Rows, 0);
            int length = col * row;
            decimal temp = GetOffsetValue(dt, out hasWindow);
            int frames = 1;
            if (dt.Contains(DicomTag.NumberOfFrames))
            {
                frames = dt.Get<int>(DicomTag.NumberOfFrames, 0);
            }
            // The pixel data is decoded once and shared by all frames; frame 0 also supplies the
            // minimum used for every frame.
            DicomPixelData pixelData = GetDicomPixelData(dt);
            
            IPixelData iPixelData = PixelDataFactory.Create(pixelData, 0);
            int min = GetPixelsMin(iPixelData);

            bool isAscending = true;
                
            // The direction is judged from the z positions of frames 1 and 2, so it needs at least
            // three per-frame items; anything missing throws, is logged, and the frames stay in
            // ascending order.
            if (frames > 1 && dt.Contains(DicomTag.PerFrameFunctionalGroupsSequence))
            {
                try
                {
                    var sequence = dt.Get<DicomSequence>(Dicom.DicomTag.PerFrameFunctionalGroupsSequence);
                    // When z falls from frame 1 to frame 2, the frames are written in reverse so
                    // that the buffer still runs in ascending z.
                    float z1 = sequence.Items[1].Get<DicomSequence>(DicomTag.PlanePositionSequence).Items.FirstOrDefault().Get<float[]>(DicomTag.ImagePositionPatient)[2];
                    float z2 = sequence.Items[2].Get<DicomSequence>(DicomTag.PlanePositionSequence).Items.FirstOrDefault().Get<float[]>(DicomTag.ImagePositionPatient)[2];
                    if (z1 > z2)
                    {
                        isAscending = false;
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e.Message);
                }
            }
            int progress = 0;
            // Each frame goes to its own slot, so frames can be decoded in parallel without
            // locking.
            Parallel.For(0, frames, (frame) => //多帧数据多线程加载
            {
                try
                {
                    IPixelData ipd = PixelDataFactory.Create(pixelData, frame);
                    int index = frame;
                    // With 100 frames in descending order, frame 0 goes to slot 99 and frame 99 to
                    // slot 0.
                    if (!isAscending)
                    {
                        index = frames - frame - 1;
                    }
                    LoadPixelDataToPtr(ipd, dcmPtr, index, length, hasWindow, temp, min);
                }
                catch (Exception e)
                {
                    logger.Error(e.Message);
                }
                // Reports the share of frames handled, counting both loaded and failed frames.
                progressCallback?.Invoke(++progress / (float)frames);
            });

        }

        /// <summary>
        /// Writes one decoded slice into slot index of the buffer, converting it by pixel type; an
        /// unknown type, or any other error, is logged and leaves the slot as it was.
        /// </summary>
        public unsafe void LoadPixelDataToPtr(IPixelData pixelData,IntPtr dcmPtr,int index,int length,bool hasWindow,decimal temp,int min)
        {
            try
            {
                if (pixelData is GrayscalePixelDataU16)
                {
                    ushort[] pixels = ((GrayscalePixelDataU16)pixelData).Data;
                    ushort* ptr = (ushort*)dcmPtr.ToPointer();
                    // Writes at most one slice's worth of values, so a frame with extra data
                    // cannot spill into the next slot.
                    int count = Math.Min(pixels.Length, length);
                    for (int i = 0; i < count; i++)
                    {
                        // The offset is computed as long so that large volumes do not overflow int
                        // when index * length exceeds its range.
                        ptr[(long)index * length + i] = pixels[i];
                    }
                }
            else if (pixelData is GrayscalePixelDataS16)
                {
                    short[] pixels = ((GrayscalePixelDataS16)pixelData).Data;
                    ushort* ptr = (ushort*)dcmPtr.ToPointer();
                    int count = Math.Min(pixels.Length, length);
                    if (hasWindow)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            // The window offset equals width/2 - center, which moves the lower
                            // edge of the window to 0. For example, center 40 and width 400 give
                            // 160, so -160 maps to 0 and 240 to 400; lower values are clamped to
                            // 0.
                            decimal s = pixels[i] + temp;
                            ptr[(long)index * length + i] = (ushort)(s > 0 ? s : 0);
                        }
                    }
                   else
                    {
                        for (int i = 0; i < count; i++)
                        {
                            // Without a window, the first slice's negative minimum is subtracted
                            // so that signed values fit an unsigned slot, and anything still below
                            // 0 is clamped.
                            int v = pixels[i] - min;
                            ptr[(long)index * length + i] = (ushort)(v > 0 ? v : 0);
                        }
                    }
                }
                else if(pixelData is GrayscalePixelDataU8)
                {
                    byte[] pixels = ((GrayscalePixelDataU8)pixelData).Data;
                    ushort* ptr = (ushort*)dcmPtr.ToPointer();
                    int count = Math.Min(pixels.Length, length);
                    // Scales 8-bit values to a 0–4095 range in integer arithmetic; 255 gives 4095
                    // and 128 gives 2055, because the fraction is dropped.
                    for (int i = 0; i < count; i++)
                    {
                        //float 精度问题
                        ptr[(long)index * length + i] = (ushort)(pixels[i] * 4095 / 255);
                    }
                }
                else if (pixelData is GrayscalePixelDataS32)
                {
                    int[] pixels = ((GrayscalePixelDataS32)pixelData).Data;
                    // 32-bit data is stored as uint, so the buffer elements are four bytes wide
                    // and the slot offset counts in those elements.
                    uint* ptr = (uint*)dcmPtr.ToPointer();
                    int count = Math.Min(pixels.Length, length);
                    if (hasWindow)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            decimal s = pixels[i] + temp;
                            ptr[(long)index * length + i] = (uint)(s > 0 ? s : 0);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < count; i++)
                        {
                            // The value is widened to long before the minimum is subtracted, so
                            // values near int.MinValue cannot wrap.
                            long v = (long)pixels[i] - min;
                            ptr[(long)index * length + i] = (uint)(v > 0 ? v : 0);
                        }
                    }
                }
                else if (pixelData is GrayscalePixelDataU32)
                {
                    uint[] pixels = ((GrayscalePixelDataU32)pixelData).Data;
                    uint* ptr = (uint*)dcmPtr.ToPointer();
                    int count = Math.Min(pixels.Length, length);
                    for (int i = 0; i < count; i++)
                    {
                        ptr[(long)index * length + i] = pixels[i];
                    }
                }
                else
                {
                    // Any other pixel type, for example color data, is rejected; the catch below
                    // only logs it.
                    throw new NotImplementedException("未知的图像文件格式");
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "LoadPixelDataToPtr异常");
            }
        }

        /// <summary>
        /// Writes the inclusive rectangle [leftX..rightX] × [topY..bottomY] of one slice, row by
        /// row, into slot sliceIndex of a packed output; only 16-bit grayscale is handled.
        /// </summary>
        public unsafe void LoadPixelDataToPtr(IPixelData pixelData, IntPtr dcmPtr, int[] coordinates, int sliceIndex, int col, bool hasWindow, decimal temp, int min)
        {
            try
            {
                int leftX = coordinates[0];
                int topY = coordinates[1];
                int rightX = coordinates[2];
                int bottomY = coordinates[3];
                // For example, coordinates {10, 20, 109, 69} give 100 × 50 = 5000 values per
                // slice.
                int everyPoint = (rightX - leftX + 1) * (bottomY - topY + 1);
                int index = 0;
                // Each slice starts at sliceIndex * everyPoint, computed as long so that large
                // crops do not overflow int.
                long start = (long)sliceIndex * everyPoint;     //起始位置
                if (pixelData is GrayscalePixelDataU16)
                {
                    ushort[] pixels = ((GrayscalePixelDataU16)pixelData).Data;
                    ushort* ptr = (ushort*)dcmPtr.ToPointer();

                    for (int y = topY; y <= bottomY; y++)
                    {
                        for (int x = leftX; x <= rightX; x++)
                        {
                            // The source index uses the full image width col, while the output
                            // advances one element per copied value with no gaps.
                            ptr[start + index++] = pixels[y * col + x];
                        }
                    }
                }
                else if (pixelData is GrayscalePixelDataS16)
                {
                    short[] pixels = ((GrayscalePixelDataS16)pixelData).Data;
                    ushort* ptr = (ushort*)dcmPtr.ToPointer();
                    if (hasWindow)
                    {
                        for (int y = topY; y <= bottomY; y++)
                        {
                            for (int x = leftX; x <= rightX; x++)
                            {
                                decimal s = pixels[y * col + x] + temp;
                                ptr[start + index++] = (ushort)(s > 0 ? s : 0);
                            }
                        }
                    }
                    else
                    {
                        for (int y = topY; y <= bottomY; y++)
                        {
                            for (int x = leftX; x <= rightX; x++)
                            {
                                int v = pixels[y * col + x] - min;
                                ptr[start + index++] = (ushort)(v > 0 ? v : 0);
                            }
                        }
                    }
                }
                else
                {
                    logger.Error("未知的图像文件格式");
                    throw new NotImplementedException("未知的图像文件格式");
                }

            }
            catch (Exception e)
            {
                logger.Error(e, "LoadPixelDataToPtr异常");
            }
        }
        /// <summary>
        /// Loads one file's single image into slot 0 of the buffer; an invalid header is logged and
        /// nothing is written.
        /// </summary>
        public void LoadDentalDcmToPtr(string dir, IntPtr dcmPtr)
        {

            if (!DicomFile.HasValidHeader(dir))
            {
                logger.Error("不是有效的dicom数据");
                return;
            }

            DicomDataset dt = DicomFile.Open(dir).Dataset;
            int length = dt.Get<int>(DicomTag.Columns, 0) * dt.Get<int>(DicomTag.Rows, 0);
            bool hasWindow;
            decimal temp = GetOffsetValue(dt, out hasWindow);
            IPixelData iPixelData = GetPixelData(dir);
            int min = GetPixelsMin(iPixelData);
            // GetPixelData picks frame 1 for multi-frame files, so only that frame is loaded here.
            LoadPixelDataToPtr(iPixelData, dcmPtr, 0, length, hasWindow, temp, min);

        }

        /// <summary>
        /// Reports through mark whether both WindowCenter and WindowWidth are present, and returns
        /// width/2 - center, the value that moves the window's lower edge to 0; without a window it
        /// returns 0.
        /// </summary>
        private decimal GetOffsetValue(DicomDataset dt, out bool mark)
        {
            decimal offsetValue = 0;
            if (dt.Contains(DicomTag.WindowCenter) && dt.Contains(DicomTag.WindowWidth))
            {
                mark = true;
                decimal center = dt.Get<decimal>(DicomTag.WindowCenter, 0);
                decimal width = dt.Get<decimal>(DicomTag.WindowWidth, 0);
                // For example, center 1000 and width 4000 give 2000 - 1000 = 1000.
                offsetValue = width / 2 - center;       //计算差值
            }
            else
            {
                mark = false;
            }
            return offsetValue;
        }

        /// <summary>
        /// An empty study UID chooses the shared slice.index cache; otherwise the per-series cache
        /// and filter are used.
        /// </summary>
        private static string[] GetDicomDir(string path,string studyUID = null,string seriesUID = null)
        {
            if (string.IsNullOrEmpty(studyUID))
            {
                return DicomReader.Instance.SortSlice(path);
            }
            return DicomReader.Instance.SortSlice(path,studyUID,seriesUID);
        }

        #region v1.3.0 新增降采样数据
        /// <summary>
        /// 加载半采样图像数据
        /// </summary>
        public unsafe void LoadHalfSampleDcmToPtr(string dir, IntPtr dcmPtr, Action<float> progressCallback = null, string studyUID = null, string seriesUID = null)
        {
            // Builds a volume at half resolution on every axis by averaging 2 × 2 × 2 blocks, one
            // slice pair at a time on the calling thread, writing ushort values in order; an
            // unknown pixel type throws to the caller.
            var pathStrArray = GetDicomDir(dir, studyUID, seriesUID);
            int currentPointIndex = 0;
            int progress = 1;
            bool hasWindow = false;

            // Size and window come from the middle slice, and the minimum comes from the first
            // slice, as in the full-resolution loader.
            int mid = pathStrArray.Length / 2;
            DicomDataset dt = DicomFile.Open(pathStrArray[mid]).Dataset;
            int col = dt.Get<int>(DicomTag.Columns, 0);
            int row = dt.Get<int>(DicomTag.Rows, 0);
            decimal temp = GetOffsetValue(dt, out hasWindow);
            IPixelData frame = GetPixelData(pathStrArray[0]);
            int min = GetPixelsMin(frame);
            int count = pathStrArray.Length;

            // Odd counts are rounded down to even. For example, 512 × 512 × 301 gives 300 slices
            // and an output of 256 × 256 × 150.
            count = count - count % 2;
            int halfCol = col - col % 2;
            int halfRow = row - row % 2;
            // Each pass combines slices i and i + 1 and then steps by two, so each output layer
            // comes from one pair.
            for (int i = 0; i < count;)
            {
                IPixelData pixelData = GetPixelData(pathStrArray[i]);
                IPixelData pixelData2 = GetPixelData(pathStrArray[i + 1]);
                if (pixelData is GrayscalePixelDataU16)
                {
                    ushort[] pixel1 = ((GrayscalePixelDataU16)pixelData).Data;
                    ushort[] pixel2 = ((GrayscalePixelDataU16)pixelData2).Data;

                    ushort* p = (ushort*)dcmPtr.ToPointer();
                    // Rows are taken in pairs; index2 is the start of the row below index1 in both
                    // slices.
                    for (int k = 0; k < halfRow; k += 2)
                    {
                        int index1 = col * k;
                        int index2 = index1 + col;
                        for (int m = 0; m < halfCol; m += 2)
                        {
                            // Output values are written one after another, so the buffer must hold
                            // (col/2) * (row/2) * (count/2) ushort values.
                            p[currentPointIndex++] = GetAverage(pixel1, pixel2, index1, index2, m);
                        }
                    }
                }
                else if (pixelData is GrayscalePixelDataS16)
                {
                    short[] pixel1 = ((GrayscalePixelDataS16)pixelData).Data;
                    short[] pixel2 = ((GrayscalePixelDataS16)pixelData2).Data;
                    ushort* p = (ushort*)dcmPtr.ToPointer();
                    if (hasWindow)
                    {
                        for (int k = 0; k < halfRow; k += 2)
                        {
                            int index1 = col * k;
                            int index2 = index1 + col;
                            for (int m = 0; m < halfCol; m += 2)
                            {
                                short average = GetAverage(pixel1, pixel2, index1, index2, m);
                                // The window offset is applied to the block average and negative
                                // results are clamped to 0, as in the full-resolution path.
                                p[currentPointIndex++] = (ushort)((average + temp) > 0 ? average + temp : 0);
                            }
                        }
                    }
                    else
                    {
                        for (int k = 0; k < halfRow; k += 2)
                        {
                            int index1 = col * k;
                            int index2 = index1 + col;
                            for (int m = 0; m < halfCol; m += 2)
                            {
                                // Without a window, the first slice's minimum is subtracted from
                                // the average before clamping.
                                int v = GetAverage(pixel1, pixel2, index1, index2, m) - min;
                                p[currentPointIndex++] = (ushort)(v > 0 ? v : 0);
                            }
                        }
                    }
                }
                else
                {
                    // Only 16-bit grayscale is handled here, and this exception is not caught
                    // inside the method.
                    throw new NotImplementedException("未知的图像文件格式");
                }

                if (progressCallback != null)
                {
                    // Progress is pairs done over pairs total; with 300 slices each pair adds
                    // 1/150.
                    progressCallback(progress++ / (count / 2f));
                }
                i += 2;
            }
        }
        /// <summary>
        /// Same half-sample load with the UIDs first in the parameter list.
        /// </summary>
        public void LoadHalfSampleDcmToPtr(string dir,string studyUID,string seriesUID, IntPtr dcmPtr, Action<float> progressCallback = null)
        {
            LoadHalfSampleDcmToPtr(dir, dcmPtr, progressCallback, studyUID ,seriesUID);
        }

        /// <summary>
        /// 计算平均值，降采样
        /// </summary>
        private short GetAverage(short[] pixels1,short[] pixels2,int rowStart , int nextRowStart , int column)
        {
            try
            {
                // Sums the 2 × 2 block in both slices as int and divides by 8, truncating toward
                // zero; for example, values 1 to 8 sum to 36 and give 4. Any error, such as an
                // index past the end, is rethrown as NotImplementedException.
                return (short)((pixels1[rowStart + column] + pixels1[rowStart + column + 1]
                            + pixels1[nextRowStart + column] + pixels1[nextRowStart + column + 1]
                            + pixels2[rowStart + column] + pixels2[rowStart + column + 1]
                            + pixels2[nextRowStart + column] + pixels2[nextRowStart + column + 1]) / 8);
            }
            catch
            {
                throw new NotImplementedException("数据降采样计算报错");
            }
        }

        private ushort GetAverage(ushort[] pixels1, ushort[] pixels2, int rowStart, int nextRowStart, int column)
        {
            try
            {
                // Unsigned form of the same eight-value average; the int sum of eight ushort
                // values cannot overflow.
                return (ushort)((pixels1[rowStart + column] + pixels1[rowStart + column + 1]
                            + pixels1[nextRowStart + column] + pixels1[nextRowStart + column + 1]
                            + pixels2[rowStart + column] + pixels2[rowStart + column + 1]
                            + pixels2[nextRowStart + column] + pixels2[nextRowStart + column + 1]) / 8);
            }
            catch
            {
                throw new NotImplementedException("数据降采样计算报错");
            }
        }

        #endregion
        /// <summary>
        /// Decodes one file into typed pixel data: frame 0 for a single-frame file, frame 1
        /// otherwise.
        /// </summary>
        public static IPixelData GetPixelData(string fileName)
        {
            var dt = DicomFile.Open(fileName).Dataset;
            // Transcoding to explicit VR little endian turns compressed pixel data into raw values
            // that the pixel data factory can read.
            if (dt.InternalTransferSyntax != DicomTransferSyntax.ExplicitVRLittleEndian)
            {
                dt = dt.Clone(DicomTransferSyntax.ExplicitVRLittleEndian);
            }

            // A missing PixelRepresentation is treated as 0, which the DICOM standard defines as
            // unsigned.
            if (!dt.Contains(DicomTag.PixelRepresentation))
            {
                dt.AddOrUpdate(DicomTag.PixelRepresentation, new ushort[] { 0 });
            }
            // Forcing 16 stored bits with high bit 15 makes the library read the full 16-bit word
            // of each value instead of masking it to the declared bit depth.
            dt.AddOrUpdate(DicomTag.BitsStored, new ushort[] { 16 });
            dt.AddOrUpdate(DicomTag.HighBit, new ushort[] { 15 });

            DicomPixelData pixelData = DicomPixelData.Create(dt, false);
            // Frame 1 is used for multi-frame files, as the existing comment notes.
            int frameIndex = pixelData.NumberOfFrames < 2 ? 0 : 1; //单帧帧序号0，多帧从1开始
            return PixelDataFactory.Create(pixelData, frameIndex);
        }

        /// <summary>
        /// Same normalization as GetPixelData, but returns all frames for the caller to pick from.
        /// When no transcoding is needed, the tags are written into the passed dataset itself.
        /// </summary>
        public DicomPixelData GetDicomPixelData(DicomDataset dt)
        {
            if (dt.InternalTransferSyntax != DicomTransferSyntax.ExplicitVRLittleEndian)
            {
                dt = dt.Clone(DicomTransferSyntax.ExplicitVRLittleEndian);
            }

            if (!dt.Contains(DicomTag.PixelRepresentation))
            {
                dt.AddOrUpdate(DicomTag.PixelRepresentation, new ushort[] { 0 });
            }
            dt.AddOrUpdate(DicomTag.BitsStored, new ushort[] { 16 });
            dt.AddOrUpdate(DicomTag.HighBit, new ushort[] { 15 });
            return DicomPixelData.Create(dt, false);
        }

        /// <summary>
        /// 解析dcm图片分辨率
        /// </summary>
        public static float[] ParsePixelSpacing(DicomDataset dataset)
        {
            // Returns {row spacing, column spacing, thickness}; every path through the method
            // returns three values.
            float thickness = 0.0f;

            try
            {
                if (dataset.Contains(DicomTag.PixelSpacing))
                {
                    var value = dataset.Get<DicomDecimalString>(DicomTag.PixelSpacing);
                    // Get with -1 returns the whole multi-valued string, whose values are
                    // separated by backslashes.
                    if (!string.IsNullOrWhiteSpace(value.Get<string>(-1)))
                    {
                        // For example, "0.25\0.25 " splits into two values after trailing padding
                        // is removed.
                        var spacingList = value.Get<string>(-1).TrimEnd(' ', '\0').Split('\\');
                        var result = new float[spacingList.Length];
                        string spacing = string.Empty;
                        for (var i = 0; i < result.Length; i++)
                        {
                            if (i >= spacingList.Length) continue;
                            spacing = spacingList[i].TrimEnd(' ', '\0');
                            result[i] = Convert.ToSingle(spacing, CultureInfo.InvariantCulture);
                        }

                        // Thickness defaults to the first spacing and is replaced by
                        // SliceThickness when that tag exists; "0.25\0.25" with a SliceThickness
                        // of 0.5 gives {0.25, 0.25, 0.5}.
                        thickness = result[0];

                        if (dataset.Contains(DicomTag.SliceThickness))
                        {
                            thickness = dataset.Get<float>(DicomTag.SliceThickness);
                        }

                        // A single value is used for both in-plane directions.
                        if (result.Length > 1) return new[] { result[0], result[1], thickness };
                        if (result.Length == 1) return new[] { result[0], result[0], thickness };
                    }
                }
                else
                {
                    // Without PixelSpacing, a slice thickness is used for all three values.
                    if (dataset.Contains(DicomTag.SliceThickness))
                    {
                        thickness = dataset.Get<float>(DicomTag.SliceThickness);

                        return new[] { thickness, thickness, thickness };
                    }
                    // Projection images can carry only ImagerPixelSpacing; its first value also
                    // stands in for the thickness.
                    if (dataset.Contains(DicomTag.ImagerPixelSpacing))
                    {
                        var spacing = dataset.Get<float[]>(DicomTag.ImagerPixelSpacing);

                        return new[] { spacing[0], spacing[1], spacing[0] };
                    }
                }
            }
            catch (Exception e)
            {
                logger.Warn("解析DCM文件的Spacing信息失败 {0}", e.Message);
            }


            // Reached when no spacing tag exists, the spacing string is empty, or parsing fails;
            // the result is three copies of the thickness found so far, which may be 0.
            return new[] { thickness, thickness, thickness };
        }
    }

}

/*
 * Reads DICOM datasets into the program's LvImageHeader and LvImageInfo models and organises a
 * folder of .dcm files into series. ScanDicomPath is the main entry. A folder whose first file has
 * the manufacturer "quanovio" becomes one series read by FillDcmItem. Any other folder is grouped
 * by SeriesInstanceUID: the first file of each series supplies GetImageHeader and GetImageInfo and
 * fixes the key that SortDicomFiles orders by. Each series then gets a file list named by its UID,
 * a scan type from the sorted files and a thumbnail of its middle file made by GenDcmThumbnail.
 * The tag helpers turn raw values into typed ones and fall back to defaults instead of throwing.
 */
using Dicom;
using QuanoVio.Interface.DataType.ScsDpc;
using QuanoVio.Interface.LvImageFormat;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace QuanoVio.DicomLibrary.Utility
{
    /// <summary>
    /// Every member is static and the only shared field is the logger, so calls need no setup or
    /// order.
    /// </summary>
    public class DicomUtils
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 生成新的ID序列
        /// </summary>
        /// <returns></returns>
        public static LvImageInfo GenerateID()
        {
            var dicomInfo = new LvImageInfo();
            // The study UID is freshly generated. The series UID is built from it with
            // DicomUID.Append and index 1, and the image UID appends the current UTC tick count to
            // that series UID, so all three share one root.
            var dicomUID = DicomUID.Generate();
            dicomInfo.StudyUID = dicomUID.UID.ToString();
            dicomInfo.SeriesUID = DicomUID.Append(dicomUID, 1).UID.ToString();
            dicomInfo.ImageUID = DicomUID.Append(DicomUID.Append(dicomUID, 1), DateTime.UtcNow.Ticks).UID.ToString();
            dicomInfo.AccessionNO = "0";
            return dicomInfo;
        }

        /// <summary>
        /// 获取StudyInstanceUID
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static string GetStudyInstanceUID(string file)
        {
            // Opens and parses the whole file on every call; an unreadable file throws to the
            // caller, and a missing tag gives an empty string.
            var dicomFile = DicomFile.Open(file);
            var dt = dicomFile.Dataset;
            return dt.Get(DicomTag.StudyInstanceUID, "");
        }

        /// <summary>
        /// 获取ImageHeader信息
        /// </summary>
        /// <param name="file"></param>
        public static void FillDcmItem(string file, ref LvImageHeader imageHeader, ref LvImageInfo imageInfo)
        {
            // Both ref arguments are replaced by new objects before anything is read, so the
            // caller's earlier objects are never touched and callers may pass null, as
            // ScanDicomPath does.
            imageHeader = new LvImageHeader();
            imageInfo = new LvImageInfo();
            try
            {
                // Any failure while reading leaves both values as the fresh objects made
                // above, partly filled up to the failing field, and only logs the message.
                DicomDataset dt = DicomFile.Open(file).Dataset;
                //加载相关头文件信息
                var smartvInfo = imageHeader.PatientInfo;
                // A missing PatientID becomes the literal "UnknownUid"; the name fields go through
                // GetDicomTagName so they are decoded with the dataset's character set.
                smartvInfo.PatientUID = dt.Get(DicomTag.PatientID, "UnknownUid");
                smartvInfo.PatientName = GetDicomTagName(dt, DicomTag.PatientName);
                smartvInfo.Doctor = GetDicomTagName(dt, DicomTag.ReferringPhysicianName);
                smartvInfo.Operator = GetDicomTagName(dt, DicomTag.OperatorsName);
                // Only an exact "M" gives true; "F", "O", lowercase values and a missing tag all
                // give false.
                smartvInfo.PatientIsMale = dt.Get(DicomTag.PatientSex, "") == "M";
                smartvInfo.CellPhone = dt.Get(DicomTag.PersonTelephoneNumbers, "");
                imageInfo.StudyUID = dt.Get(DicomTag.StudyInstanceUID, "");
                imageInfo.SeriesUID = dt.Get(DicomTag.SeriesInstanceUID, "");
                // ImageUID comes from the ImageID tag and is empty when that tag is absent.
                imageInfo.ImageUID = dt.Get(DicomTag.ImageID, "");
                imageInfo.AccessionNO = dt.Get(DicomTag.AccessionNumber, "");
                // ToothPosition is assigned only when the private tag exists, so otherwise it
                // keeps the value a new LvImageInfo has.
                if (dt.Contains(DataConvert.toothPositionTag))
                    imageInfo.ToothPosition = dt.Get<string>(DataConvert.toothPositionTag, "");

                smartvInfo.PatientAge = GetPatientAge(dt);
                var dateTimeNull = GetPatientBirth(dt);
                // DateTime.MinValue is GetPatientBirth's marker for a missing or unparsable birth
                // date, so in that case PatientBirth keeps its default.
                if (dateTimeNull != DateTime.MinValue)
                    smartvInfo.PatientBirth = dateTimeNull;
                imageHeader.Comment = GetDicomTagName(dt, DicomTag.ImageComments);
                try
                {
                    var time = dt.Get<string>(DicomTag.StudyTime, "");
                    // Fractional seconds are cut off so the text fits the yyyyMMddHHmmss pattern:
                    // "103015.250" becomes "103015", which is appended to the 8-digit StudyDate to
                    // give 14 digits.
                    if (time.Contains(".")) time = time.Substring(0, 6);
                    // A missing time gives the date at midnight. A missing or malformed date is
                    // swallowed here so CheckTime keeps its default while the rest of the header
                    // is still read.
                    imageHeader.CheckTime = DateTime.ParseExact(dt.Get<string>(DicomTag.StudyDate, 0) + time,
                        new[] { "yyyyMMddHHmmss", "yyyyMMdd" }, CultureInfo.CurrentCulture, DateTimeStyles.None);
                }
                catch
                {
                }

                // KVP and tube current are read as text and converted with the current culture; a
                // missing tag gives 0, but a non-numeric value throws into the outer catch and
                // leaves ScanType and ReconType unset.
                imageHeader.Voltage = Convert.ToSingle(dt.Get(DicomTag.KVP, "0"));
                imageHeader.Current = Convert.ToSingle(dt.Get(DicomTag.XRayTubeCurrent, "0"));
                // Passing the file lets GetScanType fall back to counting the .dcm files in its
                // folder when no tag identifies the scan type.
                imageHeader.ScanType = GetScanType(dt, file);
                imageHeader.ReconType = GetReconType(dt);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// 扫描目标文件夹下的dcm文件
        /// </summary>
        /// <param name="dcmPath"></param>
        /// <returns></returns>
        public static List<LvSeriesDataInfo> ScanDicomPath(string dcmPath)
        {
            // Filled as series are found and returned even when a later step fails, so a caller
            // may get a partial list; an empty or unreadable folder gives an empty list.
            List<LvSeriesDataInfo> imageSeries = new List<LvSeriesDataInfo>();
            try
            {
                // Only *.dcm files directly in dcmPath are considered; subfolders are ignored.
                var filelist = Directory.GetFiles(dcmPath, "*.dcm", SearchOption.TopDirectoryOnly);
                if (filelist.Length != 0)
                {
                    // Only the first file's manufacturer decides the path. A QuanoVio folder is
                    // represented by that one file's header, with no DicomDataItems and no
                    // per-series index file.
                    if (IsQuanoVioDicomFile(filelist[0]))
                    {
                        var item = new LvSeriesDataInfo();
                        LvImageHeader h = null; LvImageInfo i = null; FillDcmItem(filelist[0], ref h, ref i);
                        item.ImageHeader = h;
                        item.DicomInfo = i;
                        item.HeaderPath = filelist[0];
                        imageSeries.Add(item);
                        // On this path the thumbnail is made only when thumbnail.jpg is absent,
                        // from the middle file by index (9 files gives index 4); a rendering
                        // failure is logged and the series is still returned.
                        if (!File.Exists(Path.Combine(dcmPath, "thumbnail.jpg")))
                            try
                            {
                                GenDcmThumbnail.Process(filelist[filelist.Length / 2]);
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex, "生成缩略图失败");
                            }

                        return imageSeries;
                    }

                    // Each file joins the series whose SeriesInstanceUID it carries, creating that
                    // series on first sight; a file that fails to open or convert is logged and
                    // skipped without stopping the loop.
                    foreach (var file in filelist)
                    {
                        try
                        {
                        if (DicomFile.HasValidHeader(file) &&
                           !string.Equals(Path.GetFileName(file), "DICOMDIR", StringComparison.OrdinalIgnoreCase))
                        {
                            var dt = DicomFile.Open(file).Dataset;
                            var seriesUID = dt.Get(DicomTag.SeriesInstanceUID, "");
                            // Files without a series UID are skipped rather than grouped under an
                            // empty key.
                            if (string.IsNullOrWhiteSpace(seriesUID))
                                continue;
                            // Each file searches the series found so far in order, and the first
                            // one with an equal UID wins.
                            var imageSeriesItem = imageSeries.FirstOrDefault(x => x.DicomInfo.SeriesUID == seriesUID);
                            var item = new DicomDataItem();
                            item.DcmFileName = file;
                            if (imageSeriesItem == null)
                            {
                                imageSeriesItem = new LvSeriesDataInfo();
                                imageSeriesItem.ImageHeader = GetImageHeader(dt);
                                // The first valid file of a series supplies its header, its UIDs
                                // and HeaderPath; later files contribute only a file name and a
                                // sort value. If GetImageHeader throws here the series is not
                                // added, and the next file with the same UID tries again.
                                imageSeriesItem.DicomInfo = GetImageInfo(dt);
                                //根据条件来判断设置使用什么来排序
                                if (dt.Contains(DicomTag.SliceLocation) &&
                                    !string.IsNullOrWhiteSpace(dt.Get(DicomTag.SliceLocation, "")))
                                {
                                    // The series' first file fixes its sort key: a non-blank
                                    // SliceLocation first, else the third value of
                                    // ImagePositionPatient, else InstanceNumber; with none of
                                    // these, SortType keeps its initial value.
                                    var sliceLocation = dt.Get(DicomTag.SliceLocation, "");
                                    // Parsed with the invariant culture, so "12.5" reads as 12.5
                                    // whatever the machine's decimal separator is.
                                    item.SliceLocation = Convert.ToSingle(sliceLocation, CultureInfo.InvariantCulture);
                                    imageSeriesItem.DicomInfo.SortType = SortTypeEnum.SliceLocation;
                                }
                                else if (dt.Contains(DicomTag.ImagePositionPatient))
                                {
                                    // Only the third coordinate of ImagePositionPatient is kept
                                    // and compared.
                                    item.ImagePositionPatient = dt.Get<float[]>(DicomTag.ImagePositionPatient, 0)[2];
                                    imageSeriesItem.DicomInfo.SortType = SortTypeEnum.ImagePositionPatient;
                                }
                                else if (dt.Contains(DicomTag.InstanceNumber))
                                {
                                    item.InstanceNumber = dt.Get(DicomTag.InstanceNumber, 0);
                                    imageSeriesItem.DicomInfo.SortType = SortTypeEnum.InstanceNumber;
                                }

                                imageSeriesItem.HeaderPath = file;
                                imageSeries.Add(imageSeriesItem);
                            }
                            else
                            {
                                // Later files are read with the key the first file chose; if one
                                // lacks that tag, the empty-string SliceLocation or the missing
                                // position throws and only that file is skipped.
                                if (imageSeriesItem.DicomInfo.SortType == SortTypeEnum.SliceLocation)
                                {
                                    var sliceLocation = dt.Get(DicomTag.SliceLocation, "");
                                    item.SliceLocation = Convert.ToSingle(sliceLocation, CultureInfo.InvariantCulture);
                                }
                                else if (imageSeriesItem.DicomInfo.SortType == SortTypeEnum.InstanceNumber)
                                {
                                    item.InstanceNumber = dt.Get<int>(DicomTag.InstanceNumber, 0);
                                }
                                else if (imageSeriesItem.DicomInfo.SortType == SortTypeEnum.ImagePositionPatient)
                                {
                                    item.ImagePositionPatient = dt.Get<float[]>(DicomTag.ImagePositionPatient, 0)[2];
                                }
                            }

                            // Every file that gets here, including the one that created the
                            // series, adds exactly one entry, so the entry count equals the number
                            // of files grouped into the series.
                            imageSeriesItem.DicomInfo.DicomDataItems.Add(item);
                        }
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex, "读取Dicom文件失败: " + file);
                        }
                    }
                    //生成缩略图
                    try
                    {
                        var thumbpath = Path.Combine(dcmPath, "thumbnail.jpg");
                        // With more than one series, a folder-wide thumbnail.jpg is deleted and
                        // each series gets its own SeriesUID.jpg instead; with one series, an
                        // existing thumbnail.jpg is kept.
                        var isMutilSeries = imageSeries.Count > 1;
                        if (isMutilSeries && File.Exists(thumbpath)) File.Delete(thumbpath);
                        foreach (var item in imageSeries)
                        {
                            // The index file is named by the bare series UID with no extension and
                            // lists that series' file names in sorted order, one per line.
                            var idSeriesPath = Path.Combine(dcmPath, item.DicomInfo.SeriesUID);
                            var dicomFiles = item.DicomInfo.SortDicomFiles;
                            // Both the index file and the thumbnail are written only when their
                            // path resolves directly inside dcmPath, so a UID containing
                            // separators or ".." produces no file. An existing index file is never
                            // rewritten.
                            if (IsDirectChildOf(dcmPath, idSeriesPath) && !File.Exists(idSeriesPath))
                            {
                                // Sized from DicomDataItems, which has one entry for each name
                                // SortDicomFiles returns.
                                var sorted = new string[item.DicomInfo.DicomDataItems.Count];
                                var i = 0;
                                foreach (var file in dicomFiles) sorted[i++] = Path.GetFileName(file);
                                File.WriteAllLines(idSeriesPath, sorted);
                            }
                            // GetImageHeader never sets ScanType, so this is where a grouped
                            // series gets it, from the first file in sorted order and the file
                            // count.
                            item.ImageHeader.ScanType = GetScanType(dicomFiles);
                            var thumbFile = isMutilSeries ? item.DicomInfo.SeriesUID + ".jpg" : "thumbnail.jpg";
                            thumbpath = Path.Combine(dcmPath, thumbFile);
                            if (IsDirectChildOf(dcmPath, thumbpath) && !File.Exists(thumbpath))
                                try
                                {
                                    // Middle of the sorted list, e.g. 5 files gives index 2. An
                                    // existing thumbnail is kept, and a failed render is only
                                    // logged.
                                    var filepath = dicomFiles[dicomFiles.Count / 2];
                                    if (isMutilSeries)
                                        GenDcmThumbnail.Process(filepath, item.DicomInfo.SeriesUID);
                                    else
                                        GenDcmThumbnail.Process(filepath);
                                }
                                catch (Exception ex)
                                {
                                    logger.Error(ex, "生成缩略图失败");
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex.Message, "生成索引文件异常");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, "");
            }

            return imageSeries;
        }

        /// <summary>
        /// Compares the resolved parent of path with the resolved folder, ignoring trailing
        /// separators and letter case. For folder C:\scan, C:\scan\1.2.3 gives true, while
        /// C:\scan\..\x resolves to C:\x, whose parent C:\ does not match.
        /// </summary>
        private static bool IsDirectChildOf(string folder, string path)
        {
            var folderFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var parent = Path.GetDirectoryName(Path.GetFullPath(path));
            return parent != null && string.Equals(
                parent.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
                folderFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 获取目录下的Dicom文件
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public static List<string> GetDicomFiles(string directory)
        {
            var fileList = new List<string>();
            // Takes every file directly in the folder whatever its extension and keeps those with
            // a valid DICOM header, except one named DICOMDIR in any case. The order is whatever
            // Directory.GetFiles returns; nothing is sorted.
            var files = Directory.GetFiles(directory);
            foreach (var file in files)
            {
                if (DicomFile.HasValidHeader(file) &&
                    !string.Equals(Path.GetFileName(file), "DICOMDIR", StringComparison.OrdinalIgnoreCase))
                    fileList.Add(file);
            }

            return fileList;
        }

        /// <summary>
        ///     判断是否为LargeV的Dicom文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsQuanoVioDicomFile(string path)
        {
            if (DicomFile.HasValidHeader(path))
            {
                try
                {
                    var dt = DicomFile.Open(path).Dataset;
                    // The manufacturer must equal "quanovio" ignoring case. A file that has a
                    // valid header but fails to open is logged and gives false, as does a file
                    // with no valid header.
                    return dt.Contains(DicomTag.Manufacturer) &&
                           string.Equals(dt.Get(DicomTag.Manufacturer, ""), "quanovio", StringComparison.CurrentCultureIgnoreCase);
                }
                catch (Exception ex)
                {
                    logger.Error(ex, "读取Dicom文件失败: " + path);
                }
            }

            return false;
        }

        /// <summary>
        /// 获取ImageInfo信息
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public static LvImageInfo GetImageInfo(DicomDataset dataset)
        {
            // Only the UID, accession and tooth-position fields are set; DicomDataItems starts
            // empty and SortType keeps its initial value for the caller to fill.
            var info = new LvImageInfo();
            info.StudyUID = dataset.Get(DicomTag.StudyInstanceUID, "");
            info.SeriesUID = dataset.Get(DicomTag.SeriesInstanceUID, "");
            info.ImageUID = dataset.Get(DicomTag.ImageID, "");
            info.AccessionNO = dataset.Get(DicomTag.AccessionNumber, "");
            if (dataset.Contains(DataConvert.toothPositionTag))
                info.ToothPosition = dataset.Get<string>(DataConvert.toothPositionTag, "");
            return info;
        }

        /// <summary>
        /// 获取ImageHeader信息
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public static LvImageHeader GetImageHeader(DicomDataset dataset)
        {
            // Fills the same patient and acquisition fields as FillDcmItem except ScanType, which
            // is left to the caller. Unlike FillDcmItem, a non-numeric KVP or tube current throws
            // to the caller instead of being logged here.
            var imageHeader = new LvImageHeader();
            var smartvInfo = imageHeader.PatientInfo;
            smartvInfo.PatientUID = dataset.Get(DicomTag.PatientID, "UnknownUid");
            smartvInfo.PatientName = GetDicomTagName(dataset, DicomTag.PatientName);
            smartvInfo.Doctor = GetDicomTagName(dataset, DicomTag.ReferringPhysicianName);
            smartvInfo.Operator = GetDicomTagName(dataset, DicomTag.OperatorsName);
            smartvInfo.PatientIsMale = dataset.Get(DicomTag.PatientSex, "") == "M";
            smartvInfo.CellPhone = dataset.Get(DicomTag.PersonTelephoneNumbers, "");
            smartvInfo.PatientAge = GetPatientAge(dataset);

            imageHeader.Comment = GetDicomTagName(dataset, DicomTag.ImageComments);
            var birthDTI = GetPatientBirth(dataset);
            if (birthDTI != DateTime.MinValue) smartvInfo.PatientBirth = birthDTI;
            // A bad or missing StudyDate is logged and leaves CheckTime at its default while the
            // rest is still filled.
            try
            {
                var time = dataset.Get<string>(DicomTag.StudyTime, "");
                if (time.Contains(".")) time = time.Substring(0, 6);
                imageHeader.CheckTime = DateTime.ParseExact(dataset.Get<string>(DicomTag.StudyDate, 0) + time,
                    new[] { "yyyyMMddHHmmss", "yyyyMMdd" }, CultureInfo.CurrentCulture, DateTimeStyles.None);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, "获取检查日期失败");
            }

            imageHeader.Voltage = Convert.ToSingle(dataset.Get(DicomTag.KVP, "0"));
            imageHeader.Current = Convert.ToSingle(dataset.Get(DicomTag.XRayTubeCurrent, "0"));
            imageHeader.ReconType = GetReconType(dataset);

            return imageHeader;
        }

        /// <summary>
        /// 获取患者生日
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public static DateTime GetPatientBirth(DicomDataset dataset)
        {
            // DateTime.MinValue is the not-found marker that callers test for.
            var birthDTI = DateTime.MinValue;
            var birthdt = dataset.Get<string>(DicomTag.PatientBirthDate, (string)null);
            if (birthdt != null)
                try
                {
                    // Hyphens are removed so both the dashed yyyy-MM-dd form and plain yyyyMMdd
                    // parse; a null provider means the current culture. Any other text leaves
                    // DateTime.MinValue.
                    birthDTI = DateTime.ParseExact(birthdt.Replace("-", ""), "yyyyMMdd", null);
                }
                catch
                {
                }

            return birthDTI;
        }

        /// <summary>
        /// 获取患者年龄
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public static int GetPatientAge(DicomDataset dataset)
        {
            var age = 0;
            try
            {
                // A missing, blank or unparsable age gives 0.
                var ageStr = dataset.Get<string>(DicomTag.PatientAge, (string)null);
                if (!string.IsNullOrWhiteSpace(ageStr))
                {
                    if (ageStr.Contains('Y') || ageStr.Contains('y'))
                    {
                        // Keeps the text before the later of 'Y' and 'y' (IndexOf gives -1 for the
                        // absent one, so Max picks the present one): "045Y" gives "045" and then
                        // 45. Ages in other units such as "006M" fail Convert.ToInt32 and give 0.
                        var maxIndex = Math.Max(ageStr.IndexOf('Y'), ageStr.IndexOf('y'));
                        ageStr = ageStr.Substring(0, maxIndex);
                    }

                    age = Convert.ToInt32(ageStr);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, "获取PatientAge异常");
            }

            return age;
        }

        /// <summary>
        /// 获取Dicom TagName
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static string GetDicomTagName(DicomDataset dataset, DicomTag tag)
        {
            var tagText = "";
            try
            {
                // Reads the raw bytes so the text can be decoded with an explicit encoding; a
                // missing tag gives an empty string.
                var data = dataset.Get(tag, (byte[])null);
                if (data != null)
                {
                    var encoding = Encoding.GetEncoding("GB18030");
                    try
                    {
                        // GB18030 is the fallback. The first Specific Character Set value replaces
                        // it when DicomEncoding can map it, and any failure there keeps the
                        // fallback.
                        encoding = DicomEncoding.GetEncoding(dataset.Get<string>(DicomTag.SpecificCharacterSet, 0));
                    }
                    catch { }
                    // Spaces are trimmed and '^' component separators become spaces, so "A^B "
                    // gives "A B". Any failure in reading or decoding returns the empty string.
                    tagText = encoding.GetString(data).Trim(' ').Replace('^', ' ');
                }
            }
            catch
            {
            }

            return tagText;
        }

        /// <summary>
        /// 获取扫描类型
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="file">some file path</param>
        /// <returns></returns>
        public static GeneralScanType GetScanType(DicomDataset dt, string file = null)
        {
            var scanType = GeneralScanType.None;
            try
            {
                string strId = null;
                // Tries, in order: the ScanType tag as an enum name or number, then the digits of
                // StudyDescription against GetScanTypeDictionary, then, only when file is given, a
                // guess from the folder. The first match returns, and any exception gives None.
                if (dt.Contains(DicomTag.ScanType))
                {
                    strId = dt.Get(DicomTag.ScanType, "");
                    try
                    {
                        scanType = (GeneralScanType)Enum.Parse(typeof(GeneralScanType), strId);
                        return scanType;
                    }
                    catch { }
                }
                //20200701 为支持个业务，增加新的字段来判断
                var dicScanType = GetScanTypeDictionary();
                if (dt.Contains(DicomTag.StudyDescription))
                {
                    try
                    {
                        // All non-digits are stripped, so "Scan 16x16" gives "1616", which is
                        // compared for exact equality with each dictionary value.
                        strId = Regex.Replace(dt.Get(DicomTag.StudyDescription, ""), "[\\D]", "");
                        foreach (var kv in dicScanType)
                            if (strId == kv.Value)
                            {
                                scanType = (GeneralScanType)Enum.Parse(typeof(GeneralScanType), kv.Key);
                                return scanType;
                            }
                    }
                    catch { }
                }

                if (scanType == GeneralScanType.None && !string.IsNullOrWhiteSpace(file))
                {
                    var directoryName = Directory.GetParent(file).FullName;
                    // The count covers every .dcm file in the file's folder, whatever series they
                    // belong to.
                    var count = Directory.GetFiles(directoryName, "*.dcm", SearchOption.TopDirectoryOnly).Length;
                    if (count == 1)
                    {
                        if (dt.Contains(DicomTag.Modality))
                        {
                            // A missing Modality value is treated as CT; an unrecognised one
                            // leaves None here, unlike the list overload.
                            var modality = (dt.Get<string>(DicomTag.Modality)?.Trim()?.ToUpper() ?? "CT");
                            if (modality == "DX" || modality == "CT")
                                scanType = GeneralScanType.ScsDxCustom201;
                            else if (modality == "PX")
                                scanType = GeneralScanType.ScsPqCustom101;
                            else if (modality == "IO" || modality == "CR")
                                scanType = GeneralScanType.S700T501;
                        }
                    }
                    else
                    {
                        var matrixSize = dt.Get(DicomTag.Columns, 0);
                        var pix = DicomReader.ParsePixelSpacing(dt);
                        // Builds a field-of-view code from rounded tenths. With 400 columns and a
                        // first spacing value of 0.4, and a third value of 0.4 over 400 files,
                        // both parts are 16 and the code is "1616", which maps straight to
                        // ScsPqCustom101615 before the dictionary is tried. Math.Round rounds
                        // halves to even, so 16.5 gives 16.
                        var firstFov = Math.Round(matrixSize * pix[0] / 10f).ToString();
                        var secondFov = Math.Round(count * pix[2] / 10f).ToString();
                        strId = firstFov + secondFov;
                        if (strId == "1616")
                        {
                            scanType = GeneralScanType.ScsPqCustom101615;
                            return scanType;
                        }

                        foreach (var kv in dicScanType)
                            if (strId == kv.Value)
                            {
                                scanType = (GeneralScanType)Enum.Parse(typeof(GeneralScanType), kv.Key);
                                return scanType;
                            }
                    }
                }
            }
            catch
            {
                // ignored
            }

            return scanType;
        }

        /// <summary>
        /// 获取扫描类型
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public static GeneralScanType GetScanType(List<string> files)
        {
            var scanType = GeneralScanType.None;
            try
            {
                // Only files[0] is opened, and an empty list throws and is caught, giving None.
                // ScanDicomPath passes the sorted list, so this is the first file in sort order.
                if (!DicomFile.HasValidHeader(files[0])) return scanType;
                DicomDataset dt = DicomFile.Open(files[0]).Dataset;
                string strId = null;
                if (dt.Contains(DicomTag.ScanType))
                {
                    strId = dt.Get(DicomTag.ScanType, "");
                    // Unlike the dataset overload, a blank ScanType or StudyDescription is skipped
                    // before parsing.
                    if (!string.IsNullOrWhiteSpace(strId))
                    {
                        try
                        {
                            scanType = (GeneralScanType)Enum.Parse(typeof(GeneralScanType), strId);
                            return scanType;
                        }
                        catch { }
                    }
                }

                var dicScanType = GetScanTypeDictionary();
                if (dt.Contains(DicomTag.StudyDescription))
                {
                    try
                    {
                        var tmp = dt.Get(DicomTag.StudyDescription, "");
                        if (!string.IsNullOrWhiteSpace(tmp))
                        {
                            strId = Regex.Replace(tmp, "[\\D]", "");
                            foreach (var kv in dicScanType)
                                if (strId == kv.Value)
                                {
                                    scanType = (GeneralScanType)Enum.Parse(typeof(GeneralScanType), kv.Key);
                                    return scanType;
                                }
                        }
                    }
                    catch { }
                }

                if (scanType == GeneralScanType.None)
                {
                    //如果还是没找到,那就自己通过size来判断,将以前已知的信息作为参考型号做缩略图
                    var count = files.Count;
                    // Here the count is the list's length, not the number of .dcm files in the
                    // folder.
                    if (count == 1)
                    {
                        // A single multi-frame file, or a single file without Modality, gives
                        // None. A single-frame file maps by modality, and any modality other than
                        // PX, IO or CR falls back to ScsDxCustom201.
                        if (dt.Get(DicomTag.NumberOfFrames, 0) <= 1 && dt.Contains(DicomTag.Modality))
                        {
                            var modality = (dt.Get<string>(DicomTag.Modality)?.Trim()?.ToUpper() ?? "CT");
                            if (modality == "DX" || modality == "CT")
                                scanType = GeneralScanType.ScsDxCustom201;
                            else if (modality == "PX")
                                scanType = GeneralScanType.ScsPqCustom101;
                            else if (modality == "IO" || modality == "CR")
                                scanType = GeneralScanType.S700T501;
                            else
                                scanType = GeneralScanType.ScsDxCustom201;
                        }
                    }
                    else
                    {
                        // Same field-of-view code as the dataset overload, with the list length as
                        // the slice count.
                        var matrixSize = dt.Get(DicomTag.Columns, 0);
                        var pix = DicomReader.ParsePixelSpacing(dt);
                        var firstFov = Math.Round(matrixSize * pix[0] / 10f).ToString();
                        var secondFov = Math.Round(count * pix[2] / 10f).ToString();
                        strId = firstFov + secondFov;
                        if (strId == "1616")
                        {
                            scanType = GeneralScanType.ScsPqCustom101615;
                            return scanType;
                        }

                        foreach (var kv in dicScanType)
                            if (strId == kv.Value)
                            {
                                scanType = (GeneralScanType)Enum.Parse(typeof(GeneralScanType), kv.Key);
                                return scanType;
                            }
                    }
                }
            }
            catch
            {
                // ignored
            }

            return scanType;
        }

        /// <summary>
        /// 获取重建类型
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static ReconType GetReconType(DicomDataset dt)
        {
            // Order of checks: a Modality of DX or PX (trimmed, case-sensitive) returns at once;
            // then the ReconstructionType tag is parsed as a ReconType name; then the last
            // parenthesised group of SeriesDescription is compared with two fixed labels. With no
            // match, or on any exception, JpegType is returned.
            var type = ReconType.JpegType;
            try
            {
                if (dt.Contains(DicomTag.Modality))
                {
                    var modality = (dt.Get<string>(DicomTag.Modality, (string)null)?.Trim() ?? "CT");
                    if (modality == "DX")
                    {
                        type = ReconType.ScsDx;
                        return type;
                    }

                    if (modality == "PX")
                    {
                        type = ReconType.ScsPq;
                        return type;
                    }
                }

                if (dt.Contains(DicomTag.ReconstructionType))
                {
                    var tmpType = dt.Get(DicomTag.ReconstructionType, "");
                    if (!string.IsNullOrWhiteSpace(tmpType))
                    {
                        try
                        {
                            type = (ReconType)Enum.Parse(typeof(ReconType), tmpType);
                            return type;
                        }
                        catch
                        {
                        }
                    }
                }

                if (dt.Contains(DicomTag.SeriesDescription))
                {
                    var tmpType = dt.Get(DicomTag.SeriesDescription, "");
                    if (!string.IsNullOrWhiteSpace(tmpType))
                    {
                        // The regex captures each "(...)" group; only the last one, brackets
                        // included, is compared.
                        var r = new Regex("\\(([^)]*)\\)");
                        var matches = r.Matches(tmpType);
                        if (matches.Count > 0)
                        {
                            tmpType = matches.OfType<Match>().Last().Value;
                            if (tmpType == "(金属伪影校正图像)")
                                type = ReconType.MarImage;
                            else if (tmpType == "(精细重建图像)") type = ReconType.HdImage;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return type;
        }

        /// <summary>
        /// 获取扫描类型字典
        /// </summary>
        /// <returns>扫描类型名称与其中数字的对应关系</returns>
        public static Dictionary<string, string> GetScanTypeDictionary()
        {
            var dicScanType = new Dictionary<string, string>();
            foreach (var eachEnum in Enum.GetValues(typeof(GeneralScanType)))
            {
                var typeName = eachEnum.ToString();
                // Digits are taken from the text after the first underscore when there is one,
                // otherwise from the whole name: ScsDxCustom201 maps to "201" and S700T501 to
                // "700501". Names with no digits are left out.
                var fov = Regex.Replace(typeName.Contains("_") ? typeName.Substring(typeName.IndexOf('_')) : typeName,
                    "[\\D]", "");
                if (!string.IsNullOrWhiteSpace(fov)) dicScanType.Add(typeName, fov);
            }

            return dicScanType;
        }
    }

    public class LvImageInfo
    {
        /// <summary>
        /// Starts empty, so callers can Add without a null check.
        /// </summary>
        public List<DicomDataItem> DicomDataItems { get; set; } = new List<DicomDataItem>();

        public string StudyUID { get; set; }
        public string SeriesUID { get; set; }
        public string ImageUID { get; set; }
        public string AccessionNO { get; set; }
        public string ToothPosition;
        public string SlicePath { get; set; }

        public string DeviceType { get; set; }
        public string DeviceNum { get; set; }
        public string SoftVersion { get; set; }
        public int PreProcessAlgorithm { get; set; }
        public bool IsEncap { get; set; }

        /// <summary>
        /// Recomputed on every read as a new list of file names, ordered by the field that matches
        /// SortType.
        /// </summary>
        public List<string> SortDicomFiles
        {
            get
            {
                if (SortType == SortTypeEnum.SliceLocation)
                    return DicomDataItems.OrderBy(x => x.SliceLocation).Select(x => x.DcmFileName).ToList();
                if (SortType == SortTypeEnum.InstanceNumber)
                    return DicomDataItems.OrderBy(x => x.InstanceNumber).Select(x => x.DcmFileName).ToList();
                if (SortType == SortTypeEnum.ImagePositionPatient)
                    return DicomDataItems.OrderBy(x => x.ImagePositionPatient).Select(x => x.DcmFileName).ToList();
                // Fallback when SortType matches none of the three keys: shorter names come first,
                // then names are compared, so img2.dcm precedes img10.dcm.
                return DicomDataItems.OrderBy(x => x.DcmFileName.Length).ThenBy(x => x.DcmFileName).Select(x => x.DcmFileName)
                    .ToList();
            }
        }

        public SortTypeEnum SortType { get; set; }
        public Bitmap DcmBitmap { get; set; }

        public decimal DAP { get; set; }
    }

    /// <summary>
    /// One series: its header, its UIDs with the per-file entries, and HeaderPath, the file whose
    /// tags filled the header.
    /// </summary>
    public class LvSeriesDataInfo
    {
        public LvImageHeader ImageHeader { get; set; } = new LvImageHeader();
        public LvImageInfo DicomInfo { get; set; } = new LvImageInfo();

        public string HeaderPath { get; set; }
    }

    /// <summary>
    /// One file of a series; only the sort field chosen for the series is filled, and the other two
    /// stay 0.
    /// </summary>
    public class DicomDataItem
    {
        public string DcmFileName { get; set; }
        public float SliceLocation { get; set; }

        public float ImagePositionPatient { get; set; }
        public int InstanceNumber { get; set; }
    }
}

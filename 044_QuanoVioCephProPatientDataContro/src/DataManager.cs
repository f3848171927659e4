/*
 * Finds and opens imaging data for the patient list. A folder scan collects every header.xml and
 * every .dcm file under a root, skipping listed folders, and turns each into a DataInfo whose
 * header carries the image path, storage kind and group. The two single-file loaders do the same
 * for one chosen .raw or .dcm. The folder exclusions live in a static list that LoadDataItem
 * clears and refills before the recursive search reads it, so the search helpers depend on being
 * called from inside it. Each returned item also triggers thumbnail generation for its folder, and
 * problems the user must see are shown in message boxes.
 */
using DevExpress.XtraEditors;
using Dicom;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.DicomLibrary.Utility;
using QuanoVio.ImageUtility;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.DataType.ScsDpc;
using QuanoVio.Interface.FilePath.ItemPath;
using QuanoVio.Interface.LvImageFormat;
using QuanoVio.Interface.Serialize;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace QuanoVio.CephPro.PatientDataControl
{
    public class DataManager
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Folders to skip during the recursive search, compared as exact path strings against what
        /// Directory.GetDirectories yields. Being static, it is shared by all callers and holds
        /// only the list passed to the latest LoadDataItem call.
        /// </summary>
        private static List<string> exceptionDirectory = new List<string>();
        /// <summary>
        /// 加载文件夹中目标文件
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        static List<string> SearchAllHeaderXMLs(string dir)
        {
            // The pattern has no wildcard, so only files named exactly header.xml match, at any
            // depth under dir.
            return GetFiles(dir, "header.xml");
        }
        static List<string> SearchAllDcmFiles(string dir)
        {
            return GetFiles(dir, "*.dcm");
        }
        /// <summary>
        /// Depth-first walk: first the files of this folder, then each subfolder in turn. An
        /// excluded folder and everything below it yield nothing. An unreadable folder's access
        /// error is swallowed here, so its sibling folders are still searched, and files already
        /// added at this level are kept. Other IO errors are not caught and leave the method.
        /// </summary>
        static List<string> GetFiles(string path, string pattern)
        {
            var files = new List<string>();
            try
            {
                if (exceptionDirectory.Contains(path)) return files;
                files.AddRange(Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly));
                foreach (string directory in Directory.GetDirectories(path))
                {
                    files.AddRange(GetFiles(directory, pattern));
                }
            }
            catch (UnauthorizedAccessException)
            { }
            return files;
        }
        /// <summary>
        /// 加载文件夹中数据项
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static List<DataInfo> LoadDataItem(string dir, Action<double> callBack, List<string> exception)
        {
            // Returns an empty list when dir is missing (after a message), when nothing matches,
            // or when every file fails. callBack gets progress as a fraction of all found files;
            // exception lists folders to skip and may be null. The static list is cleared before
            // the existence check, so a previous call's exclusions never apply to this one.
            exceptionDirectory.Clear();
            List<DataInfo> dataInfoList = new List<DataInfo>();
            if (Directory.Exists(dir))
            {
                if (exception != null && exception.Count > 0) exceptionDirectory.AddRange(exception);
                List<string> fileList = SearchAllHeaderXMLs(dir);
                List<string> dcmList = SearchAllDcmFiles(dir);

                if (fileList.Count + dcmList.Count == 0)
                {
                    // With an exclusion list in force an empty result stays silent; the hint
                    // appears only for an unfiltered scan.
                    if (exceptionDirectory.Count == 0)
                        XtraMessageBox.Show(I18N.I18N._("未找到符合要求的数据！请导入dicom、raw（CT）格式的数据或者从软件导出的病历"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Progress counts header and DICOM files together. For 2 headers and 3 .dcm
                    // files maxNum is 5 and the reports run 0.2, 0.4, 0.6, 0.8, 1.0. oldValue
                    // advances for every file, so a failed header leaves a gap rather than
                    // shifting later values.
                    int maxNum = fileList.Count + dcmList.Count;
                    int oldValue = 1;
                    if (fileList.Count > 0)
                    {
                        foreach (var file in fileList)
                        {
                            try
                            {
                                DataInfo dataItemInfo = new DataInfo();
                                LvImageHeader imageHeader = LvXmlSerializer.Deserialize<LvImageHeader>(file);
                                string xmlDirectory = Path.GetDirectoryName(file);
                                if (GeneralScanTypeHelper.Is2DScan(imageHeader.ScanType.Value))
                                {
                                    imageHeader.DataType = LvDataType.Slice;
                                    imageHeader.PatientInfo.ImageDir = Path.Combine(xmlDirectory, "single.raw");
                                }
                                else
                                {
                                    imageHeader.DataType = LvDataType.Volume;
                                    imageHeader.PatientInfo.ImageDir = xmlDirectory;
                                }
                                imageHeader.DataStorageType = LvDataStorageType.Local;//.Xml解析出来的数据格式均为本地数据
                                // Thumbnail generation runs before the item is added, so if it
                                // throws the item is dropped and only the log records it.
                                ThumbnailHelper.GenThumbnail(ImageItemPath.GetImagePathFrom(xmlDirectory));

                                dataItemInfo.DataImageHeader = imageHeader;
                                dataItemInfo.DataType = FileGroup.Raw;
                                dataInfoList.Add(dataItemInfo);

                                // For header files, progress is reported only after the header has
                                // been parsed and added.
                                if (callBack != null) callBack((double)oldValue / maxNum);
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex, "解析数据信息失败");
                            }
                            oldValue++;
                        }
                    }
                    if (dcmList.Count > 0)
                    {
                        // Study UIDs already seen. Only the first readable file of each study
                        // becomes an item; files with no study UID are skipped, though they still
                        // count toward progress.
                        List<string> studyUIDs = new List<string>();
                        foreach (var file in dcmList)
                        {
                            try
                            {
                                string studyUID = DicomUtils.GetStudyInstanceUID(file);
                                if (!string.IsNullOrEmpty(studyUID) && !studyUIDs.Contains(studyUID))
                                {
                                    LvImageHeader imageHeader = null;
                                    LvImageInfo lvImageInfo = new LvImageInfo();
                                    DicomUtils.FillDcmItem(file, ref imageHeader, ref lvImageInfo);
                                    DataInfo dataItemInfo = new DataInfo();

                                    string xmlDirectory = Path.GetDirectoryName(file);
                                    // The file is opened a second time just to read Modality; a
                                    // missing tag yields an empty string instead of an exception.
                                    var modality = DicomFile.Open(file).Dataset.Get(DicomTag.Modality, string.Empty);
                                    dataItemInfo.FileExpand = modality;
                                    dataItemInfo.SeriesUID = lvImageInfo.SeriesUID;

                                    // In a folder scan a DICOM item always points at the single
                                    // file, whether 2D or volume, and the header's DataType is
                                    // left as FillDcmItem set it.
                                    imageHeader.PatientInfo.ImageDir = file;
                                    imageHeader.DataStorageType = LvDataStorageType.Dcm;
                                    ThumbnailHelper.GenThumbnail(DcmItemPath.GetImagePathFrom(xmlDirectory));

                                    dataItemInfo.DataImageHeader = imageHeader;
                                    dataItemInfo.DataType = FileGroup.DCM;
                                    studyUIDs.Add(lvImageInfo.StudyUID);
                                    dataInfoList.Add(dataItemInfo);
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex, "解析数据信息失败");
                            }
                            // Reported for every DICOM file, including skipped duplicates and
                            // failures, so when DICOM files exist the last report is always 1.0.
                            if (callBack != null) callBack((double)oldValue / maxNum);
                            oldValue++;
                        }
                    }
                }
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._("路径不存在"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            return dataInfoList;
        }

        /// <summary>
        /// 加载指定文件
        /// </summary>
        /// <param name="filePath">文件路径，支持dcm和熊猫格式的raw</param>
        /// <returns></returns>
        public static LvImageHeader LoadFileNew(string filePath, out FileGroup dataType, out string fileExpand, out string seriesUID)
        {
            // Also returns the DICOM Modality value as fileExpand and the series UID; both stay
            // empty for .raw input or failure. Returns null with dataType New when the file is
            // missing, has another extension, is a .raw without header.xml beside it, or is a
            // DICOM file for which FillDcmItem leaves the header null.
            LvImageHeader imageHeader = null;
            dataType = FileGroup.New;
            fileExpand = string.Empty;
            seriesUID = string.Empty;


            if (File.Exists(filePath))
            {
                FileInfo fileInfo = new FileInfo(filePath);
                // Extensions are compared after lowering, so .RAW and .Dcm are accepted too.
                bool isRaw = fileInfo.Extension.ToLower() == ".raw";
                bool isDcm = fileInfo.Extension.ToLower() == ".dcm";
                string fileFold = fileInfo.DirectoryName;
                if (isRaw)
                {
                    // Any .raw in a folder is accepted, and the header always comes from
                    // header.xml beside it. For 2D scans ImageDir is set to single.raw whichever
                    // .raw was chosen. No message is shown when that header is missing.
                    string rawPath = Path.Combine(fileFold, "header.xml");
                    if (File.Exists(rawPath))
                    {
                        // Deserialization errors are not caught here and reach the caller.
                        imageHeader = LvXmlSerializer.Deserialize<LvImageHeader>(rawPath);

                        if (GeneralScanTypeHelper.Is2DScan(imageHeader.ScanType.Value))
                        {
                            imageHeader.DataType = LvDataType.Slice;
                            imageHeader.PatientInfo.ImageDir = Path.Combine(fileFold, "single.raw");
                        }
                        else
                        {
                            imageHeader.DataType = LvDataType.Volume;
                            imageHeader.PatientInfo.ImageDir = fileFold;
                        }
                        dataType = FileGroup.Raw;
                        imageHeader.DataStorageType = LvDataStorageType.Local;//.Xml解析出来的数据格式均为本地数据
                        ThumbnailHelper.GenThumbnail(ImageItemPath.GetImagePathFrom(fileFold));
                    }
                }
                else if (isDcm)
                {
                    LvImageInfo lvImageInfo = new LvImageInfo();
                    DicomUtils.FillDcmItem(filePath, ref imageHeader, ref lvImageInfo);
                    if (imageHeader != null)
                    {
                        string modality = DicomFile.Open(filePath).Dataset.Get(DicomTag.Modality, string.Empty);
                        fileExpand = modality;
                        seriesUID = lvImageInfo.SeriesUID;
                        // For a single DICOM file a 2D scan points at the file itself, while a
                        // volume points at the containing folder.
                        if (GeneralScanTypeHelper.Is2DScan(imageHeader.ScanType.Value))
                        {
                            imageHeader.DataType = LvDataType.Slice;
                            imageHeader.PatientInfo.ImageDir = filePath;
                        }
                        else
                        {
                            imageHeader.DataType = LvDataType.Volume;
                            imageHeader.PatientInfo.ImageDir = fileFold;
                        }
                        dataType = FileGroup.DCM;
                        imageHeader.DataStorageType = LvDataStorageType.Dcm;
                        ThumbnailHelper.GenThumbnail(DcmItemPath.GetImagePathFrom(fileFold));
                    }
                }
                else
                {
                    XtraMessageBox.Show(I18N.I18N._("数据格式不正确"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._("文件不存在"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return imageHeader;
        }


        /// <summary>
        /// 加载指定文件
        /// </summary>
        /// <param name="filePath">文件路径，支持dcm和熊猫格式的raw</param>
        /// <returns></returns>
        public static LvImageHeader LoadFile(string filePath, out FileGroup dataType)
        {
            // Follows the same branches and results as LoadFileNew, without the Modality and
            // series outputs. It returns null with dataType New in the same cases, and likewise
            // shows no message for a .raw whose folder lacks header.xml.
            LvImageHeader imageHeader = null;
            dataType = FileGroup.New;
            if (File.Exists(filePath))
            {
                FileInfo fileInfo = new FileInfo(filePath);
                bool isRaw = fileInfo.Extension.ToLower() == ".raw";
                bool isDcm = fileInfo.Extension.ToLower() == ".dcm";
                string fileFold = fileInfo.DirectoryName;
                if (isRaw)
                {
                    string rawPath = Path.Combine(fileFold, "header.xml");
                    if (File.Exists(rawPath))
                    {
                        imageHeader = LvXmlSerializer.Deserialize<LvImageHeader>(rawPath);

                        if (GeneralScanTypeHelper.Is2DScan(imageHeader.ScanType.Value))
                        {
                            imageHeader.DataType = LvDataType.Slice;
                            imageHeader.PatientInfo.ImageDir = Path.Combine(fileFold, "single.raw");
                        }
                        else
                        {
                            imageHeader.DataType = LvDataType.Volume;
                            imageHeader.PatientInfo.ImageDir = fileFold;
                        }
                        dataType = FileGroup.Raw;
                        imageHeader.DataStorageType = LvDataStorageType.Local;//.Xml解析出来的数据格式均为本地数据
                        ThumbnailHelper.GenThumbnail(ImageItemPath.GetImagePathFrom(fileFold));
                    }
                }
                else if (isDcm)
                {
                    LvImageInfo lvImageInfo = new LvImageInfo();
                    DicomUtils.FillDcmItem(filePath, ref imageHeader, ref lvImageInfo);
                    if (imageHeader != null)
                    {
                        if (GeneralScanTypeHelper.Is2DScan(imageHeader.ScanType.Value))
                        {
                            imageHeader.DataType = LvDataType.Slice;
                            imageHeader.PatientInfo.ImageDir = filePath;
                        }
                        else
                        {
                            imageHeader.DataType = LvDataType.Volume;
                            imageHeader.PatientInfo.ImageDir = fileFold;
                        }
                        dataType = FileGroup.DCM;
                        imageHeader.DataStorageType = LvDataStorageType.Dcm;
                        ThumbnailHelper.GenThumbnail(DcmItemPath.GetImagePathFrom(fileFold));
                    }
                }
                else
                {
                    XtraMessageBox.Show(I18N.I18N._("数据格式不正确"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                XtraMessageBox.Show(I18N.I18N._("文件不存在"), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return imageHeader;
        }
    }

    /// <summary>
    /// One entry of a folder scan. DataType separates raw headers from DICOM. FileExpand holds the
    /// Modality and SeriesUID the series for DICOM entries; both stay null for raw entries, which
    /// never set them.
    /// </summary>
    public class DataInfo
    {
        public LvImageHeader DataImageHeader { get; set; }

        public FileGroup DataType { get; set; }

        public string FileExpand { get; set; }

        public string SeriesUID { get; set; }
    }
}

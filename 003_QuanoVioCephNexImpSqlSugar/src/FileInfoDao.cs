/*
 * Reads and writes the records behind patient images. These are FileInfo rows, the PatientFiles
 * and StageFiles rows that link files to patients and stage records, the FileIpsExpansion rows,
 * the FileDetailInfo children, and the DictType entry whose Key matches a file's Type. Read
 * methods join these tables through the inherited DB client and keep rows whose IsDelete is 0.
 * They project the result into FileInfoVO and often fill FileIpsExpansionVO and RefRecord with
 * further queries, one per returned row. Most column-level writes stamp ServerDate() and
 * GlobalVariable.CerphNexUserId. Writes spanning several tables share one DB transaction that is
 * rolled back when any step throws.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.PatientManage;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// Data access for image files, built on DataBaseContext&lt;FileInfo&gt;, which supplies the DB
    /// client and the ServerDate() used throughout. Every transaction begun here runs on that same
    /// client, and Dispose releases it, so an instance must not be used after disposal.
    /// </summary>
    public class FileInfoDao : DataBaseContext<FileInfo>, IDisposable
    {
        /// <summary>
        /// One NLog logger for the whole class, named after it. Every catch block writes the
        /// exception here with a short message and then rethrows it, so failures are both recorded
        /// and still seen by the caller.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Releases the DB client inherited from the base context. Nothing here recreates it, so
        /// every later query on this instance would run against a disposed client.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }

        /// <summary>
        /// 根据fileId获取文件ips相关信息
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public List<FileIpsExpansionVO> GetIpsFilesInfo(string fileId)
        {
            List<FileIpsExpansionVO> dataSourceList = new List<FileIpsExpansionVO>();

            // Loads every live FileIpsExpansion row for the file, and the list is empty when there
            // is none. Every caller in this class takes FirstOrDefault, so a file with several
            // live ips rows shows only one of them, and which one depends on the database's row
            // order.
            var dataSourceModels = DB.Queryable<FileIpsExpansion>().Where(p => p.IsDelete == 0 && p.FileId == fileId).ToList();
            // Copies the entity field by field. The entity's AutoSoftLine feeds the VO's
            // differently cased AutoSoftline. A column added to FileIpsExpansion reaches callers
            // only if it is also added to this initializer.
            return dataSourceModels.Select(c => new FileIpsExpansionVO
            {
                Id = c.Id,
                FileId = c.FileId,
                AutoSoftline = c.AutoSoftLine,
                Createtime = c.Createtime,
                CreateUserId = c.CreateUserId,
                Current = c.Current,
                HistoryPath = c.HistoryPath,
                Is3d = c.Is3d,
                IsDelete = c.IsDelete,
                LastMethodId = c.LastMethodId,
                MethodScreenshotPath = c.MethodScreenshotPath,
                ScreenType = c.ScreenType,
                Updatetime = c.Updatetime,
                UpdateUserId = c.UpdateUserId,
                Voltage = c.Voltage,
                XSpacing = c.XSpacing,
                YSpacing = c.YSpacing,
                IsSynchro = c.IsSynchro,
                Md5 = c.Md5,
                HistoryColorStr = c.HistoryColorStr
            }).ToList();
        }

        /// <summary>
        /// 根据StageId获取StageInfo信息
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        private List<StageVO> GetStageVOsInfo(string stageId)
        {
            List<StageVO> dataSourceList = new List<StageVO>();
            // Looks the stage up by Id among live rows only. A deleted or missing stage gives an
            // empty list, which callers turn into a null RefRecord through FirstOrDefault.
            var dataSourceModels = DB.Queryable<Stage>().Where(p => p.IsDelete == 0 && p.Id == stageId).ToList();
            // Copies the Stage columns the VO carries, including PatientId. The image queries
            // below copy that PatientId onto FileInfoVO.PatientId after attaching the stage as
            // RefRecord.
            return dataSourceModels.Select(d => new StageVO
            {
                Id = d.Id,
                AnteriorTeeth = d.AnteriorTeeth,
                CheckInfo = d.CheckInfo,
                CoveringLength = d.CoveringLength,
                Createtime = d.Createtime,
                CreateUserId = d.CreateUserId,
                FaceType = d.FaceType,
                IsDelete = d.IsDelete,
                LeftAngleType = d.LeftAngleType,
                LeftCanineRelationship = d.LeftCanineRelationship,
                LowerMidlineRelationship = d.LowerMidlineRelationship,
                MessureResult = d.MessureResult,
                Name = d.Name,
                PatientId = d.PatientId,
                Remark = d.Remark,
                RightAngleType = d.RightAngleType,
                RightCanineRelationship = d.RightCanineRelationship,
                StageType = d.StageType,
                Updatetime = d.Updatetime,
                UpdateUserId = d.UpdateUserId,
                UpperMidlineRelationship = d.UpperMidlineRelationship,
                VisitTime = d.VisitTime,
                IsSynchro = d.IsSynchro
            }).ToList();
        }

        /// <summary>
        /// Returns the live patient whose Id equals ptId, or null when no row matches or the
        /// matching row is marked deleted. The whole match list is loaded before the first element
        /// is taken.
        /// </summary>
        public Patient GetPatient(string ptId)
        {
            var patientModels = DB.Queryable<Patient>().Where(p => p.IsDelete == 0 && p.Id == ptId).ToList();
            return patientModels.FirstOrDefault();
        }

        /// <summary>
        /// 初始化获取图像列表
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        public List<FileInfoVO> GetImagesByRecordID(string stageId)
        {
            try
            {
                // Starts from the stage's links. Both inner joins must succeed: the linked
                // FileInfo must exist and be live, and its Type must match a live DictType Key
                // whose Group is not 10, 11, 12 or 13. A link failing either test is simply absent
                // from the result. FileIndex and IndexGroup come from that dictionary row, StageId
                // from the link, and PhotingTime falls back to Createtime when the file has none.
                var fileInfoVOOriginal = DB.Queryable<StageFiles>()
                    .InnerJoin<FileInfo>((a, b) => a.FileId == b.Id && b.IsDelete == 0)
                    .InnerJoin<DictType>((a, b, c) => b.Type == c.Key && c.IsDelete == 0 && c.Group != 10 && c.Group != 11 && c.Group != 12 && c.Group != 13)
                    .Where((a, b) => a.StageId == stageId && a.IsDelete == 0 && !string.IsNullOrEmpty(b.Id))
                .Select((a, b, c) => new FileInfoVO
                {
                    Id = b.Id,
                    UpdateUserId = b.UpdateUserId,
                    Updatetime = b.Updatetime,
                    Createtime = b.Createtime,
                    CreateUserId = b.CreateUserId,
                    DataSource = b.DataSource,
                    Expand = b.Expand,
                    FileGroup = b.FileGroup,
                    FileLibraryId = b.FileLibraryId,
                    Filename = b.Filename,
                    IsDelete = b.IsDelete,
                    IsMosaic = b.IsMosaic,
                    Md5 = b.Md5,
                    Path = b.Path,
                    StageId = a.StageId,
                    PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                    Thumbnail = b.Thumbnail,
                    Type = b.Type,
                    IsSynchro = b.IsSynchro,
                    FileserviceId = b.FileserviceId,
                    FileDetailInfoId = b.FileDetailInfoId,
                    FileSize = b.FileSize,
                    FileIndex = c.Index,
                    IndexGroup = c.Group,
                    LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                    FileSyncState = b.FileSyncState,
                    LocalMosaicPath = b.LocalMosaicPath,
                    FileRotate = b.FileRotate
                }).ToList();

                var sql = DB.Queryable<StageFiles>()
                    .InnerJoin<FileInfo>((a, b) => a.FileId == b.Id && b.IsDelete == 0)
                    .InnerJoin<DictType>((a, b, c) => b.Type == c.Key && c.IsDelete == 0 && c.Group != 10 && c.Group != 11 && c.Group != 12 && c.Group != 13)
                    .Where((a, b) => a.StageId == stageId && b.CreateUserId == GlobalVariable.CerphNexUserId && a.IsDelete == 0 && !string.IsNullOrEmpty(b.Id)).Select("b.*").ToSqlString();

                // Each row is enriched by two more queries, so a stage with 5 files costs 10 extra
                // round trips after the join. The stage is read again for every row even though
                // stageId is the same throughout, and the ips row is fetched by each file's Id.
                foreach (var s in fileInfoVOOriginal)
                {
                    s.RefRecord = GetStageVOsInfo(stageId).FirstOrDefault();
                    // PatientId comes from the stage record rather than from a PatientFiles link,
                    // so every row of this result carries the patient that owns the stage.
                    s.PatientId = s.RefRecord.PatientId;

                    // Attaches at most one ips row. A file without a live FileIpsExpansion row
                    // keeps a null FileIpsExpansionVO.
                    s.FileIpsExpansionVO = GetIpsFilesInfo(s.Id).FirstOrDefault();
                }

                return fileInfoVOOriginal;
            }
            catch (Exception ex)
            {
                // The message is logged together with the exception, and the same exception object
                // is rethrown to the caller.
                logger.Error(ex, "获取图像列表失败");
                throw ex;
            }
        }

        /// <summary>
        /// 初始化获取图像列表Bystage
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        public int GetFileInfosCountByStage(string stageId)
        {
            try
            {
                // Counts live StageFiles links for the stage and does not join FileInfo or
                // DictType. The number can therefore be larger than the length of
                // GetImagesByRecordID for the same stage, whose inner joins also drop links to
                // deleted files and files in dictionary groups 10 to 13. The rows are loaded and
                // counted in memory.
                return DB.Queryable<StageFiles>().Where(a => a.StageId == stageId && a.IsDelete == 0).ToList().Count;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取图像列表数量失败");
                throw ex;
            }
        }


        /// <summary>
        /// 联合StageFiles和文件表查询形成该阶段对应FileInfo及对应type之类其他，没有匹配的就null
        /// </summary>
        /// <param name="stageIds"></param>
        /// <returns></returns>
        public List<FileInfoVO> GetFilesByRecordIdWithNoOthers(List<string> stageIds)
        {
            try
            {
                // The Contains on stageIds becomes an IN over all listed stages, so one call
                // covers several stages. Both joins are left joins, so every live link survives. A
                // link to a deleted or missing file yields a row whose file fields, Id included,
                // are null but whose StageId is set. Example: stages [S1, S2], where S1 links a
                // deleted file, gives one such row for S1. A file whose Type has no live DictType
                // entry keeps its data with null FileIndex and IndexGroup. No dictionary group is
                // excluded, and no ips or stage record is attached.
                var record = DB.Queryable<StageFiles>()
                    .LeftJoin<FileInfo>((a, b) => a.FileId == b.Id && b.IsDelete == 0)
                    .LeftJoin<DictType>((a, b, c) => b.Type == c.Key && c.IsDelete == 0)
                    .Where((a, b) => stageIds.Contains(a.StageId) && a.IsDelete == 0)
                .Select((a, b, c) => new FileInfoVO
                {
                    Id = b.Id,
                    UpdateUserId = b.UpdateUserId,
                    Updatetime = b.Updatetime,
                    Createtime = b.Createtime,
                    CreateUserId = b.CreateUserId,
                    DataSource = b.DataSource,
                    Expand = b.Expand,
                    FileGroup = b.FileGroup,
                    FileLibraryId = b.FileLibraryId,
                    Filename = b.Filename,
                    IsDelete = b.IsDelete,
                    IsMosaic = b.IsMosaic,
                    Md5 = b.Md5,
                    Path = b.Path,
                    StageId = a.StageId,
                    PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                    Thumbnail = b.Thumbnail,
                    Type = b.Type,
                    IsSynchro = b.IsSynchro,
                    FileserviceId = b.FileserviceId,
                    FileDetailInfoId = b.FileDetailInfoId,
                    FileSize = b.FileSize,
                    FileIndex = c.Index,
                    IndexGroup = c.Group,
                    LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                    FileSyncState = b.FileSyncState,
                    LocalMosaicPath = b.LocalMosaicPath,
                    FileRotate = b.FileRotate
                }).ToList();

                return record;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取图像列表失败");
                throw ex;
            }
        }

        /// <summary>
        /// 联合Stage和PatientFiles查询关联无关联的FileInfo
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public List<FileInfoVO> GetFileInfoWithNoStageByPatientId(string patientId)
        {
            try
            {
                // Finds the patient's files that no live StageFiles row points to. The left join
                // to StageFiles is matched on FileId, and the Where keeps only rows where that
                // join found nothing (d.Id empty), so StageId is null in every returned row. The
                // PatientFiles link must be live, while the FileInfo and DictType joins may come
                // back empty.
                List<FileInfoVO> noSourceList = DB.Queryable<PatientFiles>()
                    .LeftJoin<FileInfo>((a, b) => a.FileId == b.Id && b.IsDelete == 0)
                    .LeftJoin<DictType>((a, b, c) => b.Type == c.Key && c.IsDelete == 0)
                    .LeftJoin<StageFiles>((a, b, c, d) => d.FileId == a.FileId && d.IsDelete == 0)
                    .Where((a, b, c, d) => a.PatientId == patientId && string.IsNullOrEmpty(d.Id) && a.IsDelete == 0)
                .Select((a, b, c, d) => new FileInfoVO
                {
                    Id = b.Id,
                    UpdateUserId = b.UpdateUserId,
                    Updatetime = b.Updatetime,
                    Createtime = b.Createtime,
                    CreateUserId = b.CreateUserId,
                    DataSource = b.DataSource,
                    Expand = b.Expand,
                    FileGroup = b.FileGroup,
                    FileLibraryId = b.FileLibraryId,
                    Filename = b.Filename,
                    IsDelete = b.IsDelete,
                    IsMosaic = b.IsMosaic,
                    Md5 = b.Md5,
                    Path = b.Path,
                    PatientId = a.PatientId,
                    StageId = d.StageId,
                    PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                    Thumbnail = b.Thumbnail,
                    Type = b.Type,
                    IsSynchro = b.IsSynchro,
                    FileserviceId = b.FileserviceId,
                    FileDetailInfoId = b.FileDetailInfoId,
                    FileSize = b.FileSize,
                    FileIndex = c.Index,
                    IndexGroup = c.Group,
                    LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                    FileSyncState = b.FileSyncState,
                    LocalMosaicPath = b.LocalMosaicPath,
                    FileRotate = b.FileRotate
                }).ToList();

                // Removes rows whose FileInfo was deleted or missing, since the left join left
                // their Id null. Example: a patient whose links point to F1 (linked to a stage),
                // F2 (no stage) and F3 (file deleted) gets only F2. F1 goes in the query, and F3
                // goes here.
                noSourceList = noSourceList.FindAll(p => !string.IsNullOrEmpty(p.Id));
                foreach (var fi in noSourceList)
                {
                    // One extra query per remaining file attaches its first live ips row, or null
                    // when there is none.
                    fi.FileIpsExpansionVO = GetIpsFilesInfo(fi.Id).FirstOrDefault();
                }
                return noSourceList;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "根据患者id查询文件相关信息");
                throw ex;
            }
        }

        public List<FileInfoVO> GetFileInfoByPatientIdList(List<string> ptIdList)
        {
            try
            {
                // Loads live PatientFiles links for every patient in ptIdList through one IN
                // condition. There is no DictType or StageFiles join, so FileIndex, IndexGroup and
                // StageId keep their defaults. The left join keeps links whose file is deleted or
                // missing as rows with null file fields, and they are not filtered out before the
                // ips loop below.
                List<FileInfoVO> noSourceList = DB.Queryable<PatientFiles>()
                    .LeftJoin<FileInfo>((a, b) => a.FileId == b.Id && b.IsDelete == 0)
                    .Where((a, b) => ptIdList.Contains(a.PatientId) && a.IsDelete == 0)
                .Select((a, b) => new FileInfoVO
                {
                    Id = b.Id,
                    UpdateUserId = b.UpdateUserId,
                    Updatetime = b.Updatetime,
                    Createtime = b.Createtime,
                    CreateUserId = b.CreateUserId,
                    DataSource = b.DataSource,
                    Expand = b.Expand,
                    FileGroup = b.FileGroup,
                    FileLibraryId = b.FileLibraryId,
                    Filename = b.Filename,
                    IsDelete = b.IsDelete,
                    IsMosaic = b.IsMosaic,
                    Md5 = b.Md5,
                    Path = b.Path,
                    PatientId = a.PatientId,
                    PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                    Thumbnail = b.Thumbnail,
                    Type = b.Type,
                    IsSynchro = b.IsSynchro,
                    FileserviceId = b.FileserviceId,
                    FileDetailInfoId = b.FileDetailInfoId,
                    FileSize = b.FileSize,
                    LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                    FileSyncState = b.FileSyncState,
                    LocalMosaicPath = b.LocalMosaicPath,
                    FileRotate = b.FileRotate
                }).ToList();
                // Runs one ips query per returned row, including any row whose file part is null.
                foreach (var fi in noSourceList)
                {
                    fi.FileIpsExpansionVO = GetIpsFilesInfo(fi.Id).FirstOrDefault();
                }
                return noSourceList;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "根据患者id查询文件相关信息");
                throw ex;
            }
        }
        /// <summary>
        /// 通过患者信息查询阶段病历文件列表
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public List<FileInfoVO> GetFileInfoByPatientId(string patientId)
        {
            try
            {
                // Returns every live PatientFiles link of the patient whether or not the file
                // belongs to a stage. StageFiles is not joined, so StageId stays unset. Dictionary
                // data fills FileIndex and IndexGroup when the file's Type has a live DictType
                // entry, and left-joined deleted or missing files appear with null file fields.
                List<FileInfoVO> noSourceList = DB.Queryable<PatientFiles>()
                    .LeftJoin<FileInfo>((a, b) => a.FileId == b.Id && b.IsDelete == 0)
                    .LeftJoin<DictType>((a, b, c) => b.Type == c.Key && c.IsDelete == 0)
                    .Where((a, b) => a.PatientId == patientId && a.IsDelete == 0)
                .Select((a, b, c) => new FileInfoVO
                {
                    Id = b.Id,
                    UpdateUserId = b.UpdateUserId,
                    Updatetime = b.Updatetime,
                    Createtime = b.Createtime,
                    CreateUserId = b.CreateUserId,
                    DataSource = b.DataSource,
                    Expand = b.Expand,
                    FileGroup = b.FileGroup,
                    FileLibraryId = b.FileLibraryId,
                    Filename = b.Filename,
                    IsDelete = b.IsDelete,
                    IsMosaic = b.IsMosaic,
                    Md5 = b.Md5,
                    Path = b.Path,
                    PatientId = a.PatientId,
                    PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                    Thumbnail = b.Thumbnail,
                    Type = b.Type,
                    IsSynchro = b.IsSynchro,
                    FileserviceId = b.FileserviceId,
                    FileDetailInfoId = b.FileDetailInfoId,
                    FileSize = b.FileSize,
                    FileIndex = c.Index,
                    IndexGroup = c.Group,
                    LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                    FileSyncState = b.FileSyncState,
                    LocalMosaicPath = b.LocalMosaicPath,
                    FileRotate = b.FileRotate
                }).ToList();
                // Attaches the first live ips row of each file with one query per row.
                foreach (var fi in noSourceList)
                {
                    fi.FileIpsExpansionVO = GetIpsFilesInfo(fi.Id).FirstOrDefault();
                }
                return noSourceList;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "根据患者id查询文件相关信息");
                throw ex;
            }
        }
        /// <summary>
        /// 通过患者信息查询阶段病历文件列表
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public List<FileInfoVO> GetFileInfoByPtIdAndSmartVType(string patientId, int smartVType)
        {
            try
            {
                // These four SmartV image types are removed from every result of this method,
                // whatever smartVType is. The list holds each enum member's GetHashCode value, and
                // the query compares those integers with FileInfo.Type through an SQL NOT IN.
                List<int> unContains = new List<int>() {
                    ImageTypeEnum.SmartVThreeDModel.GetHashCode() ,
                    ImageTypeEnum.SmartVElements.GetHashCode(),
                    ImageTypeEnum.SmartVOriginalImage.GetHashCode(),
                    ImageTypeEnum.SmartVExplainImage.GetHashCode()
                };
                // The inner join keeps only live files. The left joins can multiply rows: a file
                // whose dictionary key has two DictTypeClassRelation rows, or two StageFiles rows,
                // appears once per combination. The StageFiles join matches on FileId alone with
                // no IsDelete condition. The WhereIF adds d.DictTypeClassId == smartVType only
                // when smartVType > 0. With 0 or below, files of every class, and files with no
                // class relation, are returned. A positive value drops files without a matching
                // relation, and SmartVFileType reports the class that matched.
                List<FileInfoVO> noSourceList = DB.Queryable<PatientFiles>()
                    .InnerJoin<FileInfo>((a, b) => a.FileId == b.Id && b.IsDelete == 0)
                    .LeftJoin<DictType>((a, b, c) => b.Type == c.Key && c.IsDelete == 0)
                    .LeftJoin<DictTypeClassRelation>((a, b, c, d) => d.DictTypeKey == c.Key)
                    .LeftJoin<StageFiles>((a, b, c, d, e) => a.FileId == e.FileId)
                    .Where((a, b, c, d, e) => a.PatientId == patientId && a.IsDelete == 0 && !unContains.Contains(b.Type))
                    .WhereIF(smartVType > 0, (a, b, c, d, e) => d.DictTypeClassId == smartVType)
                .Select((a, b, c, d, e) => new FileInfoVO
                {
                    Id = b.Id,
                    UpdateUserId = b.UpdateUserId,
                    Updatetime = b.Updatetime,
                    Createtime = b.Createtime,
                    CreateUserId = b.CreateUserId,
                    DataSource = b.DataSource,
                    Expand = b.Expand,
                    FileGroup = b.FileGroup,
                    FileLibraryId = b.FileLibraryId,
                    Filename = b.Filename,
                    IsDelete = b.IsDelete,
                    IsMosaic = b.IsMosaic,
                    Md5 = b.Md5,
                    Path = b.Path,
                    PatientId = a.PatientId,
                    StageId = e.StageId,
                    PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                    Thumbnail = b.Thumbnail,
                    Type = b.Type,
                    IsSynchro = b.IsSynchro,
                    FileserviceId = b.FileserviceId,
                    FileDetailInfoId = b.FileDetailInfoId,
                    FileSize = b.FileSize,
                    FileIndex = c.Index,
                    IndexGroup = c.Group,
                    LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                    FileSyncState = b.FileSyncState,
                    LocalMosaicPath = b.LocalMosaicPath,
                    SmartVFileType = d.DictTypeClassId,
                    FileRotate = b.FileRotate
                }).ToList();
                // Each row gets its own ips query, so a file repeated by the joins is looked up
                // once per copy.
                foreach (var fi in noSourceList)
                {
                    fi.FileIpsExpansionVO = GetIpsFilesInfo(fi.Id).FirstOrDefault();
                }
                return noSourceList;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "根据患者id查询文件相关信息");
                throw ex;
            }
        }
        /// <summary>
        /// 通过患者对象的id查询FileInfosVo对象的集合(不含附加信息)
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public List<FileInfoVO> GetFilesNoAdditionInfoByPatientId(string patientId)
        {
            try
            {
                // Restricts the result to the two tooth-model image types. Because that test reads
                // b.Type in the Where, a link whose file is deleted or missing has a null Type and
                // fails it, so this left join returns only rows with a live file. No dictionary
                // data, stage or ips row is attached.
                List<FileInfoVO> noSourceList = DB.Queryable<PatientFiles>()
                    .LeftJoin<FileInfo>((a, b) => a.FileId == b.Id && b.IsDelete == 0)
                    .Where((a, b) => a.PatientId == patientId && (b.Type == (int)ImageTypeEnum.ToothModelImage || b.Type == (int)ImageTypeEnum.ToothModelImageEx) && a.IsDelete == 0)
                .Select((a, b) => new FileInfoVO
                {
                    Id = b.Id,
                    UpdateUserId = b.UpdateUserId,
                    Updatetime = b.Updatetime,
                    Createtime = b.Createtime,
                    CreateUserId = b.CreateUserId,
                    DataSource = b.DataSource,
                    Expand = b.Expand,
                    FileGroup = b.FileGroup,
                    FileLibraryId = b.FileLibraryId,
                    Filename = b.Filename,
                    IsDelete = b.IsDelete,
                    IsMosaic = b.IsMosaic,
                    Md5 = b.Md5,
                    Path = b.Path,
                    PatientId = a.PatientId,
                    PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                    Thumbnail = b.Thumbnail,
                    Type = b.Type,
                    IsSynchro = b.IsSynchro,
                    FileserviceId = b.FileserviceId,
                    FileDetailInfoId = b.FileDetailInfoId,
                    FileSize = b.FileSize,
                    LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                    FileSyncState = b.FileSyncState,
                    LocalMosaicPath = b.LocalMosaicPath,
                    FileRotate = b.FileRotate
                }).ToList();
                return noSourceList;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "根据患者id查询文件相关信息");
                throw ex;
            }
        }
        /// <summary>
        /// 通过患者信息查询病历和病历文件列表
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public List<FileInfoVO> GetStageAndFilesByPatientId(string patientId)
        {
            try
            {
                // Starts from the patient's live stages instead of the file links. A stage without
                // live files still yields one row with null file fields and StageId set to the
                // stage's own Id. A stage with several files yields one row per file. Files not
                // linked to any stage are absent. Deleted links and deleted files are excluded
                // inside the join conditions, which turns them into null file fields rather than
                // missing rows.
                List<FileInfoVO> noSourceList = DB.Queryable<Stage>()
                    .LeftJoin<StageFiles>((a, c) => a.Id == c.StageId && c.IsDelete == 0)
                    .LeftJoin<FileInfo>((a, c, b) => c.FileId == b.Id && b.IsDelete == 0)
                    .LeftJoin<DictType>((a, c, b, d) => b.Type == d.Key && d.IsDelete == 0)
                    .Where((a, c, b) => a.PatientId == patientId && a.IsDelete == 0)
                .Select((a, c, b, d) => new FileInfoVO
                {
                    Id = b.Id,
                    UpdateUserId = b.UpdateUserId,
                    Updatetime = b.Updatetime,
                    Createtime = b.Createtime,
                    CreateUserId = b.CreateUserId,
                    DataSource = b.DataSource,
                    Expand = b.Expand,
                    FileGroup = b.FileGroup,
                    FileLibraryId = b.FileLibraryId,
                    Filename = b.Filename,
                    IsDelete = b.IsDelete,
                    IsMosaic = b.IsMosaic,
                    Md5 = b.Md5,
                    Path = b.Path,
                    PatientId = a.PatientId,
                    StageId = a.Id,
                    PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                    Thumbnail = b.Thumbnail,
                    Type = b.Type,
                    IsSynchro = b.IsSynchro,
                    FileserviceId = b.FileserviceId,
                    FileDetailInfoId = b.FileDetailInfoId,
                    FileSize = b.FileSize,
                    FileIndex = d.Index,
                    IndexGroup = d.Group,
                    LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                    FileSyncState = b.FileSyncState,
                    LocalMosaicPath = b.LocalMosaicPath,
                    FileRotate = b.FileRotate
                }).ToList();
                foreach (var fi in noSourceList)
                {
                    // The ips lookup runs for every row, including rows of stages without files,
                    // whose Id is null.
                    fi.FileIpsExpansionVO = GetIpsFilesInfo(fi.Id).FirstOrDefault();
                    // StageId was filled from Stage.Id rather than from the link. This test
                    // therefore admits rows of stages without files too, and each admitted row
                    // costs another stage query.
                    if (!string.IsNullOrEmpty(fi.StageId))
                    {
                        fi.RefRecord = GetStageVOsInfo(fi.StageId).FirstOrDefault();
                        // Given the Where clause, the re-read stage belongs to the requested
                        // patient, so this repeats the value already copied from a.PatientId
                        // whenever the stage is found.
                        fi.PatientId = fi.RefRecord.PatientId;
                    }
                }
                return noSourceList;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "根据患者id查询文件相关信息");
                throw ex;
            }
        }

        /// <summary>
        /// 根据Id查询图像
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public FileInfoVO GetImageById(string id)
        {
            try
            {
                // Reads the live file by Id and left joins its live StageFiles link. A file with
                // no link still comes back, with a null StageId. A file linked to several stages
                // returns one row per link, and FirstOrDefault keeps whichever the database
                // returns first. PatientFiles is not joined, so PatientId is set only from the
                // stage below.
                var img =
                    DB.Queryable<FileInfo>()
                        .LeftJoin<StageFiles>((b, a) => a.FileId == b.Id && a.IsDelete == 0)
                        .Where((b, a) => b.Id == id && b.IsDelete == 0)
                        .Select((b, a) => new FileInfoVO
                        {
                            Id = b.Id,
                            UpdateUserId = b.UpdateUserId,
                            Updatetime = b.Updatetime,
                            Createtime = b.Createtime,
                            CreateUserId = b.CreateUserId,
                            DataSource = b.DataSource,
                            Expand = b.Expand,
                            FileGroup = b.FileGroup,
                            FileLibraryId = b.FileLibraryId,
                            Filename = b.Filename,
                            IsDelete = b.IsDelete,
                            IsMosaic = b.IsMosaic,
                            Md5 = b.Md5,
                            Path = b.Path,
                            StageId = a.StageId,
                            PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                            IsSynchro = b.IsSynchro,
                            Thumbnail = b.Thumbnail,
                            Type = b.Type,
                            FileserviceId = b.FileserviceId,
                            FileDetailInfoId = b.FileDetailInfoId,
                            FileSize = b.FileSize,
                            LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                            FileSyncState = b.FileSyncState,
                            LocalMosaicPath = b.LocalMosaicPath,
                            FileRotate = b.FileRotate
                        }).ToList().FirstOrDefault();
                // img is null when the Id is unknown or the file is marked deleted, and then no
                // enrichment query runs and null is returned.
                if (img != null)
                {
                    // The ips lookup uses the id argument, which equals img.Id because the Where
                    // matched on it.
                    img.FileIpsExpansionVO = GetIpsFilesInfo(id).FirstOrDefault();
                    if (!string.IsNullOrEmpty(img.StageId))
                    {
                        img.RefRecord = GetStageVOsInfo(img.StageId).FirstOrDefault();
                        // The null-conditional leaves PatientId null when the linked stage is
                        // deleted or missing. A file with no stage link never reaches this line
                        // and keeps PatientId unset.
                        img.PatientId = img.RefRecord?.PatientId;
                    }
                }
                return img;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取图像失败");
                throw ex;
            }
        }

        /// <summary>
        /// 根据id获取fileInfo及其病历id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public FileInfoVO GetFileInfoWithStageById(string id)
        {
            try
            {
                // Has the same join and projection as GetImageById, with First taking one row
                // directly. Only the file fields and the StageId of one live link are returned. No
                // ips row, stage record or PatientId is attached.
                return DB.Queryable<FileInfo>()
                        .LeftJoin<StageFiles>((b, a) => a.FileId == b.Id && a.IsDelete == 0)
                        .Where((b, a) => b.Id == id && b.IsDelete == 0)
                        .Select((b, a) => new FileInfoVO
                        {
                            Id = b.Id,
                            UpdateUserId = b.UpdateUserId,
                            Updatetime = b.Updatetime,
                            Createtime = b.Createtime,
                            CreateUserId = b.CreateUserId,
                            DataSource = b.DataSource,
                            Expand = b.Expand,
                            FileGroup = b.FileGroup,
                            FileLibraryId = b.FileLibraryId,
                            Filename = b.Filename,
                            IsDelete = b.IsDelete,
                            IsMosaic = b.IsMosaic,
                            Md5 = b.Md5,
                            Path = b.Path,
                            StageId = a.StageId,
                            PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                            IsSynchro = b.IsSynchro,
                            Thumbnail = b.Thumbnail,
                            Type = b.Type,
                            FileserviceId = b.FileserviceId,
                            FileDetailInfoId = b.FileDetailInfoId,
                            FileSize = b.FileSize,
                            LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                            FileSyncState = b.FileSyncState,
                            LocalMosaicPath = b.LocalMosaicPath,
                            FileRotate = b.FileRotate
                        }).First();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取图像失败");
                throw ex;
            }
        }

        /// <summary>
        /// 根据Id查询图像
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public FileInfoVO GetFileInfoById(string id)
        {
            try
            {
                // Queries FileInfo alone, so StageId, PatientId, FileIndex and IndexGroup are
                // never filled. The result is null when the Id is unknown or the file is deleted.
                var img =
                    DB.Queryable<FileInfo>()
                        .Where(b => b.Id == id && b.IsDelete == 0)
                        .Select(b => new FileInfoVO
                        {
                            Id = b.Id,
                            UpdateUserId = b.UpdateUserId,
                            Updatetime = b.Updatetime,
                            Createtime = b.Createtime,
                            CreateUserId = b.CreateUserId,
                            DataSource = b.DataSource,
                            Expand = b.Expand,
                            FileGroup = b.FileGroup,
                            FileLibraryId = b.FileLibraryId,
                            Filename = b.Filename,
                            IsDelete = b.IsDelete,
                            IsMosaic = b.IsMosaic,
                            Md5 = b.Md5,
                            Path = b.Path,
                            PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                            IsSynchro = b.IsSynchro,
                            Thumbnail = b.Thumbnail,
                            Type = b.Type,
                            FileserviceId = b.FileserviceId,
                            FileDetailInfoId = b.FileDetailInfoId,
                            FileSize = b.FileSize,
                            LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                            FileSyncState = b.FileSyncState,
                            LocalMosaicPath = b.LocalMosaicPath,
                            FileRotate = b.FileRotate
                        }).ToList().FirstOrDefault();
                return img;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取图像失败");
                throw ex;
            }
        }

        /// <summary>
        /// Finds a live file linked to patient pid whose Md5 equals hash. It returns null when
        /// there is none, and otherwise the file with its first ips row attached.
        /// </summary>
        public FileInfoVO GetImageByHash(string hash, string pid)
        {
            try
            {
                // The FileInfo join condition carries no IsDelete test, but the Where requires
                // b.IsDelete == 0, so rows without a live file are dropped and the left join
                // behaves like an inner one. When several of the patient's files share the hash,
                // FirstOrDefault keeps one in database order.
                var img = DB.Queryable<PatientFiles>()
                    .LeftJoin<FileInfo>((a, b) => a.FileId == b.Id)
                    .Where((a, b) => a.PatientId == pid && a.IsDelete == 0 && b.IsDelete == 0 && b.Md5 == hash)
                    .Select((a, b) => new FileInfoVO
                    {
                        Id = b.Id,
                        UpdateUserId = b.UpdateUserId,
                        Updatetime = b.Updatetime,
                        Createtime = b.Createtime,
                        CreateUserId = b.CreateUserId,
                        DataSource = b.DataSource,
                        Expand = b.Expand,
                        FileGroup = b.FileGroup,
                        FileLibraryId = b.FileLibraryId,
                        Filename = b.Filename,
                        IsDelete = b.IsDelete,
                        IsMosaic = b.IsMosaic,
                        Md5 = b.Md5,
                        Path = b.Path,
                        PatientId = a.PatientId,
                        PhotingTime = b.PhotingTime == null ? b.Createtime : b.PhotingTime,
                        Thumbnail = b.Thumbnail,
                        Type = b.Type,
                        IsSynchro = b.IsSynchro,
                        FileserviceId = b.FileserviceId,
                        FileDetailInfoId = b.FileDetailInfoId,
                        FileSize = b.FileSize,
                        LocalMosaicThumbnail = b.LocalMosaicThumbnail,
                        FileSyncState = b.FileSyncState,
                        LocalMosaicPath = b.LocalMosaicPath,
                        FileRotate = b.FileRotate
                    }).ToList().FirstOrDefault();
                // The ips lookup is skipped when nothing matched, so a null result costs only the
                // single query.
                if (img != null)
                {
                    img.FileIpsExpansionVO = GetIpsFilesInfo(img.Id).FirstOrDefault();
                }
                return img;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取图像失败");
                throw ex;
            }
        }

        /// <summary>
        /// 新增图像
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="mapFileIps"></param>
        /// <param name="savePatientFiles"></param>
        /// <param name="saveStageFiles"></param>
        /// <param name="fileDetailInfos"></param>
        /// <returns></returns>
        public bool SaveFile(FileInfo fileInfo, FileIpsExpansion mapFileIps, PatientFiles savePatientFiles,
            StageFiles saveStageFiles, List<FileDetailInfo> fileDetailInfos)
        {
            try
            {
                // The transaction makes the inserts all or nothing. They run in this order: the
                // file row, then its patient link, the optional stage link, the optional detail
                // rows, and finally the ips row. A failure at any step rolls back the rows already
                // inserted by this call.
                DB.BeginTran();
                DB.Insertable(fileInfo).ExecuteCommand();
                DB.Insertable(savePatientFiles).ExecuteCommand();
                // A null saveStageFiles stores the file for the patient without attaching it to
                // any stage.
                if (saveStageFiles != null)
                {
                    DB.Insertable(saveStageFiles).ExecuteCommand();
                }
                // A null list and an empty list are both skipped. A non-empty list is inserted in
                // one Insertable call covering all its rows.
                if (fileDetailInfos != null)
                {
                    if (fileDetailInfos.Any())
                    {
                        DB.Insertable(fileDetailInfos).ExecuteCommand();
                    }
                }

                DB.Insertable(mapFileIps).ExecuteCommand();

                DB.CommitTran();
                // Success always returns true. Every failure rolls back, logs and rethrows, so
                // false is never returned.
                return true;
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                logger.Error(ex, "新建图像失败");
                throw ex;
            }
        }
        /// <summary>
        /// 图像打码数据更新
        /// </summary>
        /// <param name="fileInfoVO"></param>
        /// <returns></returns>
        public int UpdateMosaicInfo(FileInfoVO fileInfoVO)
        {
            try
            {
                // Sets only the mosaic flag and the two local mosaic paths, plus update time and
                // user. Every other column of the row is left as it is. The Where requires a live
                // row with fileInfoVO.Id.
                var img =
                    DB.Updateable<FileInfo>()
                        .SetColumns(p => p.IsMosaic == fileInfoVO.IsMosaic)
                        .SetColumns(p => p.LocalMosaicPath == fileInfoVO.LocalMosaicPath)
                        .SetColumns(p => p.LocalMosaicThumbnail == fileInfoVO.LocalMosaicThumbnail)
                        .SetColumns(p => p.Updatetime == ServerDate())
                        .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                        .Where(p => p.Id == fileInfoVO.Id && p.IsDelete == 0).ExecuteCommand();
                // Returns the affected row count: 0 when the Id is unknown or the file is deleted,
                // and 1 when one live row matched.
                return img;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "打码更新操作失败。");
                throw ex;
            }
        }

        /// <summary>
        /// 图像类型更新数据更新
        /// </summary>
        /// <param name="fileInfoVO"></param>
        /// <returns></returns>
        public int UpdateFileTypeAndMd5(FileInfoVO fileInfoVO)
        {
            try
            {
                // Writes only Type, Md5 and FileRotate from the VO, together with the server time
                // and current user. The count returned is 0 when no live file has that Id.
                var img =
                    DB.Updateable<FileInfo>()
                        .SetColumns(p => p.Type == fileInfoVO.Type)
                        .SetColumns(p => p.Md5 == fileInfoVO.Md5)
                        .SetColumns(p => p.FileRotate == fileInfoVO.FileRotate)
                        .SetColumns(p => p.Updatetime == ServerDate())
                        .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                        .Where(p => p.Id == fileInfoVO.Id && p.IsDelete == 0).ExecuteCommand();
                return img;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "一键整理后更新文件类型及Md5值状态失败。");
                throw ex;
            }
        }

        /// <summary>
        /// 更新图像
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="mapFileIps"></param>
        /// <param name="saveStageFiles"></param>
        /// <param name="fileDetailInfo"></param>
        /// <returns></returns>
        public bool UpdateFile(FileInfo fileInfo, FileIpsExpansion mapFileIps,
            StageFiles saveStageFiles,
            FileDetailInfo fileDetailInfo)
        {
            try
            {
                DB.BeginTran();
                // Updateable with an entity writes every column of fileInfo to the row with its
                // primary key, so the caller must pass a fully populated entity, not just the
                // changed fields.
                var updateFlag = DB.Updateable(fileInfo).ExecuteCommand();
                // A null saveStageFiles detaches the file from its stages by deleting every live
                // StageFiles row for it.
                if (saveStageFiles == null)
                {
                    DB.Deleteable<StageFiles>().Where(p => p.FileId == fileInfo.Id && p.IsDelete == 0).ExecuteCommand();
                }
                else
                {
                    // When a stage link is supplied, the live links already stored for the file
                    // decide whether it is inserted or whether the existing links are only
                    // touched.
                    var stageFileModels = DB.Queryable<StageFiles>().Where(p => p.IsDelete == 0 && p.FileId == fileInfo.Id).ToList();
                    if (!stageFileModels.Any())
                    {
                        // The supplied link is inserted only when the file has no live link yet.
                        DB.Insertable(saveStageFiles).ExecuteCommand();
                    }
                    else
                    {
                        // With existing links, only their Updatetime and UpdateUserId change, and
                        // both are taken from fileInfo rather than from ServerDate(). Their
                        // StageId is not modified, and saveStageFiles is not written. Example: a
                        // file linked to stage S1 updated with a link to S2 stays linked to S1.
                        var stageFileIds = stageFileModels.Select(p => p.Id).ToList();
                        DB.Updateable<StageFiles>()
                            .SetColumns(p => p.Updatetime == fileInfo.Updatetime)
                            .SetColumns(p => p.UpdateUserId == fileInfo.UpdateUserId)
                            .Where(p => stageFileIds.Contains(p.Id) && p.IsDelete == 0).ExecuteCommand();
                    }
                }
                if (fileDetailInfo != null)
                {
                    // An existing detail row is identified by the pair (file Id as ParentId,
                    // FileBuesinessType), so each business type keeps at most one live row per
                    // file through this path.
                    var detailInfoFileModels = DB.Queryable<FileDetailInfo>().Where(p => p.IsDelete == 0 && p.FileBuesinessType == fileDetailInfo.FileBuesinessType && p.ParentId == fileInfo.Id).ToList().FirstOrDefault();
                    if (detailInfoFileModels == null)
                    {
                        // The new detail row is inserted as given. FileInfo.FileDetailInfoId is
                        // not changed here, so it keeps whatever the full fileInfo update above
                        // wrote.
                        DB.Insertable(fileDetailInfo).ExecuteCommand();
                    }
                    else
                    {
                        // The supplied detail takes over the stored row's Id, so the full update
                        // below overwrites that row instead of adding one.
                        fileDetailInfo.Id = detailInfoFileModels.Id;
                        DB.Updateable(fileDetailInfo).ExecuteCommand();
                        // Runs after the full update of fileInfo, so these three columns end up
                        // with the detail Id, the server time and the current user, whatever
                        // fileInfo carried.
                        DB.Updateable<FileInfo>()
                            .SetColumns(p => p.FileDetailInfoId == fileDetailInfo.Id)
                            .SetColumns(p => p.Updatetime == ServerDate())
                            .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                            .Where(p => p.Id == fileInfo.Id && p.IsDelete == 0).ExecuteCommand();
                    }
                }
                else
                {
                    // Without a detail, every live FileDetailInfo child of the file only gets its
                    // update time and user refreshed.
                    DB.Updateable<FileDetailInfo>()
                        .SetColumns(p => p.Updatetime == ServerDate())
                        .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                        .Where(p => p.ParentId == fileInfo.Id && p.IsDelete == 0).ExecuteCommand();
                }
                // The ips row is written as a whole by its primary key and is the last step, so
                // its failure also undoes the file and link changes made above.
                DB.Updateable(mapFileIps).ExecuteCommand();
                DB.CommitTran();
                return true;
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                logger.Error(ex, "更新图像失败");
                throw ex;
            }
        }

        /// <summary>
        /// 合并阶段病历
        /// </summary>
        /// <param name="newStageId"></param>
        /// <param name="oldStageId"></param>
        /// <returns></returns>
        public bool MergeTreatStage(string newStageId, string oldStageId)
        {
            try
            {
                // The server time is read once so that the moved links and the patient carry the
                // same timestamp.
                var nowDate = ServerDate();
                DB.BeginTran();
                // Repoints every live link of the old stage to the new stage. Files are moved, not
                // copied, and links that are already deleted stay on the old stage id.
                DB.Updateable<StageFiles>()
                        .SetColumns(p => p.StageId == newStageId)
                        .SetColumns(p => p.Updatetime == nowDate)
                        .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                        .Where(p => p.StageId == oldStageId && p.IsDelete == 0).ExecuteCommand();
                // The old stage must be read before the delete below, because its PatientId
                // chooses which patient's times are refreshed. This read has no IsDelete filter.
                var stage = DB.Queryable<Stage>().Where(p => p.Id == oldStageId).First();
                DB.Updateable<Patient>()
                        .SetColumns(p => p.LocalUpdate == nowDate)
                        .SetColumns(p => p.Updatetime == nowDate)
                        .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                        .Where(p => p.Id == stage.PatientId && p.IsDelete == 0).ExecuteCommand();
                // Removes the old stage row itself with a DELETE rather than by setting IsDelete.
                // The move, the patient refresh and this delete commit or roll back together.
                DB.Deleteable<Stage>().Where(p => p.Id == oldStageId && p.IsDelete == 0).ExecuteCommand();
                DB.CommitTran();
                return true;
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                logger.Error(ex, "更新图像失败");
                throw ex;
            }
        }

        /// <summary>
        /// 保存测量方法和对应截图
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="screenshotPath"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        public int SaveMethodScreenshotPath(string fileId, string screenshotPath, string method)
        {
            try
            {
                // Reads the server time once so that the update time matches the stored values.
                DateTime nowTime = ServerDate();
                // Matches by FileId, so every live ips row of the file receives the screenshot
                // path and method. The return is the number of rows changed, and 0 when the file
                // has no live ips row.
                return DB.Updateable<FileIpsExpansion>()
                    .SetColumns(p => p.MethodScreenshotPath == screenshotPath)
                    .SetColumns(p => p.LastMethodId == method)
                    .SetColumns(p => p.Updatetime == nowTime)
                    .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                    .Where(p => p.FileId == fileId && p.IsDelete == 0).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "保存测量方法和对应截图失败");
                throw ex;
            }
        }

        /// <summary>
        /// 删除图像
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public bool DeleteImage(string fileId)
        {
            try
            {
                var nowTime = ServerDate();
                DB.BeginTran();
                // Removes every row tied to the file in one transaction: stage links, patient
                // links, ips rows, the file row and its detail children. The removal uses DELETE
                // statements, not the IsDelete flag, and only rows whose IsDelete is 0 are
                // affected. A failure in any step rolls back the steps before it.
                DB.Deleteable<StageFiles>()
                        .Where(p => p.FileId == fileId && p.IsDelete == 0)
                        .ExecuteCommand();
                DB.Deleteable<PatientFiles>()
                    .Where(p => p.FileId == fileId && p.IsDelete == 0)
                    .ExecuteCommand();
                DB.Deleteable<FileIpsExpansion>()
                    .Where(p => p.FileId == fileId && p.IsDelete == 0)
                    .ExecuteCommand();
                DB.Deleteable<FileInfo>()
                    .Where(p => p.Id == fileId && p.IsDelete == 0)
                    .ExecuteCommand();

                // Detail children are matched through ParentId, not through
                // FileInfo.FileDetailInfoId.
                DB.Deleteable<FileDetailInfo>()
                   .Where(p => p.ParentId == fileId && p.IsDelete == 0)
                   .ExecuteCommand();

                DB.CommitTran();
                // Returns true when the commit succeeds, even if the file Id matched nothing.
                // Failures throw after the rollback.
                return true;
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                logger.Error(ex, "删除图像失败");
                throw ex;
            }
        }
        /// <summary>
        /// 批量删除图像
        /// </summary>
        /// <param name="fileIds"></param>
        /// <returns></returns>
        public bool BatchDeleteImage(List<string> fileIds)
        {
            try
            {
                var nowTime = ServerDate();
                DB.BeginTran();
                // The same sequence as DeleteImage, with each step taking all listed Ids through
                // one IN condition. Every file in fileIds is removed in a single transaction, so
                // one failing step keeps all of them.
                DB.Deleteable<StageFiles>()
                        .Where(p => fileIds.Contains(p.FileId) && p.IsDelete == 0)
                        .ExecuteCommand();
                DB.Deleteable<PatientFiles>()
                    .Where(p => fileIds.Contains(p.FileId) && p.IsDelete == 0)
                    .ExecuteCommand();
                DB.Deleteable<FileIpsExpansion>()
                    .Where(p => fileIds.Contains(p.FileId) && p.IsDelete == 0)
                    .ExecuteCommand();
                DB.Deleteable<FileInfo>()
                    .Where(p => fileIds.Contains(p.Id) && p.IsDelete == 0)
                    .ExecuteCommand();
                DB.Deleteable<FileDetailInfo>()
                   .Where(p => fileIds.Contains(p.ParentId) && p.IsDelete == 0)
                   .ExecuteCommand();
                DB.CommitTran();
                return true;
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                logger.Error(ex, "删除图像失败");
                throw ex;
            }
        }

        /// <summary>  
        /// 更新患者信息时间
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public int UpdatePatientTime(string fileId)
        {
            try
            {

                // Uses the first live patient link of the file. When several exist, only that
                // patient is touched.
                PatientFiles patientFiles = DB.Queryable<PatientFiles>().Where(p =>
                     p.FileId == fileId && p.IsDelete == 0
                ).ToList().FirstOrDefault();
                if (null != patientFiles)
                {
                    // Refreshes the patient's LocalUpdate and Updatetime and records the current
                    // user. The return is the number of patient rows changed, 0 when the patient
                    // is deleted.
                    return DB.Updateable<Patient>()
                        .SetColumns(p => p.LocalUpdate == ServerDate())
                        .SetColumns(p => p.Updatetime == ServerDate())
                        .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p =>
                            p.Id == patientFiles.PatientId && p.IsDelete == 0)
                        .ExecuteCommand();
                }
                // A file with no live patient link updates nothing and reports 0.
                return 0;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新患者时间失败");
                throw ex;
            }
        }


        /// <summary>
        /// 更新文件校准
        /// </summary>
        /// <param name="id"></param>
        /// <param name="spacingX"></param>
        /// <param name="spacingY"></param>
        /// <returns></returns>
        public int UpdateIPSSpacing(string id, float spacingX, float spacingY)
        {
            try
            {
                // Here id is the FileIpsExpansion row's own Id, not the file Id used by
                // SaveMethodScreenshotPath. Passing a file Id would match nothing and return 0.
                return DB.Updateable<FileIpsExpansion>()
                    .SetColumns(p => p.XSpacing == spacingX)
                    .SetColumns(p => p.YSpacing == spacingY)
                    .SetColumns(p => p.Updatetime == ServerDate())
                    .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                    .Where(p => p.Id == id && p.IsDelete == 0).ExecuteCommand();

            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新文件的校准值失败");
                throw ex;
            }
        }
        /// <summary>
        /// 获取本次操作涉及到的数据库表数据。
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        public RelationFilesNewVO GetFileRelationDatas(GetFileRelationParameter para)
        {
            try
            {
                RelationFilesNewVO relationFiles = new RelationFilesNewVO();
                // Each table is queried by the file Id among live rows. When a table has several
                // rows, FirstOrDefault below keeps the first one.
                var stageFileList = DB.Queryable<StageFiles>().Where(p => p.FileId == para.FileId && p.IsDelete == 0).ToList();
                var patientFileList = DB.Queryable<PatientFiles>().Where(p => p.FileId == para.FileId && p.IsDelete == 0).ToList();
                var ipsFileList = DB.Queryable<FileIpsExpansion>().Where(p => p.FileId == para.FileId && p.IsDelete == 0).ToList();
                var fileInfoList = DB.Queryable<FileInfo>().Where(p => p.Id == para.FileId && p.IsDelete == 0).ToList();
                // Properties whose table returned nothing are left at their initial values in the
                // new RelationFilesNewVO.
                if (stageFileList.Any()) //..病历文件关联表
                {
                    relationFiles.StageFiles = stageFileList.FirstOrDefault();
                }
                if (patientFileList.Any()) //..病人文件关联表
                {
                    relationFiles.PatientFiles = patientFileList.FirstOrDefault();
                }
                if (ipsFileList.Any()) //..ips文件相关表
                {
                    relationFiles.FileIpsExpansion = ipsFileList.FirstOrDefault();
                }
                if (fileInfoList.Any()) //..文件
                {
                    relationFiles.FileInfo = fileInfoList.FirstOrDefault();
                }
                // Detail rows are taken from the explicit Id list in para.FileDetailIds, not by
                // ParentId, so children of the file missing from that list are not included.
                var fileDetailInfos = DB.Queryable<FileDetailInfo>()
                    .Where(p => para.FileDetailIds.Contains(p.Id) && p.IsDelete == 0).ToList();
                if (fileDetailInfos.Any()) //..文件详细内容表s
                {
                    relationFiles.FileDetailInfos = fileDetailInfos;
                }
                return relationFiles;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "查询文件相关数据失败。");
                throw ex;
            }
        }
        /// <summary>
        /// 获取文件id集合中已打码的图像
        /// </summary>
        /// <param name="fileIds"></param>
        /// <returns></returns>
        public List<FileInfoVO> GetMosaicImages(List<string> fileIds)
        {
            try
            {
                // Only a handful of fields are projected. Timestamps, stage and patient data of
                // the returned VOs are left empty. Ids that are unknown, deleted or not marked as
                // mosaicked are dropped without notice.
                return DB.Queryable<FileInfo>()
                    .Where(b => fileIds.Contains(b.Id) && b.IsDelete == 0 && b.IsMosaic == true)
                    .Select(b => new FileInfoVO
                    {
                        Id = b.Id,
                        Path = b.Path,
                        Thumbnail = b.Thumbnail,
                        Type = b.Type,
                        Md5 = b.Md5,
                        IsMosaic = b.IsMosaic,
                        LocalMosaicPath = b.LocalMosaicPath,
                        LocalMosaicThumbnail = b.LocalMosaicThumbnail
                    }).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取已打码图像失败");
                throw ex;
            }
        }
        /// <summary>
        /// 通过文件id集合获取文件的ips集合
        /// </summary>
        /// <param name="fileIds"></param>
        /// <returns></returns>
        public List<FileIpsExpansion> GetIpsFilesInfos(List<string> fileIds)
        {
            try
            {
                List<FileIpsExpansionVO> dataSourceList = new List<FileIpsExpansionVO>();

                // Returns the raw FileIpsExpansion entities of all live ips rows for the listed
                // files through one IN query. A file may contribute several rows.
                return DB.Queryable<FileIpsExpansion>().Where(p => p.IsDelete == 0 && fileIds.Contains(p.FileId)).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取文件的Ips集合失败");
                throw ex;
            }
        }
        /// <summary>
        /// 通过患者id和截图类型集合获取文件集合
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="screenTypes"></param>
        /// <returns></returns>
        public List<FileInfo> GetScreenFilesByPatientId(string patientId, List<int> screenTypes)
        {
            try
            {
                // Inner joins require both a PatientFiles link and a FileIpsExpansion row. Only
                // FileInfo's IsDelete is checked, so links and ips rows of any IsDelete value
                // count. ScreenType.Value is compared with the list in SQL. A file with two
                // matching ips rows appears twice, because the select returns the FileInfo once
                // per joined row.
                return DB.Queryable<FileInfo>()
                    .InnerJoin<PatientFiles>((a, b) => a.Id == b.FileId)
                    .InnerJoin<FileIpsExpansion>((a, b, c) => a.Id == c.FileId)
                    .Where((a, b, c) => b.PatientId == patientId && screenTypes.Contains(c.ScreenType.Value))
                    .Where((a, b, c) => a.IsDelete == 0)
                    .Select((a, b, c) => a).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取文件的Ips集合失败");
                throw ex;
            }
        }
    }
}

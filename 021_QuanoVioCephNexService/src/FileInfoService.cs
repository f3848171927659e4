/*
 * Wraps the file records of patients and stages (images, screenshots, reports and their IPS
 * expansion data) in a static API that reports outcomes through Result objects instead of
 * exceptions. Each public method opens its own FileInfoDao, makes one query or write call, and may
 * filter the returned list by the integer Type column. Most list results then pass through
 * AdjustmentOrder, so the X-ray, CTAA and TMVIEW types lead the list. CreateImage and UpdateImage
 * build the linked rows (file, IPS expansion, patient link, stage link, detail rows) with shared
 * ids and one server timestamp, then hand them to a single DAO save or update call. Apart from the
 * user id read from GlobalVariable, the methods share no state between calls.
 */
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Utility;
using TordaVan.Entity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileInfo = TordaVan.Entity.FileInfo;

namespace QuanoVio.CephNex.Service
{
    /// <summary>
    /// Has no fields, so calls do not depend on one another; every public method creates and
    /// disposes its own DAO.
    /// </summary>
    public static class FileInfoService
    {

        /// <summary>
        /// Puts the priority image types first and all other types after them. Both parts are
        /// ordered by IndexGroup and then FileIndex. Returns a new list and leaves the input list
        /// unchanged; a null input throws inside the caller's try block and becomes ResultFail.
        /// </summary>
        private static List<FileInfoVO> AdjustmentOrder(List<FileInfoVO> fileInfoVOs)
        {
            // For an int-backed enum, GetHashCode yields the member's numeric value, which is why
            // these values can be compared directly with the integer Type field. Order inside this
            // list has no effect; it is only used for membership tests.
            var orderFileTypes = new List<int>()
            {
                ImageTypeEnum.IMAGE_TYPE_XRAY_LATERAL.GetHashCode(),
                ImageTypeEnum.IMAGE_TYPE_XRAY_FRONT.GetHashCode(),
                ImageTypeEnum.IMAGE_TYPE_XRAY_PARTIAL.GetHashCode(),
                ImageTypeEnum.IMAGE_CTAA.GetHashCode(),
                ImageTypeEnum.IMAGE_TMVIEW.GetHashCode()
            };

            // Example: a lateral X-ray with IndexGroup 2 and an unlisted type with IndexGroup 0
            // come out as the X-ray first and the other second, because the two parts are sorted
            // separately and the priority part is placed in front. OrderBy is stable, so entries
            // with equal IndexGroup and FileIndex keep the order the DAO returned them in.
            var orderList = fileInfoVOs.FindAll(p=>orderFileTypes.Contains(p.Type)).OrderBy(p=>p.IndexGroup).ThenBy(p=>p.FileIndex).ToList();
            var otherList = fileInfoVOs.FindAll(p => !orderFileTypes.Contains(p.Type)).OrderBy(p => p.IndexGroup).ThenBy(p => p.FileIndex).ToList();

            // Inserting at index 0 places the whole sorted priority block ahead of the other
            // entries without changing the order inside either block.
            otherList.InsertRange(0,orderList);
            return otherList;
        }

        

        /// <summary>
        /// 通过病历ID获取图片集合
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetImagesByRecordID(string stageId)
        {
            // The result starts out marked successful; ResultSuccess or ResultFail below then
            // records the actual outcome and payload.
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                // The using block disposes the DAO even when the query throws, before the catch
                // clause turns the exception into a failed result.
                using (FileInfoDao dao = new FileInfoDao())
                {


                    // The DAO returns records in its own order; AdjustmentOrder re-sorts them
                    // before they are returned.
                    var list = dao.GetImagesByRecordID(stageId);
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is kept. The second argument is an empty string, and
                // the stack trace is not carried into the result.
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        public static Result<int> GetFileInfosCountByStage(string stageId)
        {
            Result<int> result = new Result<int>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {


                    // The count from the DAO is passed through as it is, with no filtering by type
                    // here.
                    var list = dao.GetFileInfosCountByStage(stageId);
                    result.ResultSuccess(list, 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }
        /// <summary>
        /// 获取已导入的图片
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetImportedImages(string patientId)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {


                    var list = dao.GetFileInfoByPatientId(patientId);
                    // Keeps only the stage, after-treatment and external types; every other type,
                    // including screenshots and reports, is dropped before sorting.
                    list = list.FindAll(b => b.Type == ImageTypeEnum.IMAGE_TYPE_STAGE.GetHashCode() || b.Type == ImageTypeEnum.IMAGE_TYPE_AFTER_TREATMENT.GetHashCode() || b.Type == ImageTypeEnum.IMAGE_TYPE_EXTERNAL.GetHashCode());
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 通过病人Id获取阶段数据与所属文件
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetStageAndFilesByPatientId(string patientId)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    var list = dao.GetStageAndFilesByPatientId(patientId);
                    // Same filter as GetImportedImages except that external images are left out,
                    // so only the stage and after-treatment types remain.
                    list = list.FindAll(b => b.Type == ImageTypeEnum.IMAGE_TYPE_STAGE.GetHashCode() || b.Type == ImageTypeEnum.IMAGE_TYPE_AFTER_TREATMENT.GetHashCode());
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 获取未分类图片
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetUncategorizedImages(string patientId)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // The DAO query already limits the results to files with no stage. The filter
                    // below then removes the historical case, report, screenshot and historical
                    // struggling types, and keeps every other type.
                    var list = dao.GetFileInfoWithNoStageByPatientId(patientId);
                    list = list.FindAll(b => b.Type != ImageTypeEnum.IMAGE_TYPE_HISTORICAL_CASE.GetHashCode() && b.Type != ImageTypeEnum.IMAGE_TYPE_REPORT.GetHashCode() && b.Type != ImageTypeEnum.IMAGE_TYPE_SCREENSHOT.GetHashCode() && b.Type != ImageTypeEnum.IMAGE_TYPE_HISTORICAL_STRUGGLING.GetHashCode());
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 获取没有附加信息的文件
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetFilesNoAdditionInfoByPatientId(string patientId)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {


                    // No type filter is applied; the only change made to the DAO's list is the
                    // reordering.
                    var list = dao.GetFilesNoAdditionInfoByPatientId(patientId);
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 通过病历Id获取图片信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Result<FileInfoVO> GetImageById(string id)
        {
            Result<FileInfoVO> result = new Result<FileInfoVO>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // The DAO's return value is passed on unchanged and is not checked for null.
                    var resultImage = dao.GetImageById(id);
                    result.ResultSuccess(resultImage, 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        public static Result<FileInfoVO> GetFileInfoById(string id)
        {
            Result<FileInfoVO> result = new Result<FileInfoVO>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // Same wrapper shape as GetImageById; the two differ only in which DAO method
                    // runs.
                    var resultImage = dao.GetFileInfoById(id);
                    result.ResultSuccess(resultImage, 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 通过文件ID获取IPS拓展数据
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public static Result<FileIpsExpansionVO> GetFileIpsExpansionVOByFileId(string fileId)
        {
            Result<FileIpsExpansionVO> result = new Result<FileIpsExpansionVO>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    var resultList = dao.GetIpsFilesInfo(fileId);
                    // FirstOrDefault takes the first expansion row when several match and yields
                    // null when there are none. A null payload is still reported through
                    // ResultSuccess.
                    result.ResultSuccess(resultList.FirstOrDefault(), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 通过图片ID获取文件信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Result<FileInfoVO> GetFileInfoWithStageById(string id)
        {
            Result<FileInfoVO> result = new Result<FileInfoVO>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // Like the other single-record getters, the DAO's return value goes straight
                    // into the result with no null check.
                    var resultFile = dao.GetFileInfoWithStageById(id);
                    result.ResultSuccess(resultFile, 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }


        /// <summary>
        /// 通过哈希值与病人Id获取图片信息
        /// </summary>
        /// <param name="hash"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static Result<FileInfoVO> GetImageByHash(string hash, string pid)
        {
            Result<FileInfoVO> result = new Result<FileInfoVO>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // Both the hash and the patient id are passed to the DAO, so how a match is
                    // found depends on that query.
                    var resultImage = dao.GetImageByHash(hash, pid);
                    result.ResultSuccess(resultImage, 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }
        public static Result<List<FileInfoVO>> GetSameTypeImage(string recordID, int type)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // Reuses the record query from GetImagesByRecordID, then keeps only the
                    // entries whose Type equals the raw integer passed in.
                    var list = dao.GetImagesByRecordID(recordID);
                    list = list.FindAll(p => p.Type == type);
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        public static Result<List<FileInfoVO>> GetImagesByStageIds(List<string> stageIds)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // Screenshots are dropped, and of the rest only files whose sync state is
                    // WaitingSync or the state value 3 are kept. Returning inside the using block
                    // still disposes the DAO before the result leaves the method.
                    var list = dao.GetFilesByRecordIdWithNoOthers(stageIds);
                    list = list.FindAll(p => p.Type != ImageTypeEnum.IMAGE_TYPE_SCREENSHOT.GetHashCode() && (p.FileSyncState == (int)FileSyncType.WaitingSync || p.FileSyncState == 3));
                    
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                    return result;
                }

            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        public static Result<List<FileInfoVO>> GetImagesByStageIds(List<string> stageIds, List<ImageTypeEnum> filterImageTypes)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    var list = dao.GetFilesByRecordIdWithNoOthers(stageIds);
                    // The sync-state filter always applies. The screenshot exclusion applies only
                    // when filterImageTypes has at least one entry; with null or an empty list,
                    // screenshots stay in the result.
                    list = list.FindAll(p =>p.FileSyncState == (int)FileSyncType.WaitingSync || p.FileSyncState == 3);
                    if (filterImageTypes != null && filterImageTypes.Count > 0)
                    {
                        list = list.FindAll(p => p.Type != ImageTypeEnum.IMAGE_TYPE_SCREENSHOT.GetHashCode());
                    }
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                    return result;
                }

            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 通过病例号获取影像
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetImagesByPatientID(string patientId)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // Every file of the patient is returned, whatever its type, in AdjustmentOrder
                    // order.
                    var list = dao.GetFileInfoByPatientId(patientId);
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }


        /// <summary>
        /// 通过病例号以及voter类型获取影像
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetFileInfoByPtIdAndSmartVType(string patientId, int smartVType)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // The integer type is handed to the DAO unchanged; only the ordering is
                    // applied here.
                    var list = dao.GetFileInfoByPtIdAndSmartVType(patientId, smartVType);
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }


        /// <summary>
        /// 通过病例号集合获取影像
        /// </summary>
        /// <param name="ptIdList"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetFileInfoByPatientIdList(List<string> ptIdList)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // Passing several patient ids yields one combined list. AdjustmentOrder then
                    // sorts it by group and index across all patients, not patient by patient.
                    var list = dao.GetFileInfoByPatientIdList(ptIdList);
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 通过病患ID获取截图
        /// </summary>
        /// <param name="patientID"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetScreenshots(string patientID)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // Keeps the patient's screenshots only and sorts them newest first by
                    // PhotingTime. AdjustmentOrder is not used, so IndexGroup and FileIndex have
                    // no effect on the order.
                    var list = dao.GetFileInfoByPatientId(patientID);
                    list = list.FindAll(p => p.Type == ImageTypeEnum.IMAGE_TYPE_SCREENSHOT.GetHashCode());
                    result.ResultSuccess(list.OrderByDescending(p => p.PhotingTime).ToList(), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }
        /// <summary>
        /// 通过病患ID获取报告
        /// </summary>
        /// <param name="patientID"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetReports(string patientID)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    var list = dao.GetFileInfoByPatientId(patientID);
                    // Unlike GetScreenshots, reports go through AdjustmentOrder rather than being
                    // ordered by time.
                    list = list.FindAll(p => p.Type == ImageTypeEnum.IMAGE_TYPE_REPORT.GetHashCode());
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }
        /// <summary>
        /// 通过病历ID获取截图
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetScreenshotsByRecordID(string recordId)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // The single record id is wrapped in a one-element list so the multi-stage DAO
                    // query can be reused. The screenshots are then ordered newest first, as in
                    // GetScreenshots.
                    var list = dao.GetFilesByRecordIdWithNoOthers(new List<string>() { recordId });
                    list = list.FindAll(p => p.Type == ImageTypeEnum.IMAGE_TYPE_SCREENSHOT.GetHashCode());
                    result.ResultSuccess(list.OrderByDescending(p => p.PhotingTime).ToList(), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }
        /// <summary>
        /// 以病例ID查询文件
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetFilesByRecordIdWithNoOthers(string recordId)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // Returns every file the DAO gives back for the record, with no type filter,
                    // in AdjustmentOrder order.
                    var list = dao.GetFilesByRecordIdWithNoOthers(new List<string>() { recordId });
                    result.ResultSuccess(AdjustmentOrder(list), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }



        /// <summary>
        /// 通过病历ID获取图片集合
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetHistoryImage(string recordId)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    var list = dao.GetImagesByRecordID(recordId);
                    // The null-conditional operator makes an entry with no expansion count as
                    // having an empty HistoryPath, so such entries are excluded. The list is not
                    // reordered.
                    var ipsList = list.FindAll(p => !string.IsNullOrEmpty(p.FileIpsExpansionVO?.HistoryPath));
                    result.ResultSuccess(ipsList, 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 创建图片
        /// </summary>
        /// <param name="fileInfoVO"></param>
        /// <param name="isAutoSyncUpload"></param>
        /// <returns></returns>
        public static Result<string> CreateImage(FileInfoVO fileInfoVO, bool isAutoSyncUpload)
        {
            Result<string> result = new Result<string>();
            result.Success = true;
            // IsMosaic defaults to false on the incoming VO, before the mapping, so the mapped
            // entity also carries false.
            if (fileInfoVO.IsMosaic == null)
            {
                fileInfoVO.IsMosaic = false;
            }
            // The mapping is done before the ids and timestamps below are set; everything assigned
            // later is written onto the entity, not the VO.
            var fileInfo = AutoMapperHelper.AutoMapper<FileInfoVO, FileInfo>(fileInfoVO);

            // 从ios接收的数据没有设置FileGroup，改为服务端设置
            SetFileGroupData(fileInfo);
            // FileIpsExpansionVO is used here without a null check and outside the try block. A VO
            // without expansion data therefore throws out of CreateImage instead of producing
            // ResultFail.
            if ((!fileInfoVO.FileIpsExpansionVO.Is3d.HasValue))
            {
                fileInfoVO.FileIpsExpansionVO.Is3d = false;
            }
            var fileIpsExpansion = AutoMapperHelper.AutoMapper<FileIpsExpansionVO, FileIpsExpansion>(fileInfoVO.FileIpsExpansionVO);
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // One server timestamp is used for every row created in this call, so the
                    // file, link and detail rows all carry the same time.
                    DateTime serverDate = dao.ServerDate();
                    // The patient is loaded on every call, but it is only used when
                    // isAutoSyncUpload is true. In that case a missing patient throws, and the
                    // catch clause turns that into ResultFail.
                    var patient = dao.GetPatient(fileInfoVO.PatientId);
                    if (isAutoSyncUpload)
                    {
                        fileInfo.IsSynchro = patient.IsSynchro;
                    }
                    // An id is generated only when the mapped id is null or empty. This has to
                    // happen before the rows below are built, because they all copy fileInfo.Id as
                    // their FileId or ParentId.
                    if (fileInfo.Id == null || fileInfo.Id == "")
                    {
                        fileInfo.Id = SnowIdHelper.SnowId;
                    }

                    // The size is measured from the file system at Path. The caller's value is not
                    // used.
                    fileInfo.FileSize = Convert.ToDouble(CommonHelper.GetFileSize(fileInfo.Path));
                    fileInfo.FileSyncState = (int)FileSyncType.WaitingSync;//文件表中文件默认表示本机上传
                    fileInfo.Updatetime = serverDate;
                    fileInfo.UpdateUserId = GlobalVariable.CerphNexUserId;
                    fileInfo.CreateUserId = GlobalVariable.CerphNexUserId;
                    fileInfo.IsDelete = 0;

                    // The expansion row always gets a new id, even if the VO carried one, and is
                    // linked to the file through FileId. It takes the file's IsSynchro flag.
                    fileIpsExpansion.Id = SnowIdHelper.SnowId;
                    fileIpsExpansion.Createtime = serverDate;
                    fileIpsExpansion.Updatetime = serverDate;
                    fileIpsExpansion.UpdateUserId = GlobalVariable.CerphNexUserId;
                    fileIpsExpansion.CreateUserId = GlobalVariable.CerphNexUserId;
                    fileIpsExpansion.IsDelete = 0;
                    fileIpsExpansion.FileId = fileInfo.Id;
                    fileIpsExpansion.IsSynchro = fileInfo.IsSynchro;

                    // This row links the file to the patient. It is created on every call, while
                    // the stage link below is created only when a stage id is given.
                    var patientFile = new PatientFiles()
                    {
                        Id = SnowIdHelper.SnowId,
                        FileId = fileInfo.Id,
                        IsDelete = 0,
                        PatientId = fileInfoVO.PatientId,
                        Createtime = serverDate,
                        Updatetime = serverDate,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        IsSynchro = fileInfo.IsSynchro
                    };
                    StageFiles stageFile = null;
                    // If StageId is null or empty, stageFile stays null and is passed to the DAO
                    // that way.
                    if (!string.IsNullOrEmpty(fileInfoVO.StageId))
                    {
                        stageFile = new StageFiles()
                        {
                            Id = SnowIdHelper.SnowId,
                            StageId = fileInfoVO.StageId,
                            FileId = fileInfo.Id,
                            CreateUserId = GlobalVariable.CerphNexUserId,
                            UpdateUserId = GlobalVariable.CerphNexUserId,
                            IsDelete = 0,
                            Createtime = serverDate,
                            Updatetime = serverDate,
                            IsSynchro = fileInfo.IsSynchro
                        };
                    }
                    var list = new List<FileDetailInfo>();
                    // If Path names a single file, one detail row is built for it. If it names a
                    // directory, one row is built for each file in the directory tree. If it names
                    // neither, an exception is thrown.
                    if (File.Exists(fileInfo.Path))
                    {

                        var detailInfo = new FileDetailInfo()
                        {
                            Id = SnowIdHelper.SnowId,
                            Createtime = serverDate,
                            CreateUserId = GlobalVariable.CerphNexUserId,
                            UpdateUserId = GlobalVariable.CerphNexUserId,
                            Updatetime = serverDate,
                            IsDelete = 0,
                            IsSynchro = fileInfo.IsSynchro,
                            DataSource = fileInfoVO.DataSource,
                            Expand = fileInfoVO.Expand,
                            FileLibraryId = fileInfoVO.FileLibraryId,
                            Filename = fileInfoVO.Filename,
                            FileserviceId = fileInfoVO.FileserviceId,
                            Md5 = fileInfoVO.Md5,
                            ParentId = fileInfo.Id,
                            Path = fileInfo.Path,
                            PhotingTime = fileInfo.PhotingTime,
                            Thumbnail = fileInfo.Thumbnail,
                            FileBuesinessType = (int)FileBusinessType.OriginalFile,
                            FileSize = fileInfo.FileSize,
                            FileGroup = fileInfo.FileGroup,
                            FileSyncState = fileInfo.FileSyncState,
                        };
                        // Only in the single-file case does the file row point back at its detail
                        // row through FileDetailInfoId.
                        fileInfo.FileDetailInfoId = detailInfo.Id;
                        list.Add(detailInfo);
                    }
                    else if (Directory.Exists(fileInfo.Path))
                    {
                        // FileDetailInfoId is not set in the directory case; each child row refers
                        // to the file only through ParentId. An empty directory tree yields no
                        // detail rows, and the save still goes ahead.
                        var childrenDetailInfos = GetDirectoryLength(fileInfo.Path, fileInfo, serverDate);
                        if (childrenDetailInfos.Any())
                        {
                            list.AddRange(childrenDetailInfos);
                        }
                    }
                    else
                    {
                        // The exception is caught below and its message becomes ResultFail, so no
                        // rows are saved when the path does not exist.
                        throw new Exception("该文件类型异常，请检查数据格式。");
                    }

                    // All rows go to the DAO in one call. Only a true return stores the file id
                    // through ResultSuccess; on false, the result keeps its initial Success value
                    // and gets no id.
                    if (dao.SaveFile(fileInfo, fileIpsExpansion, patientFile, stageFile, list))//同时创建
                    {
                        result.ResultSuccess(fileInfo.Id, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// Walks a directory tree depth first and returns one detail row for each file found. Each
        /// row copies the shared metadata from fileInfo and takes its name, path, extension, hash
        /// and size from the file itself. Every row gets the same ParentId, fileInfo.Id, so a
        /// nested file is not linked to its subdirectory.
        /// </summary>
        private static List<FileDetailInfo> GetDirectoryLength(string dirPath, FileInfo fileInfo, DateTime dateTime)
        {
            List<FileDetailInfo> list = new List<FileDetailInfo>();
            // A missing directory yields an empty list rather than an exception.
            if (!Directory.Exists(dirPath))
                return list;
            DirectoryInfo dir = new DirectoryInfo(dirPath);
            System.IO.FileInfo[] fileArr = dir.GetFiles();

            foreach (System.IO.FileInfo file in fileArr)
            {
                // Each file gets its own generated id, so two files with identical content still
                // produce separate rows.
                string Id = SnowIdHelper.SnowId;
                var filedetailInfo = new FileDetailInfo()
                {
                    Id = Id,
                    Createtime = dateTime,
                    CreateUserId = GlobalVariable.CerphNexUserId,
                    UpdateUserId = GlobalVariable.CerphNexUserId,
                    Updatetime = dateTime,
                    IsDelete = 0,
                    IsSynchro = fileInfo.IsSynchro,
                    DataSource = fileInfo.DataSource,
                    Expand = Path.GetExtension(file.FullName),
                    FileLibraryId = fileInfo.FileLibraryId,
                    Filename = Path.GetFileName(file.FullName),
                    FileserviceId = fileInfo.FileserviceId,
                    Md5 = ImageUtils.GetHashString(file.FullName),
                    ParentId = fileInfo.Id,
                    Path = file.FullName,
                    PhotingTime = fileInfo.PhotingTime,
                    Thumbnail = fileInfo.Thumbnail,
                    FileBuesinessType = (int)FileBusinessType.OriginalFile,
                    FileSize = Convert.ToDouble(CommonHelper.GetFileSize(file.FullName)),
                    FileGroup = fileInfo.FileGroup,
                };
                list.Add(filedetailInfo);
            }
            // The files of the current directory are added first, then the rows from each
            // subdirectory in the order GetDirectories returns them. Example: root/a.png and
            // root/sub/b.png give two rows, a.png first, with Filename holding only the name and
            // Path holding the full path.
            DirectoryInfo[] dirArr = dir.GetDirectories();
            if (dirArr.Length > 0)
            {
                for (int i = 0; i < dirArr.Length; i++)
                {
                    var fildes = GetDirectoryLength(dirArr[i].FullName, fileInfo, dateTime);
                    if (fildes.Any())
                    {
                        list.AddRange(fildes);
                    }
                }
            }
            return list;
        }


        /// <summary>
        /// 更新文件信息
        /// </summary>
        /// <param name="fileInfoVO"></param>
        /// <returns></returns>
        public static Result<string> UpdateImage(FileInfoVO fileInfoVO, int? fileDetailType = null)
        {
            Result<string> result = new Result<string>();
            result.Success = true;
            if (fileInfoVO.IsMosaic == null)
            {
                fileInfoVO.IsMosaic = false;
            }
            // As in CreateImage, IsMosaic is defaulted before mapping, and SetFileGroupData then
            // fixes FileGroup from Type.
            var file = AutoMapperHelper.AutoMapper<FileInfoVO, FileInfo>(fileInfoVO);
            SetFileGroupData(file);//暂时后台
            // Unlike CreateImage, a missing FileIpsExpansionVO is allowed here. Is3d is defaulted
            // only when expansion data is present.
            if (fileInfoVO.FileIpsExpansionVO != null && (!fileInfoVO.FileIpsExpansionVO.Is3d.HasValue))
            {
                fileInfoVO.FileIpsExpansionVO.Is3d = false;
            }
            var fileIpsExpansion = AutoMapperHelper.AutoMapper<FileIpsExpansionVO, FileIpsExpansion>(fileInfoVO.FileIpsExpansionVO);
            // If the mapping yields null, an empty expansion entity is used so that the timestamp
            // and user id below can still be set on it.
            if (fileIpsExpansion == null)
            {
                fileIpsExpansion = new FileIpsExpansion();
            }
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // Only the Updatetime and UpdateUserId fields are refreshed. The create fields
                    // and IsDelete keep whatever values the mapping produced from the VO.
                    var serverDate = dao.ServerDate();

                    file.Updatetime = serverDate;
                    file.UpdateUserId = GlobalVariable.CerphNexUserId;
                    fileIpsExpansion.Updatetime = serverDate;
                    fileIpsExpansion.UpdateUserId = GlobalVariable.CerphNexUserId;
                    StageFiles stageFile = null;
                    // Each call with a StageId builds a new stage link with a new id and passes it
                    // to the DAO; whether an existing link is replaced is decided in the DAO.
                    if (!string.IsNullOrEmpty(fileInfoVO.StageId))
                    {
                        stageFile = new StageFiles()
                        {
                            Id = SnowIdHelper.SnowId,
                            StageId = fileInfoVO.StageId,
                            FileId = fileInfoVO.Id,
                            CreateUserId = GlobalVariable.CerphNexUserId,
                            UpdateUserId = GlobalVariable.CerphNexUserId,
                            IsDelete = 0,
                            Createtime = serverDate,
                            Updatetime = serverDate,
                            IsSynchro = file.IsSynchro
                        };
                    }
                    FileDetailInfo detailInfo = null;
                    // A detail row is written only when fileDetailType is given. Its value becomes
                    // FileBuesinessType, so the same update can record kinds other than
                    // OriginalFile.
                    if (fileDetailType != null)
                    {
                        // File size is measured again only in this branch; otherwise the size
                        // mapped from the VO is passed on.
                        file.FileSize = Convert.ToDouble(CommonHelper.GetFileSize(file.Path));
                        detailInfo = new FileDetailInfo()
                        {
                            Id = SnowIdHelper.SnowId,
                            Createtime = serverDate,
                            CreateUserId = GlobalVariable.CerphNexUserId,
                            UpdateUserId = GlobalVariable.CerphNexUserId,
                            Updatetime = serverDate,
                            IsDelete = 0,
                            IsSynchro = file.IsSynchro,
                            DataSource = fileInfoVO.DataSource,
                            Expand = fileInfoVO.Expand,
                            FileLibraryId = fileInfoVO.FileLibraryId,
                            Filename = fileInfoVO.Filename,
                            FileserviceId = fileInfoVO.FileserviceId,
                            Md5 = fileInfoVO.Md5,
                            ParentId = file.Id,
                            Path = file.Path,
                            PhotingTime = file.PhotingTime,
                            Thumbnail = file.Thumbnail,
                            FileBuesinessType = (int)fileDetailType,
                            FileSize = file.FileSize,
                            FileGroup = file.FileGroup
                        };
                        // The file row is pointed at the new detail row, so it refers to the
                        // detail row from the latest typed update.
                        file.FileDetailInfoId = detailInfo.Id;

                    }
                    // As in CreateImage, the file id is stored only when the DAO reports true.
                    if (dao.UpdateFile(file, fileIpsExpansion, stageFile, detailInfo))
                    {
                        result.ResultSuccess(file.Id, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }


            return result;
        }

        /// <summary>
        /// 合并阶段
        /// </summary>
        /// <param name="newStageId"></param>
        /// <param name="oldStageId"></param>
        /// <returns></returns>
        public static Result<bool> MergeTreatStage(string newStageId, string oldStageId)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // The boolean from the DAO is returned as the payload, so a false merge still
                    // arrives through ResultSuccess.
                    var resultBool = dao.MergeTreatStage(newStageId, oldStageId);
                    result.ResultSuccess(resultBool, 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 更新文件马赛克信息
        /// </summary>
        /// <param name="fileInfoVO"></param>
        /// <returns></returns>
        public static Result<bool> UpdateMosaicInfo(FileInfoVO fileInfoVO)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // Only a positive affected-row count leads to ResultSuccess(true). A count of
                    // zero leaves the result as it was initialised, with no payload set.
                    if (dao.UpdateMosaicInfo(fileInfoVO) > 0)
                    {
                        result.ResultSuccess(true, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }


            return result;
        }


        /// <summary>
        /// 更新文件的MD5值以及文件大小
        /// </summary>
        /// <param name="fileInfoVO"></param>
        /// <returns></returns>
        public static Result<bool> UpdateFileTypeAndMd5(FileInfoVO fileInfoVO)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // Same count check as UpdateMosaicInfo: only more than zero affected rows
                    // records true.
                    if (dao.UpdateFileTypeAndMd5(fileInfoVO) > 0)
                    {
                        result.ResultSuccess(true, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }


            return result;
        }

        /// <summary>
        /// 保存模具与咬合扫描截图
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="screenshotPath"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        public static Result<bool> SaveMethodScreenshotPath(string fileId, string screenshotPath, string method)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // The method name is passed to the DAO as a string along with the screenshot
                    // path; the count check works as in the other update wrappers.
                    if (dao.SaveMethodScreenshotPath(fileId, screenshotPath, method) > 0)
                    {
                        result.ResultSuccess(true, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }


            return result;
        }

        public static Result<bool> DeleteImage(string fileId)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // The DAO's boolean is passed through, so a false delete is still reported
                    // through ResultSuccess rather than ResultFail.
                    var res = dao.DeleteImage(fileId);
                    result.ResultSuccess(res, 0);
                }

            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        public static Result<bool> BatchDeleteImage(List<string> fileIds)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // The whole id list is handed to the DAO in one call, and its single boolean
                    // result is returned.
                    var res = dao.BatchDeleteImage(fileIds);
                    result.ResultSuccess(res, 0);
                }

            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 通过病历ID获取患者求诊照片集合（排除3D）
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetQuestionImagesByRecordID(string recordId)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    var list = dao.GetImagesByRecordID(recordId);
                    // Drops stage images and keeps entries with no expansion or with Is3d equal to
                    // false. Because Is3d is nullable, an entry whose expansion has Is3d null
                    // fails the equality test and is dropped too. The list is not reordered.
                    list = list.FindAll(p => p.Type != ImageTypeEnum.IMAGE_TYPE_STAGE.GetHashCode() && (p.FileIpsExpansionVO == null || p.FileIpsExpansionVO.Is3d == false));
                    result.ResultSuccess(list, 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 更新病例时间
        /// </summary>
        /// <param name="imageID"></param>
        /// <returns></returns>
        public static Result<bool> UpdatePatientTime(string imageID)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // Only a positive count from the DAO records true.
                    if (dao.UpdatePatientTime(imageID) > 0)
                    {
                        result.ResultSuccess(true, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }

            return result;
        }
        /// <summary>
        /// Derives FileGroup from Type for five image types and leaves FileGroup as mapped for
        /// every other type. Both CreateImage and UpdateImage call it before building detail rows,
        /// so those rows copy the derived group.
        /// </summary>
        private static void SetFileGroupData(TordaVan.Entity.FileInfo fileInfo)
        {
            if (fileInfo.Type == ImageTypeEnum.IMAGE_TYPE_PROCESS.GetHashCode())
            {
                // The checks run in order and the first match wins. Each type appears in only one
                // branch, so the order does not change the outcome.
                fileInfo.FileGroup = (int)FileGroup.Process;
            }
            else if (fileInfo.Type == ImageTypeEnum.IMAGE_TYPE_FACE.GetHashCode())
            {
                fileInfo.FileGroup = (int)FileGroup.Face;
            }
            else if (fileInfo.Type == ImageTypeEnum.IMAGE_TYPE_INTRAORAL.GetHashCode())
            {
                fileInfo.FileGroup = (int)FileGroup.Teeth;
            }
            else if (fileInfo.Type == ImageTypeEnum.IMAGE_TYPE_EXTERNAL.GetHashCode() || fileInfo.Type == ImageTypeEnum.IMAGE_TYPE_CASE_DOCUMENT.GetHashCode())
            {
                // External images and case documents are both put in the Case group.
                fileInfo.FileGroup = (int)FileGroup.Case;
            }
        }

        public static Result<bool> UpdateIPSSpacing(string id, float spacingX, float spacingY)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // The spacing values go to the DAO unchanged, and only a positive count
                    // records true.
                    if (dao.UpdateIPSSpacing(id, spacingX, spacingY) > 0)
                    {
                        result.ResultSuccess(true, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        public static Result<QuanoVio.CephPro.Entity.RelationFilesNewVO> GetFileRelationDatas(GetFileRelationParameter para)
        {
            Result<QuanoVio.CephPro.Entity.RelationFilesNewVO> result = new Result<QuanoVio.CephPro.Entity.RelationFilesNewVO>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // The parameter object is passed to the DAO as it is; this wrapper does no
                    // filtering or sorting.
                    var data = dao.GetFileRelationDatas(para);
                    result.ResultSuccess(data, 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        public static Result<List<FileInfoVO>> GetOverlayFiles(string patientId)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // The three screen capture types select overlay screenshots. Their numeric
                    // values are obtained through GetHashCode, as with the image types above.
                    var screenTypes = new List<int>() { ScreenCaptureType.IPS_4_YG.GetHashCode(), ScreenCaptureType.IPS_TEETH_COMPARE_YG.GetHashCode(), ScreenCaptureType.IPS_FACE_COMPARE_YG.GetHashCode() };
                    var list = dao.GetScreenFilesByPatientId(patientId, screenTypes);
                    var resultList = new List<FileInfoVO>();
                    // The DAO returns entities here rather than VOs, so each one is mapped into a
                    // FileInfoVO. The DAO's order is kept and AdjustmentOrder is not applied.
                    foreach (var item in list)
                    {
                        resultList.Add(AutoMapperHelper.AutoMapper<FileInfo, FileInfoVO>(item));
                    }
                    result.ResultSuccess(resultList, 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 获取文件id集合中已打码的图像
        /// </summary>
        /// <param name="fileIds"></param>
        /// <returns></returns>
        public static Result<List<FileInfoVO>> GetMosaicImages(List<string> fileIds)
        {
            Result<List<FileInfoVO>> result = new Result<List<FileInfoVO>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {
                    // The DAO's list goes straight into the result, with no extra filtering or
                    // reordering.
                    result.ResultSuccess(dao.GetMosaicImages(fileIds), 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }

        public static Result<List<FileIpsExpansion>> GetIpsFilesInfos(List<string> fileIds)
        {
            Result<List<FileIpsExpansion>> result = new Result<List<FileIpsExpansion>>();
            result.Success = true;
            try
            {
                using (FileInfoDao dao = new FileInfoDao())
                {

                    // Returns the expansion entities themselves rather than VOs, in the DAO's
                    // order.
                    var resultList = dao.GetIpsFilesInfos(fileIds);
                    result.ResultSuccess(resultList, 0);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message, "");
            }
            return result;
        }
    }
}

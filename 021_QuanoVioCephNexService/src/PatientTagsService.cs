/*
 * Wraps patient-tag data access in Result objects: each public method opens its own
 * PatientTagsDao, calls it, and turns a thrown exception into ResultFail carrying only the
 * exception message. Imports go through CheckAndBatchSavePatientTags. It filters the incoming tags
 * against the tags the system knows and the tags the patient already has, then hands what is left
 * to BatchSavePatientLabels. That method stamps ids, times and user ids on each row before one
 * batch write. No state is kept between calls beyond the global user id read while stamping.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.Service
{
    /// <summary>
    /// 患者标签Service接口实现
    /// </summary>
    public static class PatientTagsService
    {
        /// <summary>
        /// 获取患者标签列表
        /// </summary>
        /// <returns></returns>
        public static Result<List<PatientTagsVO>> GetPatientLabelsByPtId(string ptId)
        {
            // Success is set to true before the DAO call; the DAO list is passed to ResultSuccess
            // as returned, with no filtering here.
            Result<List<PatientTagsVO>> result = new Result<List<PatientTagsVO>>();
            result.Success = true;
            try
            {
                using (PatientTagsDao service = new PatientTagsDao())
                {
                    List<PatientTagsVO> tree = service.GetPatientLabelsByPtId(ptId);
                    result.ResultSuccess(tree);
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 删除患者标签
        /// </summary>
        /// <returns></returns>
        public static Result<string> DeletePatientLabels(string patientId)
        {
            Result<string> result = new Result<string>();
            result.Success = true;
            try
            {
                using (PatientTagsDao service = new PatientTagsDao())
                {
                    // Only a positive affected-row count calls ResultSuccess with the patient id.
                    // When nothing is deleted, neither ResultSuccess nor ResultFail runs, so the
                    // caller gets Success still true and no data set by this method.
                    int exec = service.DeletePatientLabels(patientId);
                    if (exec > 0)
                    {
                        result.ResultSuccess(patientId);
                    }
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message, "");
            }
            return result;
        }

        /// <summary>
        /// 批量保存患者标签
        /// </summary>
        /// <returns></returns>
        public static Result<bool> BatchSavePatientLabels(List<PatientTagsVO> patientTagsVOs)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            List<PatientTags> patientTags = new List<PatientTags>();
            // The DAO is created outside the try, so an exception from its constructor or Dispose
            // reaches the caller instead of becoming ResultFail.
            using (PatientTagsDao service = new PatientTagsDao())
            {
                try
                {
                    // The server date is read once, so every row in the batch shares one
                    // Createtime and Updatetime. For example, three VOs give three rows with three
                    // new SnowIds and the same timestamp.
                    DateTime dt = service.ServerDate();
                    foreach (PatientTagsVO patientTagsVO in patientTagsVOs)
                    {
                        PatientTags patientTag = AutoMapperHelper.AutoMapper<PatientTagsVO, PatientTags>(patientTagsVO);
                        // Any Id mapped from the VO is replaced by a fresh SnowId, so ids supplied
                        // by the caller are not kept.
                        patientTag.Id = SnowIdHelper.SnowId;
                        patientTag.Createtime = dt;
                        patientTag.Updatetime = dt;
                        patientTag.UpdateUserId = GlobalVariable.CerphNexUserId;
                        patientTag.CreateUserId = GlobalVariable.CerphNexUserId;
                        patientTag.IsDelete = 0;
                        patientTags.Add(patientTag);
                    }
                    // An empty input list still reaches the DAO as an empty batch; a null list
                    // throws in the foreach and is reported through ResultFail.
                    bool exec = service.BatchSavePatientLabels(patientTags);
                    result.ResultSuccess(exec);
                }
                catch (Exception e)
                {
                    result.ResultFail(e.Message, "");
                }
            }
            return result;
        }

        /// <summary>
        /// 导入标签数据
        /// </summary>
        /// <param name="patientTagsVOs">标签信息</param>
        /// <param name="ptId">患者ID</param>
        /// <returns></returns>
        public static Result<bool> CheckAndBatchSavePatientTags(List<PatientTagsVO> patientTagsVOs, string ptId)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            using(PatientTagsDao service = new PatientTagsDao())
            {
                try
                {
                    // A null patientTagsVOs throws here and is reported through ResultFail,
                    // because the DAO has already been opened outside the try.
                    List<string> tagIds = patientTagsVOs.Select(p => p.TagId).ToList();
                    //核实系统是否存在这些标签ID
                    List<string> existTagIds = service.CheckTagWhetherExist(tagIds);
                    //核实患者标签ID已存在标签
                    List<string> patientTagIds = service.GetPatientLabelsByPtId(ptId).Select(p => p.TagId).ToList();
                    //需要导入的患者标签数据
                    List<PatientTagsVO> stockPatientTagsVos = new List<PatientTagsVO>();
                    //核实过滤
                    foreach (PatientTagsVO patientTagsVO in patientTagsVOs)
                    {
                        //存在标签ID且患者尚未拥有该标签
                        if (existTagIds.Contains(patientTagsVO.TagId) && !patientTagIds.Contains(patientTagsVO.TagId))
                        {
                            // The caller's VO is modified in place so its PatientId becomes ptId.
                            // Duplicate TagIds inside patientTagsVOs both pass, since the check is
                            // against tags stored before this call. Example: with input A, B, C, a
                            // system that knows A and B, and a patient who has B, only A is kept.
                            patientTagsVO.PatientId = ptId;
                            stockPatientTagsVos.Add(patientTagsVO);
                        }
                    }
                    // With nothing left to add, no write happens and the data is false while
                    // Success stays true, which tells the caller nothing was imported.
                    if (!stockPatientTagsVos.Any())
                    {
                        result.ResultSuccess(false);
                        return result;
                    }

                    // BatchSavePatientLabels opens a second PatientTagsDao while this one is still
                    // open, and stamps new ids and times on the filtered list.
                    Result<bool> batchSaveResult = BatchSavePatientLabels(stockPatientTagsVos);

                    // The inner save's result is returned as is, so a failure keeps its message.
                    return batchSaveResult;

                }
                catch(Exception ex)
                {
                    result.ResultFail(ex.Message, "");
                }
            }
            // Reached only after an exception, since both successful paths return earlier.
            return result;
        }
    }
}

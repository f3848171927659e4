/*
 * Provides static operations on case records (stages). Each opens a StageDao in a using block,
 * calls it, and wraps the outcome in a Result: data goes through ResultSuccess, and any exception
 * raised inside the try becomes ResultFail with its message. Reads pass straight through to the
 * dao, and GetRecordsByVisitTime adds a newest-first sort. Writes map a StageVO to a Stage entity,
 * stamp a new id, the server time and the current user from GlobalVariable, and report the stage
 * id. ImportRecord first looks for a stage of the same patient with the same Remark, so importing
 * the same record again returns the earlier id instead of adding a row.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.Service
{
    public static class StageService
    {
        /// <summary>
        /// 根据患者编号查询之前的病例
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public static Result<List<StageVO>> GetRecords(string patientId)
        {
            var result = new Result<List<StageVO>>();
            // Success is preset to true. If the dao throws, the catch hands the exception message
            // to ResultFail instead.
            result.Success = true;

            try
            {
                // A dao is created per call, and the using block disposes it however the method
                // leaves, including through the catch.
                using (var dao = new StageDao())
                {
                    var stageList = dao.GetStageByPatientId(patientId);

                    result.ResultSuccess(stageList);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 根据患者编号查询之前的病例（按就诊时间远近排序）
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public static Result<IEnumerable<StageVO>> GetRecordsByVisitTime(string patientId)
        {
            var result = new Result<IEnumerable<StageVO>>();
            result.Success = true;

            try
            {
                using (var dao = new StageDao())
                {
                    var stageList = dao.GetStageByPatientId(patientId);
                    // OrderByDescending puts the latest VisitTime first and is stable, so stages
                    // with equal times keep the dao's order. For stages visited at t1 and a later
                    // t2, the list comes back as the t2 stage, then the t1 stage. ToList is needed
                    // because stageList is a List.
                    stageList = stageList.OrderByDescending(c => c.VisitTime).ToList();

                    result.ResultSuccess(stageList);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 根据id查询之前的病例
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Result<StageVO> GetRecordById(string id)
        {
            var result = new Result<StageVO>();
            result.Success = true;

            try
            {
                using (var dao = new StageDao())
                {
                    // There is no null check here. Whatever the dao returns for an id it cannot
                    // match is passed to ResultSuccess as is.
                    var stage = dao.GetStageById(id);

                    result.ResultSuccess(stage);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 创建一个病例
        /// </summary>
        /// <param name="stageVO"></param>
        /// <returns></returns>
        public static Result<string> CreateRecord(StageVO stageVO)
        {
            var result = new Result<string>();
            result.Success = true;
            // Mapping runs before the try, so an exception from AutoMapperHelper reaches the
            // caller instead of becoming a failed Result.
            var newStage = AutoMapperHelper.AutoMapper<StageVO, Stage>(stageVO);

            try
            {
                using (var dao = new StageDao())
                {
                    // Timestamps come from the database server through the dao, not from the local
                    // clock.
                    var time = dao.ServerDate();
                    var patient = dao.GetPatient(newStage.PatientId);

                    // A stage must belong to a patient the dao can find. Throwing here routes
                    // through the catch, so the caller gets a failed Result carrying this message.
                    if (patient == null)
                    {
                        throw new Exception("没有找到患者数据信息，请检查。");
                    }

                    // The synchro flag is copied from the owning patient, replacing whatever the
                    // VO carried.
                    newStage.IsSynchro = patient.IsSynchro;
                    // Any Id supplied in the VO is replaced by a fresh SnowIdHelper value.
                    newStage.Id = SnowIdHelper.SnowId;
                    newStage.Updatetime = time;
                    newStage.UpdateUserId = GlobalVariable.CerphNexUserId;

                    // A Createtime supplied by the caller is kept. Only the unset default value is
                    // replaced by the server time; for example, a VO with no Createtime gets the
                    // time read just above.
                    if (newStage.Createtime == default(DateTime))
                    {
                        newStage.Createtime = time;
                    }
                    newStage.CreateUserId = GlobalVariable.CerphNexUserId;
                    newStage.IsDelete = 0;

                    // If Save reports zero rows, ResultSuccess is skipped and the Result returns
                    // with the preset Success and no id set by this method.
                    if (dao.Save(newStage) > 0)
                    {
                        result.ResultSuccess(newStage.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 创建一个病例（导入）
        /// </summary>
        /// <param name="stageVO"></param>
        /// <returns></returns>
        public static Result<string> ImportRecord(StageVO stageVO)
        {
            var result = new Result<string>();
            result.Success = true;
            var newStage = AutoMapperHelper.AutoMapper<StageVO, Stage>(stageVO);

            try
            {
                using (var dao = new StageDao())
                {
                    var stageList = dao.GetStageByPatientId(newStage.PatientId);
                    // Stages of the same patient whose Remark equals the incoming Remark count as
                    // the same record. If any match, the first one in dao order supplies the
                    // returned Id and nothing is saved. For example, with two matching stages, the
                    // earlier one in the list wins.
                    stageList = stageList.FindAll(p => p.Remark == newStage.Remark);
                    if (stageList.Any())
                    {
                        result.ResultSuccess(stageList.FirstOrDefault().Id);
                        return result;
                    }

                    // Unlike CreateRecord there is no explicit check here. If no patient is found,
                    // reading IsSynchro throws, and the catch returns a failed Result with that
                    // exception's message.
                    var patient = dao.GetPatient(newStage.PatientId);
                    newStage.IsSynchro = patient.IsSynchro;

                    var time = dao.ServerDate();
                    newStage.Id = SnowIdHelper.SnowId;
                    newStage.Updatetime = time;
                    newStage.UpdateUserId = GlobalVariable.CerphNexUserId;
                    // Createtime is always overwritten with the server time here, whereas
                    // CreateRecord keeps a caller-supplied value. IsDelete stays as mapped from
                    // the VO.
                    newStage.Createtime = time;
                    newStage.CreateUserId = GlobalVariable.CerphNexUserId;

                    if (dao.Save(newStage) > 0)
                    {
                        result.ResultSuccess(newStage.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 更新一个病例
        /// </summary>
        /// <param name="stageVO"></param>
        /// <returns></returns>
        public static Result<string> UpdateRecord(StageVO stageVO)
        {
            var result = new Result<string>();
            result.Success = true;
            var newStage = AutoMapperHelper.AutoMapper<StageVO, Stage>(stageVO);

            try
            {
                using (var dao = new StageDao())
                {
                    var time = dao.ServerDate();

                    // Only the update stamps are set. Every other column, including Id and the
                    // create stamps, is handed to dao.Update as mapped from the VO.
                    newStage.Updatetime = time;
                    newStage.UpdateUserId = GlobalVariable.CerphNexUserId;

                    // Zero affected rows leave the Result at its preset Success with no id.
                    if (dao.Update(newStage)>0)
                    {
                        result.ResultSuccess(newStage.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 删除一个病例
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        public static Result<bool> DeleteRecord(string recordId)
        {
            var result = new Result<bool>();
            result.Success = true;
            try
            {
                using (var dao = new StageDao())
                {
                    // The early return inside using still disposes the dao. When no row is
                    // affected, the method falls through and returns the preset Success without
                    // calling ResultSuccess.
                    if(dao.Delete(recordId)>0)
                    {
                        result.ResultSuccess(true);
                        return result;
                    }
                }
            }
            catch(Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 检查有无侧位片（有侧位片不允许删除病例）
        /// </summary>
        /// <returns></returns>
        public static Result<bool> LateralXrayExists(string recordId)
        {
            var result = new Result<bool>();
            result.Success = true;

            try
            {
                using (var dao = new StageDao())
                {
                    // The dao's answer is returned as data. Success stays true whether it is true
                    // or false, so callers must read the value rather than Success.
                    var exists = dao.LateralXrayExists(recordId);
                    result.ResultSuccess(exists);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Returns the dao's count for the given patient ids. Success is not preset here, so the
        /// outcome depends only on ResultSuccess or ResultFail.
        /// </summary>
        public static Result<int> GetRecordCount(List<string> patientsID)
        {
            var result = new Result<int>();
            try
            {
                using (var dao = new StageDao())
                {
                    int cnt = dao.GetRecordCount(patientsID);
                    result.ResultSuccess(cnt);
                }
            }
            catch (Exception ex)
            {

                result.ResultFail(ex.Message);
            }
            return result;
        }


    }
}

/*
 * Static service layer over PatientDao for patient records: most methods open a PatientDao in a
 * using block, call one DAO method and wrap the outcome in a Result, turning a caught exception
 * into ResultFail carrying the exception message. The listing methods fill each patient's labels
 * from PatientTagsService and its records from StageService, after the DAO block has closed. The
 * PC search builds its SQL text here from search filters, the current user in GlobalVariable and a
 * sort column, then passes the finished SQL to the DAO. The create, update and import paths fill
 * in defaults for sex, dental age and birthday and compute the age before mapping the PatientVO to
 * the Patient entity.
 */
using QuanoVio.CephPro.Entity.PatientManage;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using QuanoVio.CephNex.Common.Constant;
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephNex.EntityVO.UserDefine;
using QuanoVio.CephPro.Entity.Web;
using QuanoVio.CephNex.ImpSqlSugar.Sync;

namespace QuanoVio.CephNex.Service
{
    public static class PatientService
    {
        /// <summary>
        /// Used only to log the calls that mark patient data as not synchronised: UpdatePatient and
        /// the two SetPatient*SyncDataInfo methods.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// 取记录数据
        /// </summary>
        /// <returns></returns>
        public static Result<List<PatientVO>> GetPatientDatas()
        {
            // Success is set to true before the call. The final state comes from ResultSuccess or
            // ResultFail, which Result defines. The same pattern recurs in most methods below.
            Result<List<PatientVO>> result = new Result<List<PatientVO>>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    // Returns the DAO's list as is, without the labels and records that
                    // GetPatients adds.
                    List<PatientVO> data = db.GetPatientDatas();
                    result.ResultSuccess(data);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 全局搜索
        /// </summary>
        /// <returns></returns>
        public static Result<CephNEXSeachVO> GlobalSearch(string text)
        {
            Result<CephNEXSeachVO> result = new Result<CephNEXSeachVO>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    // The text goes to the DAO unchanged. Matching and the shape of CephNEXSeachVO
                    // are decided there.
                    CephNEXSeachVO data = db.GlobalSearch(text);
                    result.ResultSuccess(data);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }


        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public static Result<List<PatientVO>> GetPatients()
        {
            Result<List<PatientVO>> result = new Result<List<PatientVO>>();
            result.Success = true;
            try
            {
                List<PatientVO> patients = new List<PatientVO>();
                using (var db = new PatientDao())
                {
                    // The DAO is disposed before the enrichment loop, so the per-patient service
                    // calls below do not run inside this connection's using block.
                    patients = db.GetPatientDatas();
                }

                foreach (var pat in patients)
                {
                    // ResultInfo is read without checking Success. If a lookup fails, the patient
                    // gets whatever ResultInfo holds on that failed result. Each patient costs two
                    // further service calls.
                    pat.Records = StageService.GetRecords(pat.Id).ResultInfo;
                    pat.PatientLabels = PatientTagsService.GetPatientLabelsByPtId(pat.Id).ResultInfo;
                }

                result.ResultSuccess(patients);
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 获取pc数据
        /// </summary>
        /// <returns></returns>
        public static Result<List<PatientVO>> GetPatients(SearchParameter parameter, string colName = "", bool isDesc = false, bool allCount = false)
        {
            Result<List<PatientVO>> result = new Result<List<PatientVO>>();
            result.Success = true;
            try
            {
                // Placeholder {0} receives the full where clause and {1} the order clause. The
                // where clause is built as: optional code/name match, then the visit-time range,
                // the age range, an optional tag id list, and finally the deleted flags and the
                // current user's doctor_patient link.
                var sqlFormat = @"SELECT pat.* FROM patient pat left join doctor_patient docpat on pat.id=docpat.patient_id {0} {1}";
                string where = string.Empty;
                string orderBy = string.Empty;
                // Single quotes are doubled before the text is put inside a quoted LIKE literal,
                // so O'Neil becomes O''Neil. The null/empty tests below use the raw parameter
                // values, not these escaped copies.
                string patientCode = parameter.PatientCode?.Replace("'", "''");
                string patientName = parameter.PatientName?.Replace("'", "''");

                #region patient查询
                // where
                if (!string.IsNullOrEmpty(parameter.PatientCode) && !string.IsNullOrEmpty(parameter.PatientName))
                {
                    // This applies only when both code and name are given. AND requires both LIKE
                    // matches; any other CollectionType value accepts either one.
                    if (parameter.CollectionType == CollectionTypeEnum.AND)
                        where = "where (pat.code like '%" + patientCode + "%' and pat.patient_name like '%" + patientName + "%')";
                    else where = "where (pat.code like '%" + patientCode + "%' or pat.patient_name like '%" + patientName + "%')";
                }
                else if (!string.IsNullOrEmpty(parameter.PatientCode))
                    where = "where (pat.code like '%" + patientCode + "%')";
                else if (!string.IsNullOrEmpty(parameter.PatientName))
                    where = "where (pat.patient_name like '%" + patientName + "%')";

                // The upper bound is EndTime plus one day, formatted without a time part. A visit
                // at any hour on the EndTime day therefore still passes the <= test, and so does a
                // visit at exactly midnight of the following day.
                if (!string.IsNullOrEmpty(where))
                    where = string.Format("{0} And pat.visittime >= '{1:yyyy-MM-dd}' And pat.visittime <= '{2:yyyy-MM-dd}'", where, parameter.StartTime, parameter.EndTime.AddDays(1));
                else
                    where = string.Format("Where pat.visittime >= '{0:yyyy-MM-dd}' And pat.visittime <= '{1:yyyy-MM-dd}'", parameter.StartTime, parameter.EndTime.AddDays(1));

                // By this point where always holds at least the visit-time clause, so the age
                // bounds are appended with And. Both bounds are written as quoted values.
                if (!string.IsNullOrEmpty(where))
                    where = string.Format("{0} And pat.age >= '{1}' And pat.age <= '{2}'", where, parameter.LowerLimitAge, parameter.UpperLimitAge);
                else
                    where = string.Format("Where pat.age >='{0}' And pat.age <= '{1}'", parameter.LowerLimitAge, parameter.UpperLimitAge);

                //标签不为空
                if (parameter.TagStrs != null && parameter.TagStrs.Any())
                {
                    //获取标签相关的患者信息
                    var getPatIdResult = PatientService.GetPatientIdsByLabelIds(parameter.TagStrs);
                    // A failed tag lookup ends the search early with that error. No patient query
                    // runs in that case.
                    if (!getPatIdResult.Success)
                    {
                        return result.ResultFail(getPatIdResult.Error.message);
                    }

                    // When the tags match no patient, no id clause is added, so the tags do not
                    // narrow the results in that case.
                    if (getPatIdResult.ResultInfo.Any())
                    {
                        string whereOr_PatId = string.Empty;
                        List<string> pIdList = new List<string>();
                        foreach (string pId in getPatIdResult.ResultInfo)
                        {
                            // Each id is quoted and has its single quotes doubled. A null id
                            // becomes an empty '' literal in the list.
                            pIdList.Add("'" + pId?.Replace("'", "''") + "'");
                        }
                        // The id list is combined with the other filters using And. This clause is
                        // followed by a fixed one that excludes deleted patients and deleted
                        // doctor links and requires docpat.user_id to equal
                        // GlobalVariable.CerphNexUserId. That requirement also drops patients that
                        // have no doctor_patient row from the left join.
                        whereOr_PatId = "pat.id in (" + string.Join(",", pIdList) + ")";
                        where = where + " And (" + whereOr_PatId + ")";
                    }
                }
                where = where + " And (pat.is_delete=0 And docpat.is_delete=0 And docpat.user_id='" + QuanoVio.CephNex.Common.Constant.GlobalVariable.CerphNexUserId?.Replace("'", "''") + "')";
                #endregion

                // order
                switch (colName)
                {
                    // The recognised values are code, patient_name and visittime, and isDesc picks
                    // the direction for each.
                    case "code":
                        orderBy = !isDesc ? "order by pat.code" : "order by pat.code desc";
                        break;
                    case "patient_name":
                        // Name sorting uses the PinYin collation in both directions.
                        orderBy = isDesc ? "order by pat.patient_name COLLATE PinYin desc" : "order by pat.patient_name COLLATE PinYin";
                        break;
                    case "visittime":
                        orderBy = isDesc ? "order by pat.visittime desc" : "order by pat.visittime";
                        break;
                    // Any other colName, including the empty default, sorts newest local_update
                    // first and ignores isDesc.
                    default:
                        orderBy = "order by pat.local_update desc";
                        break;
                }

                //查询sql
                var sql = string.Format(sqlFormat, where, orderBy);
                List<PatientVO> patients = new List<PatientVO>();
                using (var db = new PatientDao())
                {
                    // The finished SQL goes to PatientDao together with parameter and allCount.
                    // How those two are applied to the query is decided by the DAO.
                    patients = db.GetPatients(parameter, sql, allCount);
                }

                // Labels and records are attached one patient at a time after the query. The cost
                // grows with the number of rows returned, and a failed lookup's ResultInfo is used
                // as is.
                foreach (var pat in patients)
                {
                    var getPatientLabelResult = PatientTagsService.GetPatientLabelsByPtId(pat.Id);
                    pat.PatientLabels = getPatientLabelResult.ResultInfo;

                    var getRecordsResult = StageService.GetRecords(pat.Id);
                    pat.Records = getRecordsResult.ResultInfo;
                }

                result.ResultSuccess(patients);
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 获取患者基本信息
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static Result<List<PatientVO>> GetPatientsInfo(SearchParameter parameter, string patientId, bool allCount = false)
        {
            Result<List<PatientVO>> result = new Result<List<PatientVO>>();
            result.Success = true;
            try
            {
                List<PatientVO> patients = new List<PatientVO>();
                using (var db = new PatientDao())
                {
                    // Delegates to GetPatientsInfo2 with the given patientId. The rows then get
                    // the same label and record filling as the PC search.
                    patients = db.GetPatientsInfo2(parameter, patientId, allCount);
                }

                foreach (var pat in patients)
                {
                    var getPatientLabelResult = PatientTagsService.GetPatientLabelsByPtId(pat.Id);
                    pat.PatientLabels = getPatientLabelResult.ResultInfo;

                    var getRecordsResult = StageService.GetRecords(pat.Id);
                    pat.Records = getRecordsResult.ResultInfo;
                }

                result.ResultSuccess(patients);
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// tag查询GetPatientIdsByLabelIds
        /// </summary>
        /// <param name="tagIds"></param>
        /// <returns></returns>
        public static Result<List<string>> GetPatientIdsByLabelIds(List<string> tagIds)
        {
            Result<List<string>> result = new Result<List<string>>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    // The PC search uses this to turn tag ids into patient ids for its id in-list.
                    List<string> pIds = db.GetPatientIdsByLabelIds(tagIds);
                    result.ResultSuccess(pIds);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 根据ID获取患者信息
        /// </summary>
        /// <returns></returns>
        public static Result<PatientVO> GetPatientById(string id)
        {
            Result<PatientVO> result = new Result<PatientVO>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    // A patient that does not exist is passed through as whatever the DAO returns
                    // for it.
                    PatientVO patient = db.GetPatientById(id);
                    result.ResultSuccess(patient);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 根据ID获取患者信息与阶段
        /// </summary>
        /// <returns></returns>
        public static Result<PatientVO> GetPatientAndRecord(string id, int orderBy = 0)
        {
            Result<PatientVO> result = new Result<PatientVO>();
            result.Success = true;
            try
            {
                PatientVO patient = new PatientVO();
                using (var db = new PatientDao())
                {
                    // The PatientVO created above is replaced by the DAO result. When the id is
                    // unknown that result may be null, which the check below handles.
                    patient = db.GetPatientById(id);
                }
                // When no patient is found, ResultSuccess is not called. The caller gets the
                // result with Success already true and no data set by this method.
                if (patient != null)
                {
                    // The records come from StageService, not from this DAO. A null list leaves
                    // patient.Records as the DAO returned it.
                    var records = StageService.GetRecords(patient.Id).ResultInfo;
                    if (records != null)
                    {
                        // orderBy 0 (the default) sorts by StageType descending, then newest
                        // VisitTime. Any other value sorts both keys ascending.
                        if (orderBy == 0)
                            patient.Records = records.OrderByDescending(r => r.StageType).ThenByDescending(r => r.VisitTime).ToList();
                        else
                            patient.Records = records.OrderBy(r => r.StageType).ThenBy(r => r.VisitTime).ToList();
                    }
                    result.ResultSuccess(patient);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 根据病例号或患者姓名查询模糊查询患者
        /// </summary>
        /// <returns></returns>
        public static Result<List<PatientVO>> GetPatientByCode(string code, string name = null)
        {
            Result<List<PatientVO>> result = new Result<List<PatientVO>>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    // code and name are both passed through. A null name is the default, and the
                    // fuzzy matching happens in the DAO.
                    List<PatientVO> patient = db.GetPatientByCode(code, name);
                    result.ResultSuccess(patient);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        public static Result<int> ImportPatientSaveOrUpdate(PatientVO patientVO)
        {
            Result<int> result = new Result<int>();
            result.Success = true;
            try
            {
                // The caller's VO is changed in place: a missing sex becomes Male, stored as its
                // integer value, and a missing dental age becomes 1 before the DAO call.
                if (!patientVO.Sex.HasValue)
                {
                    patientVO.Sex = Convert.ToInt32(PatientGender.Male);
                }
                if (!patientVO.DentalAge.HasValue)
                {
                    patientVO.DentalAge = 1;
                }

                using (var db = new PatientDao())
                {
                    // The DAO's integer return value becomes the result payload; its meaning is
                    // defined by the DAO.
                    int resultInt = db.ImportPatientSaveOrUpdate(patientVO);
                    result.ResultSuccess(resultInt);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 保存患者的基本信息
        /// </summary>
        /// <param name="patientVO"></param>
        /// <returns></returns>
        public static Result<bool> SavePatientInfo(PatientVO patientVO)
        {
            Result<bool> result = new Result<bool>();

            result.Success = true;
            try
            {
                // These are the same in-place defaults as the import save path. Birthday is left
                // untouched here.
                if (!patientVO.Sex.HasValue)
                {
                    patientVO.Sex = Convert.ToInt32(PatientGender.Male);
                }
                if (!patientVO.DentalAge.HasValue)
                {
                    patientVO.DentalAge = 1;
                }

                using (var db = new PatientDao())
                {
                    // The DAO's boolean return value is the payload, so a false save still arrives
                    // as a call to ResultSuccess.
                    bool resultInt = db.SavePatientInfo(patientVO);
                    result.ResultSuccess(resultInt);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 病例的个数
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static Result<int> GetPatientCount(string code)
        {
            Result<int> result = new Result<int>()
            {
                Success = true
            };
            try
            {
                using (var db = new PatientDao())
                {
                    // Counts by code alone; the SearchParameter overload below calls a different
                    // DAO method.
                    int patientCount = db.GetPatientCount(code);
                    result.ResultSuccess(patientCount);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 病例的个数
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static Result<int> GetPatientCount(SearchParameter parameter)
        {
            Result<int> result = new Result<int>()
            {
                Success = true
            };
            try
            {
                int patientCount = 0;
                using (var db = new PatientDao())
                {
                    // The filtering for this count lives in GetPatientsCount, not in the SQL text
                    // that the PC search builds here.
                    patientCount = db.GetPatientsCount(parameter);
                }
                result.ResultSuccess(patientCount);
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }


        /// <summary>
        /// 创建病例
        /// </summary>
        public static Result<string> CreatePatient(PatientVO patientVO, bool isNewId = true, DoctorPatientVO doctorPatientVO = null, bool isCreateSyncExtensionInfo = false, List<string> fileIds = null)
        {
            // The defaults and the mapping run before the try block, so an exception there, such
            // as a null patientVO, escapes the method rather than becoming ResultFail.
            Result<string> result = new Result<string>();
            result.Success = true;

            //赋值男
            if (!patientVO.Sex.HasValue)
            {
                patientVO.Sex = Convert.ToInt32(PatientGender.Male);
            }

            if (!patientVO.DentalAge.HasValue)
            {
                patientVO.DentalAge = 1;
            }

            if (!patientVO.Birthday.HasValue)
            {
                // A missing birthday becomes the current time, so the age computed below is
                // derived from a birth date of now.
                patientVO.Birthday = DateTime.Now;
            }

            // The mapping runs after the defaults, so the Patient entity carries them.
            Patient patient = AutoMapperHelper.AutoMapper<PatientVO, Patient>(patientVO);
            TordaVan.Entity.DoctorPatient doctorPatient = null;
            // The doctor link is optional and stays null when no DoctorPatientVO is supplied. All
            // the save options are passed through to PatientDao.Save.
            if (doctorPatientVO != null)
            {
                doctorPatient = AutoMapperHelper.AutoMapper<DoctorPatientVO, TordaVan.Entity.DoctorPatient>(doctorPatientVO);
            }
            try
            {
                // Age is recomputed from the registration time and the birthday on every create,
                // so any Age value on the VO is replaced.
                patient.Age = PatientAgeHelper.CaculateAge(patient.Tegistrationtime, patient.Birthday);
                using (var db = new PatientDao())
                {
                    // The new id is returned only when Save reports true. Otherwise ResultSuccess
                    // is not called and this method sets no payload.
                    if (db.Save(patient, isNewId, doctorPatient, isCreateSyncExtensionInfo, fileIds))
                    {
                        result.ResultSuccess(patient.Id);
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
        /// 修改患者
        /// </summary>
        public static Result<string> UpdatePatient(PatientVO patientVO)
        {
            // The defaults follow the same rules and order as CreatePatient, again outside the try
            // block.
            Result<string> result = new Result<string>();
            result.Success = true;

            //赋值男
            if (!patientVO.Sex.HasValue)
            {
                patientVO.Sex = Convert.ToInt32(PatientGender.Male);
            }

            if (!patientVO.DentalAge.HasValue)
            {
                patientVO.DentalAge = 1;
            }

            if (!patientVO.Birthday.HasValue)
            {
                patientVO.Birthday = DateTime.Now;
            }

            Patient patient = AutoMapperHelper.AutoMapper<PatientVO, Patient>(patientVO);
            try
            {
                // An update with IsSynchro false logs the patient id and the current call stack
                // before writing. This makes it possible to trace which caller marked the data as
                // not synchronised.
                if (!patientVO.IsSynchro)
                {
                    var stackTrace = new System.Diagnostics.StackTrace();
                    logger.Info($"将本地数据同步数据置为非同步数据：UpdatePatient，患者id【{patientVO.Id}】，调用堆栈：{stackTrace}");
                }

                // Age is recomputed on every update, as in CreatePatient.
                patient.Age = PatientAgeHelper.CaculateAge(patient.Tegistrationtime, patient.Birthday);
                using (var db = new PatientDao())
                {
                    // Update reports a row count. The id is returned only when at least one row
                    // changed.
                    if (db.Update(patient) > 0)
                    {
                        result.ResultSuccess(patient.Id);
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
        /// 移动病例
        /// </summary>
        public static Result<bool> MovePatient(string patientID, string targetPatientID, bool isSync)
        {
            // Unlike the other methods, Success is not preset here. The outcome rests entirely on
            // ResultSuccess or ResultFail.
            Result<bool> result = new Result<bool>();
            try
            {
                using (var db = new PatientDao())
                {
                    // isSync and both ids are passed straight to the DAO, which performs the move.
                    bool isMoved = db.MovePatient(patientID, targetPatientID, isSync);
                    result.ResultSuccess(isMoved);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除病例（同时删除包含的患者信息）
        /// </summary>
        public static Result<bool> DeletePatient(string id)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    // Only a true result from Delete leads to ResultSuccess(true). A false result
                    // leaves the result as it was preset.
                    if (db.Delete(id))
                    {
                        result.ResultSuccess(true);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        public static Result<DateTime> GetPatientFirstVisitTime(string id)
        {
            Result<DateTime> result = new Result<DateTime>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    // The DAO decides what is returned when the patient has no visits.
                    DateTime visitTime = db.GetPatientFirstVisitTime(id);
                    result.ResultSuccess(visitTime);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        public static Result<DateTime> GetPatientRecentVisitTime(string id)
        {
            Result<DateTime> result = new Result<DateTime>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    // This is the counterpart of GetPatientFirstVisitTime and calls a separate DAO
                    // method.
                    DateTime visitTime = db.GetPatientRecentVisitTime(id);
                    result.ResultSuccess(visitTime);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        public static Result<KeyValuePair<string, string>> GetPatientSmileImage(string id)
        {
            Result<KeyValuePair<string, string>> result = new Result<KeyValuePair<string, string>>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    // The DAO returns a string pair, which is passed on unchanged. The local name
                    // does not reflect its content.
                    KeyValuePair<string, string> visitTime = db.GetPatientSmileImage(id);
                    result.ResultSuccess(visitTime);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 导入患者
        /// </summary>
        /// <param name="patientVO"></param>
        /// <returns></returns>
        public static Result<PatientVO> ImportPatient(PatientVO patientVO)
        {
            // This applies the same defaults as CreatePatient. In addition, the major and first
            // doctor are set to the current global user before mapping.
            Result<PatientVO> result = new Result<PatientVO>();
            result.Success = true;

            //赋值男
            if (!patientVO.Sex.HasValue)
            {
                patientVO.Sex = Convert.ToInt32(PatientGender.Male);
            }

            if (!patientVO.DentalAge.HasValue)
            {
                patientVO.DentalAge = 1;
            }
            if (!patientVO.Birthday.HasValue)
            {
                patientVO.Birthday = DateTime.Now;
            }
            // These overwrite any doctor ids and names already on the VO with the logged-in user
            // from GlobalVariable.
            patientVO.MajorDoctorId = GlobalVariable.CerphNexUserId;
            patientVO.MajorDoctorName = GlobalVariable.CerphNexUserName;

            patientVO.FirstDoctorId = GlobalVariable.CerphNexUserId;
            patientVO.FirstDoctorName = GlobalVariable.CerphNexUserName;
            Patient patient = AutoMapperHelper.AutoMapper<PatientVO, Patient>(patientVO);
            try
            {
                patient.Age = PatientAgeHelper.CaculateAge(patient.Tegistrationtime, patient.Birthday);
                using (var db = new PatientDao())
                {
                    // The DAO returns the imported patient as a PatientVO, which becomes the
                    // payload.
                    PatientVO patVO = db.ImportPatient(patient);
                    result.ResultSuccess(patVO);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 获取患者最新的修改时间
        /// </summary>
        /// <param name="patientIds"></param>
        /// <returns></returns>
        public static Result<List<PatientUpdateTime>> GetPatientsUpdateTime(List<string> patientIds)
        {
            Result<List<PatientUpdateTime>> result = new Result<List<PatientUpdateTime>>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    // The list of ids goes to the DAO in a single call, and one PatientUpdateTime
                    // entry comes back per row it returns.
                    List<PatientUpdateTime> ptList = db.GetPatientsUpdateTime(patientIds);
                    result.ResultSuccess(ptList);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 修改患者最后修改机构，影像时间
        /// </summary>
        public static Result<bool> UpdatePatientDataInfo(string patientId, string orgId)
        {
            Result<bool> result = new Result<bool>() { Success = true };
            try
            {
                using (var db = new PatientDao())
                {
                    // True is returned only when at least one row changed. Otherwise the preset
                    // result is returned unchanged.
                    if (db.UpdatePatientDateInfo(patientId, orgId) > 0)
                    {
                        result.ResultSuccess(true);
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
        /// 修改患者基本信息
        /// </summary>
        public static Result<bool> UpdatePatientBaseInfo(PatientVO patientVo)
        {
            Result<bool> result = new Result<bool>() { Success = true };
            try
            {
                // The VO is mapped as given. No sex, dental age, birthday or age defaults are
                // applied here, unlike UpdatePatient.
                Patient patient = AutoMapperHelper.AutoMapper<PatientVO, Patient>(patientVo);
                using (var db = new PatientDao())
                {
                    // True is returned only when the DAO reports at least one changed row.
                    if (db.UpdatePatientBaseInfo(patient) > 0)
                    {
                        result.ResultSuccess(true);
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
        /// 获取病例的数据更新时间
        /// </summary>
        public static Result<DateTime> GetPatientUpdateTime(string id)
        {
            Result<DateTime> result = new Result<DateTime>() { Success = true };
            try
            {
                using (var db = new PatientDao())
                {
                    // The server time is read first as a fallback. A patient with no LocalUpdate
                    // value reports this server time instead.
                    DateTime date = ((DbContext<Patient>)db).ServerDate();
                    var ptVo = db.GetPatientById(id);
                    // For an unknown id, neither time is returned and ResultSuccess is not called.
                    if (ptVo != null)
                    {
                        date = ptVo.LocalUpdate ?? date;
                        result.ResultSuccess(date);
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
        /// 插入患者图片
        /// </summary>
        public static Result<bool> InsertImagesToDB(List<PatientVO> patients)
        {
            Result<bool> result = new Result<bool>() { Success = true };
            try
            {
                using (var db = new PatientDao())
                {
                    // The whole list is passed to the DAO in one call, and its boolean becomes the
                    // payload.
                    bool success = db.InsertImagesToDB(patients);
                    result.ResultSuccess(success);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 设置患者是否数据同步
        /// </summary>
        public static Result<bool> SetPatientSyncDataInfo(List<string> ptIds, bool whetherSync, int syncType)
        {
            Result<bool> result = new Result<bool>() { Success = true };
            try
            {
                using (var db = new PatientDao())
                {
                    // Clearing the sync flag is logged with every affected patient id joined by
                    // commas, so a null ptIds list would fail in string.Join inside the try.
                    if (!whetherSync)
                    {
                        logger.Info($"将本地数据同步数据置为非同步数据：SetPatientSyncDataInfo，患者id【{string.Join(",", ptIds)}】");
                    }
                    // The last argument is fixed to true for every call made through this service.
                    bool success = db.SetPatientSyncDataInfo(ptIds, whetherSync, syncType, true);
                    result.ResultSuccess(success);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 设置患者是否数据同步
        /// </summary>
        public static Result<bool> SetPatientFilesSyncDataInfo(string ptId, string fileId, bool whetherSync, int syncType)
        {
            Result<bool> result = new Result<bool>() { Success = true };
            try
            {
                using (var db = new PatientDao())
                {
                    // This mirrors SetPatientSyncDataInfo for a single patient's file, but only
                    // the patient id is logged.
                    if (!whetherSync)
                    {
                        logger.Info($"将本地数据同步数据置为非同步数据：SetPatientFilesSyncDataInfo，患者id【{ptId}】");
                    }
                    bool success = db.SetPatientFilesSyncDataInfo(ptId, fileId, whetherSync, syncType, true);
                    result.ResultSuccess(success);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 创建患者（病例）的同步信息(sync_info, sync_control_info)（新增： userid、自己的技术团队(OP)、OP医生、OP患者）
        /// </summary>
        public static Result<string> CreatePatientSyncExtensionInfo(string userId, string patientId, List<string> fileIds = null)
        {
            // There is no try/catch here, so an exception from SyncExtensionInfoDao reaches the
            // caller. Failures reported by the DAO arrive through errMsg instead.
            Result<string> result = new Result<string>();
            string errMsg = "";
            var isSuccess = new CephNex.ImpSqlSugar.Sync.SyncExtensionInfoDao().CreatePatientSyncInfo(userId, patientId, fileIds, out errMsg);
            if (isSuccess)
            {
                // On success the payload is an empty string, not an id.
                result = result.ResultSuccess("");
            }
            else
            {
                result = result.ResultFail(errMsg);
            }
            return result;
        }

        /// <summary>
        /// 批量删除病例（同时删除包含的患者信息）
        /// </summary>
        public static Result<bool> BatchDeletePatientList(List<string> ptIdList)
        {
            Result<bool> result = new Result<bool>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    // The whole id list is passed to the DAO in one call. Its return value is the
                    // payload regardless of how many patients it removed.
                    var isDelete = db.BatchDeletePatientList(ptIdList);
                    result.ResultSuccess(isDelete);
                }
            }
            catch (Exception ex)
            {
                result.ResultFail(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 判断患者信息是否选中同步
        /// </summary>
        /// <returns></returns>
        public static Result<int> CheckExistPatientSync(UrlInputParaVO urlInput)
        {
            // This returns a status code instead of a flag: 1 when the patient is missing, 2 when
            // the stage is missing, 3 when the file is missing or not in an accepted sync state,
            // and 0 when all three checks pass. The checks run in this order, and the first one
            // that fails decides the code.
            Result<int> result = new Result<int>();
            result.Success = true;
            try
            {
                using (var db = new PatientDao())
                {
                    //判断患者是否存在  
                    PatientVO ptInfo = db.GetPatientById(urlInput.PatientId);
                    if (ptInfo == null)
                    {
                        return result.ResultSuccess(1);
                    }
                    //判断是病例是否存在
                    var stage = db.GetStageById(urlInput.StageId);
                    if (stage == null)
                    {
                        return result.ResultSuccess(2);
                    }
                    //判断文件是否存在
                    FileInfo fileInfo = db.GetFileInfoById(urlInput.FileId);
                    // && binds tighter than ||, so code 3 is returned when the file is null, or
                    // when its FileSyncState is neither WaitingSync nor the value 3.
                    if (fileInfo == null || fileInfo.FileSyncState != (int)FileSyncType.WaitingSync && fileInfo.FileSyncState != 3)
                    {
                        return result.ResultSuccess(3);
                    }
                    else
                    {
                        // Every path inside the using block returns, so the DAO is disposed before
                        // the caller sees the code.
                        return result.ResultSuccess(0);
                    }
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

/*
 * Reads and writes patient records through SqlSugar for the current user,
 * GlobalVariable.CerphNexUserId. Read queries mostly reach patients through live DoctorPatient
 * links and skip rows with IsDelete set, then copy Patient rows into PatientVO through
 * GetPatientVOs. Write methods insert, update, merge, hard-delete and bulk-import patients
 * together with their stages, file links, files and tags. Multi-step writes run inside a
 * transaction on the inherited DB client and roll back when any step throws; the exception is
 * logged and rethrown. Save (with isCreateSyncExtensionInfo) and the two sync-flag setters build
 * their own SqlSugarClient over two connections, "0" from connectionString and "1" from
 * onlyLocalConnectionString. On that client, flag updates on "0" and SyncExtensionInfo inserts on
 * "1" share one BeginTran/CommitTran.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TordaVan.Entity;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.Web;
using NLog;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using SqlSugar;
using QuanoVio.CephNex.LocalEntity.Sync;
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephPro.EntityDTO;
using Newtonsoft.Json;
using QuanoVio.CephNex.EntityVO.UserDefine;
using System.Diagnostics;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    /// <summary>
    /// Takes DB and ServerDate() from DataBaseContext&lt;Patient&gt;. Every method here works on
    /// the same DB client, so a transaction begun in one call covers every command issued through
    /// DB until it is committed or rolled back.
    /// </summary>
    public class PatientDao : DataBaseContext<Patient>, IDisposable
    {
        /// <summary>
        /// A single NLog logger is shared by all instances. Each catch block in this class logs
        /// through it with a short message before rethrowing, except the two sync-flag setters,
        /// which only roll back and rethrow.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Releases the inherited DB client. Any later call on this instance uses a disposed
        /// client. The separate SqlSugarClient objects built inside Save and the sync setters are
        /// not affected, because they are local to those calls.
        /// </summary>
        public void Dispose()
        {
            this.DB.Dispose();
        }

        #region  将数据实体集合转换为视图模型
        /// <summary>
        /// 将患者数据实体集合转换为视图模型
        /// </summary>
        /// <param name="patients"></param>
        /// <returns></returns>
        private List<PatientVO> GetPatientVOs(List<Patient> patients)
        {
            // Copies each Patient field by field into a new PatientVO, keeping the input order. A
            // property that is added to both classes but not listed here reaches callers with its
            // default value. Child collections of PatientVO, such as Records, are not filled here.
            // An empty input list gives an empty result.
            return patients.Select(p => new PatientVO()
            {
                Id = p.Id,
                IsDelete = p.IsDelete,
                Address = p.Address,
                Allergies = p.Allergies,
                Avatar = p.Avatar,
                Birthday = p.Birthday,
                CardNo = p.CardNo,
                Code = p.Code,
                Createtime = p.Createtime,
                CreateUserId = p.CreateUserId,
                DentalAge = p.DentalAge,
                FamilyMedical = p.FamilyMedical,
                FirstDoctorId = p.FirstDoctorId,
                Height = p.Height,
                HisId = p.HisId,
                IdCard = p.IdCard,
                Keyword = p.Keyword,
                MedicalHistory = p.MedicalHistory,
                PacsId = p.PacsId,
                PatientName = p.PatientName,
                Plan = p.Plan,
                Remarks = p.Remarks,
                Sex = p.Sex,
                SName = p.SName,
                State = p.State,
                Tegistrationtime = p.Tegistrationtime,
                Tel = p.Tel,
                Updatetime = p.Updatetime,
                UpdateUserId = p.UpdateUserId,
                Visittime = p.Visittime,
                Weight = p.Weight,
                LocalUpdate = p.LocalUpdate,
                IsSynchro = p.IsSynchro,
                FirstDoctorName = p.FirstDoctorName,
                MajorDoctorId = p.MajorDoctorId,
                MajorDoctorName = p.MajorDoctorName,
                Age = p.Age,
                SmergeState = p.SmergeState,
                OrgId = p.OrgId,
                Source = p.Source
            }).ToList();
        }
        #endregion

        #region  获取患者列表
        /// <summary>
        /// 获取患者列表
        /// </summary>
        /// <returns></returns>
        public List<PatientVO> GetPatientDatas()
        {
            // The read methods below share one pattern: they run the query, map the rows, and log
            // and rethrow on any database or mapping failure.
            try
            {
                // The join is a LEFT join, but the Where on b.UserId discards every patient
                // without a live link to the current user, so only linked patients remain. There
                // is no Distinct, so a patient with two live links for the same user comes back
                // twice.
                var patientsData = this.DB.Queryable<Patient, DoctorPatient>((a, b) => new JoinQueryInfos(JoinType.Left, a.Id == b.PatientId && b.IsDelete == 0))
                               .Where((a, b) => b.UserId == GlobalVariable.CerphNexUserId && a.IsDelete == 0)
                               .Select((a, b) => a)
                               .ToList();

                // The conversion happens after ToList, in memory, so the mapping is not part of
                // the SQL.
                return this.GetPatientVOs(patientsData);
            }
            catch (Exception ex)
            {
                // The log entry carries the exception, and the rethrow lets the caller decide how
                // to report the failure.
                logger.Error(ex, "获取患者列表失败");
                throw ex;
            }
        }

        /// <summary>
        /// 根据检索文本进行
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public CephNEXSeachVO GlobalSearch(string text)
        {
            // The result object is built before the queries run. Its lists are set only after both
            // queries succeed; a failure throws rather than returning a half-filled result.
            var result = new CephNEXSeachVO();
            try
            {
                // When text is null or empty only the text condition is skipped; the user and
                // deletion conditions still apply. Keyword matching
                // is case-insensitive through ToUpper, while name and code matching depend on the
                // database comparison.
                var searchPatientList = this.DB.Queryable<Patient, DoctorPatient>((a, b) => new JoinQueryInfos(JoinType.Left, a.Id == b.PatientId && b.IsDelete == 0))
                           .Where((a, b) => b.UserId == GlobalVariable.CerphNexUserId && a.IsDelete == 0)
                           .WhereIF(!string.IsNullOrEmpty(text), (a, b) => a.PatientName.Contains(text) || a.Code.Contains(text) || (a.Keyword ?? string.Empty).ToUpper().Contains(text.ToUpper()))
                           .Select((a, b) => new CephNEXSeachItemVO
                           {
                               Id = a.Id,
                               Name = a.PatientName,
                               GroupName = "患者信息",
                               Code = a.Code
                           }).ToList();
                // Tag types with an empty UserId are shared and match for every user. The same
                // empty-text rule as above applies: only the text condition is dropped.
                var searchTagList = this.DB.Queryable<TagType, Tag>((a, p) => new JoinQueryInfos(JoinType.Left, a.Id == p.TagsTypeId && p.IsDelete == 0))
                                    .Where((a, p) => a.IsDelete == 0 && (a.UserId == GlobalVariable.CerphNexUserId || string.IsNullOrEmpty(a.UserId)))
                                    .WhereIF(!string.IsNullOrEmpty(text), (a, p) => p.Text.Contains(text) || (p.MnemonicCode ?? string.Empty).Contains(text))
                                    .Select((a, p) => new CephNEXSeachItemVO
                                    {
                                        Id = p.Id,
                                        Name = p.Text,
                                        Code = string.Empty,    
                                        GroupName = "标签" 
                                    }).ToList();

                // Both lists come from ToList, so each may be empty but is never null. With empty
                // text, every linked patient and every tag row visible to the user is returned.
                result.PatientList = searchPatientList;
                result.TagList = searchTagList;
                return result;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "全局检索查询数据信息失败。");
                throw ex;
            }
        }

        /// <summary>
        /// 根据sql以及查询条件获取患者列表
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="sql"></param>
        /// <param name="allCount"></param>
        /// <returns></returns>
        public List<PatientVO> GetPatients(SearchParameter parameter, string sql, bool allCount = false)
        {
            // Paging is applied on top of caller-supplied SQL, so that SQL must select columns
            // that SqlSugar can map onto Patient.
            try
            {
                List<Patient> patientsData = new List<Patient>();
                // Paging needs a positive PageIndex and PageSize and allCount false. For example,
                // PageIndex 3 and PageSize 20 skip (3 - 1) * 20 = 40 rows and take 20. A zero
                // index or size, or allCount true, returns every row of the SQL.
                if (parameter.PageIndex > 0 && parameter.PageSize > 0 && !allCount)
                {
                    // SqlQueryable wraps the raw SQL as a subquery, so Skip and Take become part
                    // of the generated statement rather than being applied in memory.
                    patientsData = this.DB.SqlQueryable<Patient>(sql).Skip((parameter.PageIndex - 1) * parameter.PageSize).Take(parameter.PageSize).ToList();
                }
                else
                {
                    // allCount takes this branch even when paging values are set, which lets a
                    // caller count the full result with the same SQL.
                    patientsData = this.DB.SqlQueryable<Patient>(sql).ToList();
                }

                // The rows are mapped without any extra filtering; user and deletion conditions
                // must already be in the supplied SQL.
                return this.GetPatientVOs(patientsData);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取患者列表失败");
                throw ex;
            }
        }

        /// <summary>
        /// 根据检索条件来获取患者列表
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<PatientVO> GetPatientsInfo(SearchParameter parameter, bool allCount = false)
        {
            try
            {
                // The four branches below share the same filters and differ only in how they limit
                // the rows.
                List<Patient> retPatients = new List<Patient>();
                // EndTime is pushed forward one day because the query compares Tegistrationtime
                // with <=. An EndTime at midnight of day D becomes midnight of D+1, so
                // registrations made at any time on day D still match. The change is written back
                // into parameter.
                parameter.EndTime = parameter.EndTime.AddDays(1);
                // Branch order matters: a SkipCount of 0 or more wins over everything else. A
                // caller who wants SkipPatientIds or PageIndex paging must set SkipCount below
                // zero, and PageIndex paging also needs SkipPatientIds to be null.
                if (parameter.SkipCount >= 0)
                {
                    // The left joins reach tags through PatientTags and Tag. A patient with
                    // several tags yields several joined rows, and Distinct on the selected
                    // patient columns folds them back into one. Search text matches patient name,
                    // SName, keyword or code, or the text or mnemonic code of any live tag. The
                    // result is ordered by Visittime descending, then SkipCount rows are skipped
                    // and PageSize rows taken.
                    retPatients = this.DB.Queryable<Patient, DoctorPatient, PatientTags, Tag>((a, b, c, d) => new JoinQueryInfos(JoinType.Left, a.Id == b.PatientId && b.IsDelete == 0,
                    JoinType.Left, a.Id == c.PatientId && c.IsDelete == 0, JoinType.Left, d.Id == c.TagId && d.IsDelete == 0)).Where((a, b, c, d) => b.UserId == GlobalVariable.CerphNexUserId && a.IsDelete == 0)
                    .WhereIF(!string.IsNullOrEmpty(parameter.SearchText), (a, b, c, d) => a.PatientName.Contains(parameter.SearchText) || a.SName.Contains(parameter.SearchText) || a.Keyword.Contains(parameter.SearchText)
                    || a.Code.Contains(parameter.SearchText) || d.Text.Contains(parameter.SearchText) || d.MnemonicCode.Contains(parameter.SearchText))
                    .Where((a, b, c, d) => a.Tegistrationtime >= parameter.StartTime && a.Tegistrationtime <= parameter.EndTime)
                    .Where((a, b, c, d) => a.Age >= parameter.LowerLimitAge && a.Age <= parameter.UpperLimitAge)
                    .WhereIF(parameter.TagStrs != null && parameter.TagStrs.Any(), (a, b, c, d) => parameter.TagStrs.Contains(c.TagId))
                    .Select((a, b, c, d) => a).OrderByDescending(a => a.Visittime).Distinct().Skip(parameter.SkipCount).Take(parameter.PageSize).ToList();
                }
                else if (parameter.SkipPatientIds != null)
                {
                    // This branch serves "load more" lists: patients whose Id is in SkipPatientIds
                    // are excluded, and the first PageSize of the rest are taken with no Skip. An
                    // empty SkipPatientIds list excludes nothing.
                    retPatients = this.DB.Queryable<Patient, DoctorPatient, PatientTags, Tag>((a, b, c, d) => new JoinQueryInfos(JoinType.Left, a.Id == b.PatientId && b.IsDelete == 0,
                    JoinType.Left, a.Id == c.PatientId && c.IsDelete == 0, JoinType.Left, d.Id == c.TagId && d.IsDelete == 0)).Where((a, b, c, d) => b.UserId == GlobalVariable.CerphNexUserId && a.IsDelete == 0)
                    .WhereIF(!string.IsNullOrEmpty(parameter.SearchText), (a, b, c, d) => a.PatientName.Contains(parameter.SearchText) || a.SName.Contains(parameter.SearchText) || a.Keyword.Contains(parameter.SearchText)
                    || a.Code.Contains(parameter.SearchText) || d.Text.Contains(parameter.SearchText) || d.MnemonicCode.Contains(parameter.SearchText))
                    .Where((a, b, c, d) => a.Tegistrationtime >= parameter.StartTime && a.Tegistrationtime <= parameter.EndTime)
                    .Where((a, b, c, d) => a.Age >= parameter.LowerLimitAge && a.Age <= parameter.UpperLimitAge)
                    .Where((a, b, c, d) => !parameter.SkipPatientIds.Contains(a.Id))
                    .WhereIF(parameter.TagStrs != null && parameter.TagStrs.Any(), (a, b, c, d) => parameter.TagStrs.Contains(c.TagId))
                    .Select((a, b, c, d) => a).OrderByDescending(a => a.Visittime).Distinct().Take(parameter.PageSize).ToList();
                }
                else if (parameter.PageIndex > 0 && parameter.PageSize > 0 && !allCount)
                {
                    // Classic page paging. For example, PageIndex 2 and PageSize 15 skip 15
                    // distinct patients and take the next 15, in Visittime descending order.
                    retPatients = this.DB.Queryable<Patient, DoctorPatient, PatientTags, Tag>((a, b, c, d) => new JoinQueryInfos(JoinType.Left, a.Id == b.PatientId && b.IsDelete == 0,
                    JoinType.Left, a.Id == c.PatientId && c.IsDelete == 0, JoinType.Left, d.Id == c.TagId && d.IsDelete == 0)).Where((a, b, c, d) => b.UserId == GlobalVariable.CerphNexUserId && a.IsDelete == 0)
                    .WhereIF(!string.IsNullOrEmpty(parameter.SearchText), (a, b, c, d) => a.PatientName.Contains(parameter.SearchText) || a.SName.Contains(parameter.SearchText) || a.Keyword.Contains(parameter.SearchText)
                    || a.Code.Contains(parameter.SearchText) || d.Text.Contains(parameter.SearchText) || d.MnemonicCode.Contains(parameter.SearchText))
                    .Where((a, b, c, d) => a.Tegistrationtime >= parameter.StartTime && a.Tegistrationtime <= parameter.EndTime)
                    .Where((a, b, c, d) => a.Age >= parameter.LowerLimitAge && a.Age <= parameter.UpperLimitAge)
                    .WhereIF(parameter.TagStrs != null && parameter.TagStrs.Any(), (a, b, c, d) => parameter.TagStrs.Contains(c.TagId))
                    .Select((a, b, c, d) => a).OrderByDescending(a => a.Visittime).Distinct().Skip((parameter.PageIndex - 1) * parameter.PageSize).Take(parameter.PageSize).ToList();
                }
                else
                {
                    // Without any paging input every matching patient is returned. Only this
                    // branch applies the IsSync filter, and only when IsSync has a value.
                    retPatients = this.DB.Queryable<Patient, DoctorPatient, PatientTags, Tag>((a, b, c, d) => new JoinQueryInfos(JoinType.Left, a.Id == b.PatientId && b.IsDelete == 0,
                    JoinType.Left, a.Id == c.PatientId && c.IsDelete == 0, JoinType.Left, d.Id == c.TagId && d.IsDelete == 0)).Where((a, b, c, d) => b.UserId == GlobalVariable.CerphNexUserId && a.IsDelete == 0)
                    .WhereIF(!string.IsNullOrEmpty(parameter.SearchText), (a, b, c, d) => a.PatientName.Contains(parameter.SearchText) || a.SName.Contains(parameter.SearchText) || a.Keyword.Contains(parameter.SearchText)
                    || a.Code.Contains(parameter.SearchText) || d.Text.Contains(parameter.SearchText) || d.MnemonicCode.Contains(parameter.SearchText))
                    .Where((a, b, c, d) => a.Tegistrationtime >= parameter.StartTime && a.Tegistrationtime <= parameter.EndTime)
                    .Where((a, b, c, d) => a.Age >= parameter.LowerLimitAge && a.Age <= parameter.UpperLimitAge)
                    .WhereIF(parameter.TagStrs != null && parameter.TagStrs.Any(), (a, b, c, d) => parameter.TagStrs.Contains(c.TagId))
                    .WhereIF(parameter.IsSync.HasValue, (a, b, c) => a.IsSynchro == parameter.IsSync)
                    .Select((a, b, c, d) => a).OrderByDescending(a => a.Visittime).Distinct().ToList();
                }

                // Mapping happens after Distinct and paging, so the VO list has at most PageSize
                // entries in the paged branches.
                return this.GetPatientVOs(retPatients);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取患者列表失败");
                throw ex;
            }
        }


        /// <summary>
        /// 根据检索条件来获取患者列表2
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<PatientVO> GetPatientsInfo2(SearchParameter parameter, string patientId, bool allCount = false)
        {
            // Returns the page that starts right after patientId in the filtered list. Unlike
            // GetPatientsInfo, it also filters by ChoiseOrgan and orders by Createtime and then
            // Id, descending.
            try
            {
                List<Patient> retPatients = new List<Patient>();
                // Same one-day extension of EndTime as in GetPatientsInfo, so a full last day is
                // included. The shifted value is written back into parameter.
                parameter.EndTime = parameter.EndTime.AddDays(1);
                // With no patientId the page starts at the first matching patient.
                int skipCount = 0;
                // The skip count is the zero-based position of patientId in the ordered, distinct
                // Id list plus one. If the Id sits at index 4, skipCount is 5, so the page begins
                // with the next patient. FindIndex returns -1 for an Id that is not in the list,
                // which gives 0 and the first page. ChoiseOrgan "-1" turns off the organisation
                // filter; null matches only patients with no OrgId.
                if (!string.IsNullOrWhiteSpace(patientId))
                {
                    // 根据组织id进行检索
                    skipCount = this.DB.Queryable<Patient, DoctorPatient, PatientTags, Tag>((a, b, c, d) => new JoinQueryInfos(JoinType.Left, a.Id == b.PatientId && b.IsDelete == 0,
                    JoinType.Left, a.Id == c.PatientId && c.IsDelete == 0, JoinType.Left, d.Id == c.TagId && d.IsDelete == 0)).Where((a, b, c, d) => b.UserId == GlobalVariable.CerphNexUserId && a.IsDelete == 0)
                    .WhereIF(parameter.ChoiseOrgan != "-1", (a, b, c, d) => parameter.ChoiseOrgan == null ? a.OrgId == null : a.OrgId == parameter.ChoiseOrgan)
                    .WhereIF(!string.IsNullOrEmpty(parameter.SearchText), (a, b, c, d) => a.PatientName.Contains(parameter.SearchText) || a.SName.Contains(parameter.SearchText) || a.Keyword.Contains(parameter.SearchText)
                    || a.Code.Contains(parameter.SearchText) || d.Text.Contains(parameter.SearchText) || d.MnemonicCode.Contains(parameter.SearchText))
                    .Where((a, b, c, d) => a.Tegistrationtime >= parameter.StartTime && a.Tegistrationtime <= parameter.EndTime)
                    .Where((a, b, c, d) => a.Age >= parameter.LowerLimitAge && a.Age <= parameter.UpperLimitAge)
                    .WhereIF(parameter.TagStrs != null && parameter.TagStrs.Any(), (a, b, c, d) => parameter.TagStrs.Contains(c.TagId))
                    .OrderByDescending(a => a.Createtime).OrderByDescending(a => a.Id).Select((a, b, c, d) => a.Id).Distinct().ToList().FindIndex(t => t == patientId) + 1;
                }

                // Uses the same filters and ordering calls as the index query above, so that
                // skipCount lines up with this result. PageIndex is ignored here; only PageSize
                // limits the page.
                retPatients = this.DB.Queryable<Patient, DoctorPatient, PatientTags, Tag>((a, b, c, d) => new JoinQueryInfos(JoinType.Left, a.Id == b.PatientId && b.IsDelete == 0,
                    JoinType.Left, a.Id == c.PatientId && c.IsDelete == 0, JoinType.Left, d.Id == c.TagId && d.IsDelete == 0)).Where((a, b, c, d) => b.UserId == GlobalVariable.CerphNexUserId && a.IsDelete == 0)
                    .WhereIF(parameter.ChoiseOrgan != "-1", (a, b, c, d) => parameter.ChoiseOrgan == null ? a.OrgId == null : a.OrgId == parameter.ChoiseOrgan)
                    .WhereIF(!string.IsNullOrEmpty(parameter.SearchText), (a, b, c, d) => a.PatientName.Contains(parameter.SearchText) || a.SName.Contains(parameter.SearchText) || a.Keyword.Contains(parameter.SearchText) 
                    || a.Code.Contains(parameter.SearchText)|| d.Text.Contains(parameter.SearchText) || d.MnemonicCode.Contains(parameter.SearchText))
                    .Where((a, b, c, d) => a.Tegistrationtime >= parameter.StartTime && a.Tegistrationtime <= parameter.EndTime)
                    .Where((a, b, c, d) => a.Age >= parameter.LowerLimitAge && a.Age <= parameter.UpperLimitAge)
                    .WhereIF(parameter.TagStrs != null && parameter.TagStrs.Any(), (a, b, c, d) => parameter.TagStrs.Contains(c.TagId))
                    .Select((a, b, c, d) => a).OrderByDescending(a => a.Createtime).OrderByDescending(a => a.Id).Distinct().Skip(skipCount).Take(parameter.PageSize ).ToList();

                // The VO list holds at most PageSize patients, starting after the anchor patient
                // when one was found.
                return this.GetPatientVOs(retPatients);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取患者列表失败");
                throw ex;
            }
        }

        /// <summary>
        /// 根据检索条件来获取患者列表总数量
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetPatientsCount(SearchParameter parameter)
        {
            // Counts with the filters used by GetPatientsInfo2, plus the optional IsSync filter,
            // so that a caller can show a total next to those pages.
            try
            {
                // The same one-day shift of EndTime as in the list queries, so that the count and
                // the list cover the same range. A SearchParameter that has already been passed to
                // a list method has been shifted once already.
                parameter.EndTime = parameter.EndTime.AddDays(1);
                // Distinct before Count makes each patient count once even when tag joins give it
                // several rows. The ordering does not change the number.
                return this.DB.Queryable<Patient, DoctorPatient, PatientTags, Tag>((a, b, c, d) => new JoinQueryInfos(JoinType.Left, a.Id == b.PatientId && b.IsDelete == 0,
                JoinType.Left, a.Id == c.PatientId && c.IsDelete == 0, JoinType.Left, d.Id == c.TagId && d.IsDelete == 0)).Where((a, b, c, d) => b.UserId == GlobalVariable.CerphNexUserId && a.IsDelete == 0)
                .WhereIF(parameter.ChoiseOrgan != "-1", (a, b, c, d) => parameter.ChoiseOrgan == null ? a.OrgId == null : a.OrgId == parameter.ChoiseOrgan)
                .WhereIF(!string.IsNullOrEmpty(parameter.SearchText), (a, b, c, d) => a.PatientName.Contains(parameter.SearchText) || a.SName.Contains(parameter.SearchText) || a.Keyword.Contains(parameter.SearchText)
                || a.Code.Contains(parameter.SearchText) || d.Text.Contains(parameter.SearchText) || d.MnemonicCode.Contains(parameter.SearchText))
                .Where((a, b, c, d) => a.Tegistrationtime >= parameter.StartTime && a.Tegistrationtime <= parameter.EndTime)
                .Where((a, b, c, d) => a.Age >= parameter.LowerLimitAge && a.Age <= parameter.UpperLimitAge)
                .WhereIF(parameter.TagStrs != null && parameter.TagStrs.Any(), (a, b, c, d) => parameter.TagStrs.Contains(c.TagId))
                .WhereIF(parameter.IsSync.HasValue,(a, b, c) => a.IsSynchro == parameter.IsSync)
                .Select((a, b, c, d) => a).OrderByDescending(a => a.Createtime).Distinct().Count();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取患者列表失败");
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// 根据标签ID获取患者ID列表
        /// </summary>
        /// <param name="tagIds"></param>
        /// <returns></returns>
        public List<string> GetPatientIdsByLabelIds(List<string> tagIds)
        {
            try
            {
                // Matching PatientTags rows are loaded into memory first, then reduced to distinct
                // patient Ids, so a patient carrying two of the requested tags appears once.
                // Patient deletion and user links are not checked here.
                return this.DB.Queryable<PatientTags>().Where(p => p.IsDelete == 0 && tagIds.Contains(p.TagId)).ToList().Select(p => p.PatientId).Distinct().ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取患者列表失败");
                throw ex;
            }
        }
       
        #region  根据ID获取患者信息
        /// <summary>
        /// 根据ID获取患者信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PatientVO GetPatientById(string id)
        {
            // The patient must be live and linked to the current user through a live DoctorPatient
            // row; otherwise the result is null.
            try
            {
                // SqlSugar's First returns null instead of throwing when no row matches, which the
                // next check relies on.
                var patientInfo = this.DB.Queryable<Patient, DoctorPatient>((a, b) => new JoinQueryInfos(JoinType.Left, a.Id == b.PatientId && b.IsDelete == 0))
                               .Where((a, b) => b.UserId == GlobalVariable.CerphNexUserId && a.IsDelete == 0 && a.Id == id)
                               .Select((a, b) => a)
                               .First();
                if (patientInfo == null)
                {
                    return null;
                }

                // Reuses the list mapper for a single row, so the VO has the same fields as the
                // list results.
                return this.GetPatientVOs(new List<Patient>() { patientInfo }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取患者失败");
                throw ex;
            }
        }

        /// <summary>
        /// 根据stage主键Id获取stage记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Stage GetStageById(string id)
        {
            try
            {
                // Returns the live stage with this Id, or null. No user or patient check is made.
                return this.DB.Queryable<Stage>().Where(m => m.IsDelete == 0 && m.Id == id).First();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "根据主键获取阶段信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// 根据fileinfo主键Id获取fileinfo记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TordaVan.Entity.FileInfo GetFileInfoById(string id)
        {
            try
            {
                // Returns the live file record with this Id, or null, without checking the user.
                return this.DB.Queryable<TordaVan.Entity.FileInfo>().Where(m => m.IsDelete == 0 && m.Id == id).First();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "根据主键获取文件信息失败");
                throw ex;
            }
        }

        #endregion


        #region  根据code获取患者信息
        /// <summary>
        /// 根据code获取患者信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public List<PatientVO> GetPatientByCode(string code, string name)
        {
            try
            {
                List<Patient> patientList = null;
                // An empty or null name searches by code alone. Any other name must match
                // PatientName exactly.
                if (string.IsNullOrEmpty(name))
                {
                    // Ownership here is decided by CreateUserId, not by DoctorPatient links, so
                    // linked patients created by another user are not found.
                    patientList = this.DB.Queryable<Patient>()
                                    .Where(m => m.IsDelete == 0 && m.Code == code && m.CreateUserId == GlobalVariable.CerphNexUserId)
                                    .ToList();
                }
                else
                {
                    patientList = this.DB.Queryable<Patient>()
                                    .Where(m => m.IsDelete == 0 && m.Code == code && m.PatientName == name && m.CreateUserId == GlobalVariable.CerphNexUserId)
                                    .ToList();
                }
                if (patientList == null)
                {
                    return null;
                }

                // No match gives an empty list. Several patients sharing a code are all returned.
                return this.GetPatientVOs(patientList);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取患者失败");
                throw ex;
            }
        }
        #endregion

        #region  保存患者
        /// <summary>
        /// 保存患者
        /// </summary>
        /// <param name="patientVO"></param>
        /// <returns></returns>
        public bool SavePatientInfo(PatientVO patientVO)
        {
            try
            {
                // The record is stamped with the server's time rather than the local clock, and
                // creation and update times start out equal.
                patientVO.Createtime = this.ServerDate();
                patientVO.Updatetime = patientVO.Createtime;
                patientVO.UpdateUserId = GlobalVariable.CerphNexUserId;
                patientVO.CreateUserId = GlobalVariable.CerphNexUserId;
                patientVO.IsDelete = 0;
                patientVO.State = 0;
                patientVO.SmergeState = 0;
                // A new Id is always generated, replacing any Id on patientVO. Because the fields
                // are set on patientVO itself, the caller can read the new Id after the call.
                patientVO.Id = SnowIdHelper.SnowId;
                // A new patient always starts unsynchronised, whatever IsSynchro the caller
                // passed.
                patientVO.IsSynchro = false;
                // The VO is mapped into an entity only after all defaults are set, so the mapped
                // row carries them.
                Patient retInfo = AutoMapperHelper.AutoMapper<PatientVO, Patient>(patientVO);
                // The patient and its link must be written together; the transaction keeps a
                // patient from being stored without the DoctorPatient row that the list queries
                // depend on.
                this.DB.BeginTran();
                this.DB.Insertable(retInfo).ExecuteCommand();
                // The link copies the audit fields of the new patient and ties it to the current
                // user. This is what makes the patient visible to GetPatientDatas and the search
                // methods.
                DoctorPatient doctorPatient = new DoctorPatient()
                {
                    Id = SnowIdHelper.SnowId,
                    Createtime = retInfo.Createtime,
                    CreateUserId = retInfo.CreateUserId,
                    IsDelete = retInfo.IsDelete,
                    IsSynchro = retInfo.IsSynchro,
                    PatientId = retInfo.Id,
                    Updatetime = retInfo.Updatetime,
                    UpdateUserId = retInfo.UpdateUserId,
                    UserId = GlobalVariable.CerphNexUserId
                };
                this.DB.Insertable(doctorPatient).ExecuteCommand();
                this.DB.CommitTran();
                // The method either returns true or throws; there is no path that returns false.
                return true;
            }
            catch (Exception ex)
            {
                // Undoes the patient insert if the link insert failed, then logs and rethrows.
                this.DB.RollbackTran();
                logger.Error(ex, "导入患者信息失败");
                throw ex;
            }
        }
        #endregion

        #region  导入患者保存或修改
        /// <summary>
        /// 导入患者保存或修改
        /// </summary>
        /// <param name="patientVO"></param>
        /// <returns></returns>
        public int ImportPatientSaveOrUpdate(PatientVO patientVO)
        {
            try
            {
                // Looks for a live patient with the incoming Id that was created by the current
                // user.
                var patientInfo = this.DB.Queryable<Patient>()
                                .Where(m => m.Id == patientVO.Id && m.IsDelete == 0 && m.CreateUserId == GlobalVariable.CerphNexUserId)
                                .First();

                if (patientInfo == null)
                {
                    // A new patient is inserted. SavePatientInfo replaces the Id, so the stored
                    // row does not keep the Id that was looked up.
                    if (this.SavePatientInfo(patientVO))
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    // An existing patient is left unchanged; 2 tells the caller that nothing was
                    // written.
                    return 2;
                }
            }
            catch (Exception ex)
            {
                // Rolls back on any failure, including one raised by SavePatientInfo after its own
                // rollback.
                this.DB.RollbackTran();
                logger.Error(ex, "导入患者信息失败");
                throw ex;
            }
        }
        #endregion

        #region  统计患者数量
        /// <summary>
        /// 统计患者数量
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public int GetPatientCount(string code)
        {
            try
            {
                // Counts live patients with this exact code created by the current user. All
                // matching rows are loaded before counting, so 0 means the code is unused for this
                // user.
                return this.DB.Queryable<Patient>().Where(p => p.IsDelete == 0 && p.Code == code && p.CreateUserId == GlobalVariable.CerphNexUserId).ToList().Count;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "统计患者数量失败");
                throw ex;
            }
        }
        #endregion

        #region  基础方法
        #region  新增一条记录
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="patient"></param>
        /// <returns></returns>
        public bool Save(Patient patient, bool isNewId = true, DoctorPatient doctorPatient = null, bool isCreateSyncExtensionInfo = false,List<string> fileIds = null)
        {
            try
            {
                // Unlike SavePatientInfo, this keeps the caller's IsSynchro, and the default link
                // below copies that value.
                patient.Createtime = this.ServerDate();
                patient.Updatetime = patient.Createtime;
                patient.UpdateUserId = GlobalVariable.CerphNexUserId;
                patient.CreateUserId = GlobalVariable.CerphNexUserId;
                patient.IsDelete = 0;
                patient.State = 0;
                patient.SmergeState = 0;
                // A new Id is generated only when isNewId is true and the patient has no Id. With
                // isNewId false the Id is kept as supplied, even if empty.
                if (isNewId && string.IsNullOrEmpty(patient.Id))
                {
                    patient.Id = SnowIdHelper.SnowId;
                }

                // When the caller passes a DoctorPatient it is inserted exactly as given, with
                // none of its fields set here.
                if (doctorPatient == null)
                {
                    doctorPatient = new DoctorPatient()
                    {
                        Id = SnowIdHelper.SnowId,
                        Createtime = patient.Createtime,
                        CreateUserId = patient.CreateUserId,
                        IsDelete = patient.IsDelete,
                        IsSynchro = patient.IsSynchro,
                        PatientId = patient.Id,
                        Updatetime = patient.Updatetime,
                        UpdateUserId = patient.UpdateUserId,
                        UserId = GlobalVariable.CerphNexUserId
                    };
                }
                // This path also queues a sync request, written to the second connection in the
                // same transaction as the patient rows.
                if (isCreateSyncExtensionInfo)
                { 
                    // InfoType stores the integer value of MustSyncPatientBusinessInfo, read
                    // through the enum's GetHashCode. ExtensionInfo is filled with JSON below.
                    var extensionInfo = new SyncExtensionInfo()
                    {
                        Id = SnowIdHelper.SnowId,
                        CreateTime = patient.Createtime,
                        CreateUserId = patient.CreateUserId,
                        IsDelete = 0,
                        UpdateTime = patient.Updatetime,
                        UpdateUserId = patient.UpdateUserId,
                        UserId = GlobalVariable.CerphNexUserId,
                        InfoType = SyncExtensionInfoType.MustSyncPatientBusinessInfo.GetHashCode(),
                        ExtensionInfo = default(string)
                    };
                    // 序列化扩展消息信息
                    MustSyncPatientBusinessInfoDTO content = new MustSyncPatientBusinessInfoDTO();
                    content.PatientId = patient.Id;
                    // FileIds is set only for a non-empty list; otherwise the DTO keeps its
                    // default, so the JSON carries just the patient Id plus whatever that default
                    // serialises to.
                    if (fileIds != null && fileIds.Any())
                    {
                        content.FileIds = fileIds;
                    }
                    // The payload is serialised with Newtonsoft.Json, using the DTO's property
                    // names.
                    string jsonCmd = JsonConvert.SerializeObject(content);
                    extensionInfo.ExtensionInfo = jsonCmd;
                    // A separate client is built per call from the two stored connection strings.
                    // "0" uses DataBaseType with connectionString, and "1" uses LocalDataBaseType
                    // with onlyLocalConnectionString. IsAutoCloseConnection closes each connection
                    // after use.
                    SqlSugarClient db = new SqlSugarClient(new List<ConnectionConfig>() {
                                new ConnectionConfig(){ ConfigId="0",DbType=DataBaseContext.GetDbType(AppConfigHelper.DataBaseType),ConnectionString=this.connectionString,IsAutoCloseConnection = true},
                                new ConnectionConfig(){ConfigId="1",DbType=DataBaseContext.GetDbType(AppConfigHelper.LocalDataBaseType),ConnectionString=this.onlyLocalConnectionString,IsAutoCloseConnection = true}
                    });

                    try
                    {
                        // BeginTran on the multi-connection client opens the transaction across
                        // the connections it touches, so the three inserts commit or roll back
                        // together.
                        db.BeginTran();
                        // The link row is inserted before the patient row on connection "0". Only
                        // the extension row goes to connection "1".
                        db.GetConnection("0").Insertable(doctorPatient).ExecuteCommand();
                        db.GetConnection("0").Insertable(patient).ExecuteCommand();
                        db.GetConnection("1").Insertable(extensionInfo).ExecuteCommand();
                        db.CommitTran();
                    }
                    catch (Exception ex)
                    {
                        // Rolls back through the temporary client; the outer catch then logs and
                        // rethrows.
                        db.RollbackTran();
                        throw ex;
                    }
                }
                else
                {
                    // Without a sync request both rows go through the inherited DB client in one
                    // transaction.
                    try
                    {
                        this.DB.BeginTran();
                        this.DB.Insertable(doctorPatient).ExecuteCommand();
                        this.DB.Insertable(patient).ExecuteCommand();
                        this.DB.CommitTran();
                    }
                    catch (Exception ex)
                    {
                        this.DB.RollbackTran();
                        throw ex;
                    }
                }
                // Returns true only after a commit; every failure throws.
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新增记录失败");
                throw ex;
            }
        }
        #endregion

        #region  更新一条记录
        /// <summary>
        /// 根据实体更新
        /// </summary>
        /// <param name="patient"></param>
        /// <returns></returns>
        public int Update(Patient patient)
        {
            try
            {
                // When the incoming patient is unsynchronised, the call stack is logged at Info
                // level so that the caller who cleared the flag can be traced. The update itself
                // still runs.
                if (!patient.IsSynchro)
                {
                    StackTrace trace = new StackTrace();
                    logger.Info($"将本地数据同步数据置为非同步数据：Update，患者id【{patient.Id}】，调用堆栈：{trace}");
                }
                // The update time comes from the server; CreateUserId is filled only when the
                // caller left it empty.
                patient.Updatetime = this.ServerDate();
                patient.UpdateUserId = GlobalVariable.CerphNexUserId;
                if (string.IsNullOrEmpty(patient.CreateUserId))
                {
                    patient.CreateUserId = GlobalVariable.CerphNexUserId;
                }
                // Writes every column of the entity, matched by primary key, and returns the
                // number of affected rows. A patient Id that does not exist gives 0.
                return this.DB.Updateable(patient).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新记录失败");
                throw ex;
            }
        }
        #endregion

        #region 更新患者时间相关信息
        /// <summary>
        /// 更新患者时间相关信息
        /// </summary>
        /// <param name="ptId"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public int UpdatePatientDateInfo(string ptId,string orgId)
        {
            try
            {
                // Uses the local clock (DateTime.Now) for Updatetime and LocalUpdate, and makes
                // the current user both the first and the major doctor. A null orgId writes null
                // into OrgId. Only a live patient with this Id is changed; the return value is the
                // row count.
                return this.DB.Updateable<Patient>().SetColumns(p => p.Updatetime == DateTime.Now).
                    SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).
                    SetColumns(p => p.LocalUpdate == DateTime.Now).
                    SetColumns(p => p.MajorDoctorId == GlobalVariable.CerphNexUserId).
                    SetColumns(p => p.MajorDoctorName == GlobalVariable.CerphNexUserName).
                    SetColumns(p => p.FirstDoctorId == GlobalVariable.CerphNexUserId).
                    SetColumns(p => p.FirstDoctorName == GlobalVariable.CerphNexUserName).
                    SetColumns(p=>p.OrgId == orgId).
                    Where(p => p.Id == ptId && p.IsDelete == 0).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新患者相关时间信息失败");
                throw ex;
            }
        }
        #endregion

        #region 更新患者时间相关信息
        /// <summary>
        /// 更新患者时间相关信息
        /// </summary>
        /// <param name="patient"></param>
        /// <returns></returns>
        public int UpdatePatientBaseInfo(Patient patient)
        {
            try
            {
                // Copies only Visittime and LocalUpdate from the argument. Updatetime and
                // UpdateUserId are set from the local clock and the current user, and all other
                // columns are left as they are.
                return this.DB.Updateable<Patient>().SetColumns(p => p.Visittime == patient.Visittime).
                    SetColumns(p => p.Updatetime == DateTime.Now).
                    SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).
                    SetColumns(p => p.LocalUpdate == patient.LocalUpdate).
                    Where(p => p.Id == patient.Id && p.IsDelete == 0).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新患者相关时间信息失败");
                throw ex;
            }
        }
        #endregion

        #region  患者移动
        /// <summary>
        /// 患者移动
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="targetPatientId"></param>
        /// <param name="isSync"></param>
        /// <returns></returns>
        public bool MovePatient(string patientId,string targetPatientId, bool isSync)
        {
            // Merges the source patient into the target: its files, stages and tags are moved
            // over, then the source patient and its links are removed. Every step runs in one
            // transaction, so the merge is applied completely or not at all.
            try
            {
                this.DB.BeginTran();
                // One server timestamp is shared by every row touched in the merge.
                DateTime dateTime = this.ServerDate();
                // 移动影像与相关operator
                List<PatientFiles> patientFiles = this.DB.Queryable<PatientFiles>().Where(p => p.IsDelete == 0 && p.PatientId == patientId).ToList();
                // The file links are moved to the target and given the requested sync flag.
                foreach (PatientFiles pf in patientFiles)
                {
                    pf.PatientId = targetPatientId;
                    pf.Updatetime = dateTime;
                    pf.IsSynchro = isSync;
                    pf.UpdateUserId = GlobalVariable.CerphNexUserId;
                }
                this.DB.Updateable(patientFiles).ExecuteCommand();
                // The Ids are taken from the file links loaded above, so only files that were
                // linked to the source patient are touched.
                List<string> fileIds = patientFiles.Select(p => p.FileId).ToList();
                // File records stay where they are and only get the sync flag, time and user.
                // FileDetailInfo rows below are found through ParentId, which points to those file
                // Ids.
                this.DB.Updateable<TordaVan.Entity.FileInfo>().SetColumns(p => p.IsSynchro == isSync).SetColumns(p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.Id) && p.IsDelete == 0).ExecuteCommand();
                this.DB.Updateable<FileDetailInfo>().SetColumns(p => p.IsSynchro == isSync).SetColumns(p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.ParentId) && p.IsDelete == 0).ExecuteCommand();
                
                // 移动就诊记录
                List<Stage> stages = this.DB.Queryable<Stage>().Where(p => p.IsDelete == 0 && p.PatientId == patientId).ToList();
                // Visit records are moved to the target in the same way as the file links.
                foreach (Stage s in stages)
                {
                    s.PatientId = targetPatientId;
                    s.Updatetime = dateTime;
                    s.IsSynchro = isSync;
                    s.UpdateUserId = GlobalVariable.CerphNexUserId;
                }
                this.DB.Updateable(stages).ExecuteCommand();
                List<string> stageIds = stages.Select(p => p.Id).ToList();
                // Stage-file links are found through the moved stages and only get the flag and
                // audit fields, because their StageId values do not change.
                this.DB.Updateable<StageFiles>().SetColumns(p => p.IsSynchro == isSync).SetColumns(p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => stageIds.Contains(p.StageId) && p.IsDelete == 0).ExecuteCommand();

                // 移动标签
                List<PatientTags> patientTags = this.DB.Queryable<PatientTags>().Where(p => p.IsDelete == 0 && p.PatientId == patientId).ToList();
                // Tag links are moved to the target, and their CreateUserId is also rewritten to
                // the current user.
                foreach (PatientTags pt in patientTags)
                {
                    pt.PatientId = targetPatientId;
                    pt.Updatetime = dateTime;
                    pt.IsSynchro = isSync;
                    pt.UpdateUserId = GlobalVariable.CerphNexUserId;
                    pt.CreateUserId = GlobalVariable.CerphNexUserId;
                }
                this.DB.Updateable(patientTags).ExecuteCommand();

                // 删除患者关联医生数据与患者数据
                this.DB.Deleteable<Patient>().Where(p => p.Id == patientId).ExecuteCommand();
                // With the Patient delete just above, the source patient row and all of its
                // DoctorPatient links are removed physically, not marked with IsDelete.
                this.DB.Deleteable<DoctorPatient>().Where(p => p.PatientId == patientId).ExecuteCommand();

                // SmergeState 1 on the target records that another patient was merged into it.
                this.DB.Updateable<Patient>().SetColumns(p => p.SmergeState == 1).Where(p => p.Id == targetPatientId).ExecuteCommand();
                this.DB.CommitTran();
                return true;
            }
            catch (Exception ex)
            {
                // A failure at any step undoes every move and delete, so both patients keep their
                // state as before the call.
                this.DB.RollbackTran();
                logger.Error(ex, "移动患者失败");
                throw ex;
            }
        }

        #endregion

        #region  根据ID删除一条记录
        /// <summary>
        /// 通过ID删除一条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(string id)
        {
            try
            {
                this.DB.BeginTran();
                // Physical delete of the patient row, whatever its IsDelete value.
                this.DB.Deleteable<Patient>().Where(p => p.Id == id).ExecuteCommand();
                // Only Patient and DoctorPatient rows are removed here. Stages, files and tags of
                // the patient stay in their tables; BatchDeletePatientList is the method that
                // removes those.
                this.DB.Deleteable<DoctorPatient>().Where(p => p.PatientId == id).ExecuteCommand();
                this.DB.CommitTran();
                return true;
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                logger.Error(ex, "删除记录失败");
                throw ex;
            }
        }
        #endregion
        #endregion

        #region 获取最初初诊时间
        /// <summary>
        /// 获取最初初诊时间
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DateTime GetPatientFirstVisitTime(string id)
        {
            // Both candidates start at the current time, so with no dated images or stages the
            // result is about DateTime.Now.
            DateTime stageMinVisitTime = DateTime.Now;
            DateTime imageMinVisitTime = DateTime.Now;
            try
            {
                // An inner join keeps only file links whose file record exists and is live; each
                // row carries only PhotingTime.
                var imageList = this.DB.Queryable<PatientFiles, TordaVan.Entity.FileInfo>((a, b) => new JoinQueryInfos(JoinType.Inner, a.FileId == b.Id))
                                      .Where((a, b) => a.PatientId == id && b.IsDelete == 0 && a.IsDelete == 0)
                                      .Select((a, b) => new FileInfoVO { PhotingTime = b.PhotingTime }).ToList();
                var stageList = this.DB.Queryable<Stage>().Where(p => p.IsDelete == 0 && p.PatientId == id).Select(p => new StageVO() { VisitTime = p.VisitTime }).ToList();
                // Rows without a date are dropped before Min, so the Convert.ToDateTime calls
                // below never see null.
                stageList = stageList.FindAll(p => p.VisitTime.HasValue);
                imageList = imageList.FindAll(p => p.PhotingTime.HasValue);
                // For stages dated on days 5 and 9 and images dated on day 3, stageMin is day 5
                // and imageMin is day 3.
                stageMinVisitTime = stageList.Count <= 0 ? stageMinVisitTime : stageList.Min(i => Convert.ToDateTime(i.VisitTime));
                imageMinVisitTime = imageList.Count <= 0 ? imageMinVisitTime : imageList.Min(i => Convert.ToDateTime(i.PhotingTime));
                // The earlier of the two is returned; in the example above that is day 3, from the
                // images. On a tie the stage value is returned.
                return DateTime.Compare(imageMinVisitTime, stageMinVisitTime) < 0 ? imageMinVisitTime : stageMinVisitTime;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取初诊时间失败");
                throw ex;
            }
        }
        #endregion

        #region  获取近期初诊时间
        /// <summary>
        /// 获取近期初诊时间
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DateTime GetPatientRecentVisitTime(string id)
        {
            // The result defaults to the current time and is replaced only when a stage has a
            // VisitTime.
            DateTime retTime = DateTime.Now;
            try
            {
                // Every live stage of the patient is loaded; the filtering and Max run in memory.
                List<Stage> stages = this.DB.Queryable<Stage>().Where(m => m.IsDelete == 0 && m.PatientId == id).ToList();
                if (stages.Any(p => p.VisitTime != null))
                {
                    // Only stages with a VisitTime count toward the latest visit. With no such
                    // stages, the result stays at DateTime.Now.
                    retTime = stages.FindAll(p => p.VisitTime != null).Max(i => Convert.ToDateTime(i.VisitTime));
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取最近就诊时间失败");
                throw ex;
            }
            return retTime;
        }
        #endregion

        #region  获取微笑像
        /// <summary>
        /// 获取微笑像
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public KeyValuePair<string, string> GetPatientSmileImage(string id)
        {
            string imageId = string.Empty;
            string retImg = string.Empty;
            try
            {
                // The join is a left join, but the condition b.IsDelete == 0 drops links whose
                // file record is missing, so only live files remain.
                List<TordaVan.Entity.FileInfo> imageList = this.DB.Queryable<PatientFiles, TordaVan.Entity.FileInfo>((a, b) => new JoinQueryInfos(JoinType.Left, a.FileId == b.Id)).Where((a, b) => a.PatientId == id && b.IsDelete == 0 && a.IsDelete == 0).Select((a, b) => b).ToList();
                // Standard_Smile images are preferred; Photo_Smile images are searched only when
                // no standard one exists.
                List<TordaVan.Entity.FileInfo> getSmileList = imageList.FindAll(p => p.Type == ImageTypeEnum.Standard_Smile.GetHashCode());
                if (getSmileList.Any())
                {
                    // The most recently created image of the chosen type wins.
                    var getSmile = getSmileList.OrderByDescending(i => i.Createtime).FirstOrDefault();
                    // A mosaicked image returns its local mosaic thumbnail when one is stored;
                    // otherwise the normal Thumbnail is returned.
                    if (getSmile.IsMosaic == true && !string.IsNullOrEmpty(getSmile.LocalMosaicThumbnail))
                    {
                        retImg = getSmile.LocalMosaicThumbnail;
                    }
                    else
                    {
                        retImg = getSmile.Thumbnail;
                    }
                    imageId = getSmile.Id;
                }
                else
                {
                    // The fallback applies the same newest-first and thumbnail rules to
                    // Photo_Smile images.
                    var getSmileList1 = imageList.FindAll(p => p.Type == ImageTypeEnum.Photo_Smile.GetHashCode());
                    if (getSmileList1.Any())
                    {
                        var getSmile = getSmileList1.OrderByDescending(i => i.Createtime).FirstOrDefault();
                        if (getSmile.IsMosaic == true && !string.IsNullOrEmpty(getSmile.LocalMosaicThumbnail))
                        {
                            retImg = getSmile.LocalMosaicThumbnail;
                        }
                        else
                        {
                            retImg = getSmile.Thumbnail;
                        }
                        imageId = getSmile.Id;
                    }
                }

                // The key is the file Id and the value is the thumbnail. Both are empty strings
                // when no smile image exists.
                return new KeyValuePair<string, string>(imageId, retImg);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取正面(微笑)像失败");
                throw ex;
            }
        }
        #endregion

        #region  导入-单条导入
        /// <summary>
        /// 导入-单条导入
        /// </summary>
        /// <param name="patient"></param>
        /// <returns></returns>
        public PatientVO ImportPatient(Patient patient)
        {
            try
            {
                Patient retPatient = new Patient();
                // New patients here get the local machine time, not ServerDate().
                DateTime retTime = DateTime.Now;
                // The lookup and the inserts share one transaction, so a patient row is never left
                // without its link when the link insert fails.
                this.DB.BeginTran();
                // id holds the number of inserted rows. It stays 0 when an existing patient is
                // reused, which skips the link insert below.
                int id = 0;
                // Matching is by Code first. PatientName is used only when the code is empty, and
                // only patients created by the current user are considered.
                if (!string.IsNullOrEmpty(patient.Code))
                {
                    // A live patient with the same code is reused as it is; the incoming values
                    // are not written to it.
                    retPatient = this.DB.Queryable<Patient>().Where(m => m.IsDelete == 0 && m.Code == patient.Code && m.CreateUserId == GlobalVariable.CerphNexUserId).First();
                    if (retPatient == null)
                    {
                        patient.Id = SnowIdHelper.SnowId;
                        patient.Createtime = retTime;
                        patient.Updatetime = patient.Createtime;
                        patient.UpdateUserId = GlobalVariable.CerphNexUserId;
                        patient.CreateUserId = GlobalVariable.CerphNexUserId;
                        patient.IsDelete = 0;
                        patient.State = 0;
                        id = this.DB.Insertable(patient).ExecuteCommand();
                        retPatient = patient;
                    }
                }
                else if (!string.IsNullOrEmpty(patient.PatientName))
                {
                    // Without a code, an existing patient with exactly the same name is reused.
                    retPatient = this.DB.Queryable<Patient>().Where(m => m.IsDelete == 0 && m.PatientName == patient.PatientName && m.CreateUserId == GlobalVariable.CerphNexUserId).First();
                    if (retPatient == null)
                    {
                        patient.Id = SnowIdHelper.SnowId;
                        patient.Createtime = retTime;
                        patient.Updatetime = patient.Createtime;
                        patient.UpdateUserId = GlobalVariable.CerphNexUserId;
                        patient.CreateUserId = GlobalVariable.CerphNexUserId;
                        patient.IsDelete = 0;
                        patient.State = 0;
                        // A name-only patient gets a code made of the local time down to the
                        // second, 14 digits in year-to-second order.
                        patient.Code = DateTime.Now.ToString("yyyyMMddHHmmss");
                        id = this.DB.Insertable(patient).ExecuteCommand();
                        retPatient = patient;
                    }
                }
                else
                {
                    // A patient with neither code nor name is rejected. The exception is raised
                    // inside the transaction, so the catch rolls it back.
                    logger.Error("ImportPatient失败,当前患者同时不包含ID和姓名");
                    throw new Exception("导入患者失败,当前患者同时不包含ID和姓名。");
                }

                // The DoctorPatient link is created only for a newly inserted patient, never for a
                // reused one.
                if (id > 0)
                {
                    DoctorPatient doctorPatient = new DoctorPatient()
                    {
                        Id = SnowIdHelper.SnowId,
                        Createtime = patient.Createtime,
                        CreateUserId = patient.CreateUserId,
                        IsDelete = patient.IsDelete,
                        IsSynchro = patient.IsSynchro,
                        PatientId = patient.Id,
                        Updatetime = patient.Updatetime,
                        UpdateUserId = patient.UpdateUserId,
                        UserId = GlobalVariable.CerphNexUserId
                    };

                    this.DB.Insertable(doctorPatient).ExecuteCommand();
                }
                this.DB.CommitTran();
                // Returns the reused or the newly inserted patient as a VO.
                return this.GetPatientVOs(new List<Patient>() { retPatient }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                this.DB.RollbackTran();
                logger.Error(ex, "ImportPatient捕获异常");
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// 获取患者更新时间
        /// </summary>
        /// <param name="ptIdList"></param>
        /// <returns></returns>
        public List<PatientUpdateTime> GetPatientsUpdateTime(List<string> ptIdList)
        {
            // Ids with no live patient are left out of the result, and the order follows the
            // database rather than ptIdList.
            var ret = new List<PatientUpdateTime>();
            try
            {
                // The list is sent to the database in one IN-style query.
                List<Patient> patientList = this.DB.Queryable<Patient>().Where(m => m.IsDelete == 0 && ptIdList.Contains(m.Id)).ToList();
                foreach (var p in patientList)
                {
                    // The update time is given as DateTime ticks (100-nanosecond units), which
                    // callers can compare as plain long values.
                    ret.Add(new PatientUpdateTime()
                    {
                        ID = p.Id,
                        UpdateTime = Convert.ToDateTime(p.Updatetime).Ticks
                    });
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取患者更新时间失败");
                throw ex;
            }
            // Returns an empty list when none of the Ids match.
            return ret;
        }

        /// <summary>
        /// 往数据库批量插入数据
        /// </summary>
        /// <param name="patients"></param>
        /// <returns></returns>
        public bool InsertImagesToDB(List<PatientVO> patients)
        {
            try
            {
                //服务器时间
                DateTime serverTime = ServerDate();
                //开启事务
                this.DB.BeginTran();

                // The whole batch shares one transaction, so a failure on any patient, stage or
                // image undoes every earlier row. Each patientVO must have non-null Records, and
                // each of those must have non-null Images.
                foreach (var patientVO in patients)
                {
                    // The existing-patient check uses the Id alone, with no user filter.
                    Patient patientInfo = this.DB.Queryable<Patient>().Where(m => m.IsDelete == 0 && m.Id == patientVO.Id).First();

                    Patient patient = AutoMapperHelper.AutoMapper<PatientVO, Patient>(patientVO);
                    // 重新计算患者年龄
                    patient.Age = PatientAgeHelper.CaculateAge(patient.Tegistrationtime, patient.Birthday);
                    // A new patient gets a fresh Id and keeps the audit fields mapped from the VO.
                    // The DoctorPatient link makes it visible to the current user.
                    if (patientInfo == null)
                    {
                        patient.Id = SnowIdHelper.SnowId;
                        this.DB.Insertable(patient).ExecuteCommand();
                        DoctorPatient doctorPatient = new DoctorPatient()
                        {
                            Id = SnowIdHelper.SnowId,
                            Createtime = patient.Createtime,
                            CreateUserId = patient.CreateUserId,
                            IsDelete = patient.IsDelete,
                            IsSynchro = patient.IsSynchro,
                            PatientId = patient.Id,
                            Updatetime = patient.Updatetime,
                            UpdateUserId = patient.UpdateUserId,
                            UserId = GlobalVariable.CerphNexUserId
                        };
                        this.DB.Insertable(doctorPatient).ExecuteCommand();
                    }
                    else
                    {
                        // An existing patient is overwritten with every mapped column, keeping its
                        // stored Id and stamping the server time and the current user.
                        patient.Id = patientInfo.Id;
                        patient.Updatetime = serverTime;
                        patient.UpdateUserId = GlobalVariable.CerphNexUserId;
                        this.DB.Updateable(patient).ExecuteCommand();
                    }
                    // Stages are written after the patient so that patient.Id already holds the
                    // final Id, new or existing.
                    foreach (StageVO stageVO in patientVO.Records)
                    {
                        Stage stageInfo = this.DB.Queryable<Stage>().Where(m => m.IsDelete == 0 && m.Id == stageVO.Id).First();
                        Stage stage = AutoMapperHelper.AutoMapper<StageVO, Stage>(stageVO);
                        // Every stage is attached to the final patient Id, even when the VO
                        // pointed at another patient.
                        stage.PatientId = patient.Id;
                        if (stageInfo == null)
                        {
                            // An unknown stage gets a fresh Id, so its links below use that new
                            // Id, not the one from the VO.
                            stage.Id = SnowIdHelper.SnowId;
                            this.DB.Insertable(stage).ExecuteCommand();
                        }
                        else
                        {
                            stage.Id = stageInfo.Id;
                            stage.Updatetime = serverTime;
                            stage.UpdateUserId = GlobalVariable.CerphNexUserId;
                            this.DB.Updateable(stage).ExecuteCommand();
                        }
                        // File Ids are kept from the VO and never regenerated, which is why the
                        // link lookups below can match on imageVO.Id.
                        foreach (FileInfoVO imageVO in stageVO.Images)
                        {
                            // A live link for this file and patient is reused and only restamped;
                            // otherwise a new one is created.
                            PatientFiles patientFilesInfo = this.DB.Queryable<PatientFiles>().Where(m => m.IsDelete == 0 && m.FileId == imageVO.Id && m.PatientId == patient.Id).First();
                            if (patientFilesInfo == null)
                            {
                                // A new link takes its sync flag from the patient VO, not from the
                                // image.
                                PatientFiles patientFiles = new PatientFiles()
                                {
                                    Id = SnowIdHelper.SnowId,
                                    FileId = imageVO.Id,
                                    IsDelete = 0,
                                    PatientId = patient.Id,
                                    Createtime = serverTime,
                                    Updatetime = serverTime,
                                    CreateUserId = GlobalVariable.CerphNexUserId,
                                    UpdateUserId = GlobalVariable.CerphNexUserId,
                                    IsSynchro = patientVO.IsSynchro
                                };

                                this.DB.Insertable(patientFiles).ExecuteCommand();
                            }
                            else
                            {
                                patientFilesInfo.Updatetime = serverTime;
                                patientFilesInfo.UpdateUserId = GlobalVariable.CerphNexUserId;
                                this.DB.Updateable(patientFilesInfo).ExecuteCommand();
                            }
                            // The stage link is checked the same way, keyed by file Id and the
                            // final stage Id.
                            StageFiles stageFilesInfo = this.DB.Queryable<StageFiles>().Where(m => m.IsDelete == 0 && m.FileId == imageVO.Id && m.StageId == stage.Id).First();
                            if (stageFilesInfo == null)
                            {
                                StageFiles stageFiles = new StageFiles()
                                {
                                    Id = SnowIdHelper.SnowId,
                                    StageId = stage.Id,
                                    FileId = imageVO.Id,
                                    CreateUserId = GlobalVariable.CerphNexUserId,
                                    UpdateUserId = GlobalVariable.CerphNexUserId,
                                    IsDelete = 0,
                                    Createtime = serverTime,
                                    Updatetime = serverTime,
                                    IsSynchro = patientVO.IsSynchro,
                                };
                                this.DB.Insertable(stageFiles).ExecuteCommand();
                            }
                            else
                            {
                                stageFilesInfo.Updatetime = serverTime;
                                stageFilesInfo.UpdateUserId = GlobalVariable.CerphNexUserId;
                                this.DB.Updateable(stageFilesInfo).ExecuteCommand();
                            }
                            // The file record is looked up by the Id from the VO to decide between
                            // insert and update.
                            FileInfo fileInfo = this.DB.Queryable<FileInfo>().Where(m => m.IsDelete == 0 && m.Id == imageVO.Id).First();
                            FileInfo file = AutoMapperHelper.AutoMapper<FileInfoVO, FileInfo>(imageVO);

                            // FileGroup is derived from Type for the four listed cases: panoramic,
                            // photo, cephalometric measurement, and artifact or
                            // Standard_Structure, which both go to the Artifact group. Any other
                            // Type keeps the FileGroup mapped from the VO.
                            if (file.Type == ImageTypeEnum.Panoramic.GetHashCode()) //全景图
                            {
                                file.FileGroup = FileGroup.Panoramic.GetHashCode(); // 表示是CS正畸全景类型文件组
                            }
                            else if (file.Type == ImageTypeEnum.Photo.GetHashCode()) //照片
                            {
                                file.FileGroup = FileGroup.Photo.GetHashCode(); // 表示是CS正畸照片类型文件组
                            }
                            else if (file.Type == ImageTypeEnum.CephalicMeasurement.GetHashCode()) //头影测量
                            {
                                file.FileGroup = FileGroup.Cephalometry.GetHashCode(); // 表示是CS正畸头影测量类型文件组
                            }
                            else if (file.Type == ImageTypeEnum.Artifact.GetHashCode() || file.Type == ImageTypeEnum.Standard_Structure.GetHashCode()) //临时处理 磨牙结构与伪影类型  为方便查看，先归类至伪影
                            {
                                file.FileGroup = FileGroup.Artifact.GetHashCode(); // 表示是伪影类型文件组
                            }

                            // New files are marked with the IPS data source, stored as the enum's
                            // integer value in string form.
                            if (fileInfo == null)
                            {
                                file.DataSource = DataSourceEnum.IPS.GetHashCode().ToString();
                                this.DB.Insertable(file).ExecuteCommand();

                                // An expansion attached to a new file is inserted with a fresh Id.
                                if (imageVO.FileIpsExpansionVO != null)
                                {
                                    FileIpsExpansion expansion = AutoMapperHelper.AutoMapper<FileIpsExpansionVO, FileIpsExpansion>(imageVO.FileIpsExpansionVO);
                                    expansion.Id = SnowIdHelper.SnowId;
                                    this.DB.Insertable(expansion).ExecuteCommand();
                                }
                            }
                            else
                            {
                                // An existing file is overwritten with every mapped column and
                                // stamped with the server time and the current user.
                                file.Updatetime = serverTime;
                                file.UpdateUserId = GlobalVariable.CerphNexUserId;
                                this.DB.Updateable(file).ExecuteCommand();
                                // An expansion on an existing file is updated by the Id mapped
                                // from its VO, without any lookup first.
                                if (imageVO.FileIpsExpansionVO != null)
                                {
                                    FileIpsExpansion expansion = AutoMapperHelper.AutoMapper<FileIpsExpansionVO, FileIpsExpansion>(imageVO.FileIpsExpansionVO);
                                    expansion.Updatetime = serverTime;
                                    expansion.UpdateUserId = GlobalVariable.CerphNexUserId;
                                    this.DB.Updateable(expansion).ExecuteCommand();
                                }
                            }

                        }
                    }
                }
                // The commit happens only after every patient, stage and image in the batch has
                // been written.
                this.DB.CommitTran();
                return true;
            }
            catch (Exception ex)
            {
                this.DB.RollbackTran();
                logger.Error(ex, "批量插入患者数据失败");
                throw ex;
            }
        }

        /// <summary>
        /// Read once per instance from configuration; Save and the sync setters pass it as
        /// connection "0".
        /// </summary>
        private string connectionString = AppConfigHelper.DataBaseConnect;
        /// <summary>
        /// Passed as connection "1", the one that receives SyncExtensionInfo rows.
        /// </summary>
        private string onlyLocalConnectionString = AppConfigHelper.LocalDataBaseConnect;

        /// <summary>
        /// 设置患者的本地同步数据信息
        /// </summary>
        /// <param name="ptIds"></param>
        /// <param name="whetherSync"></param>
        /// <param name="syncType"></param>
        /// <param name="updateModify">是否更新修改时间,默认为true</param>
        /// <returns></returns>
        public bool SetPatientSyncDataInfo(List<string> ptIds,bool whetherSync,int syncType,bool updateModify = true)
        {
            // A fresh two-connection client is built for every call, on the same pattern as in
            // Save, and is not shared with DB.
            SqlSugarClient db = new SqlSugarClient(new List<ConnectionConfig>() {
                            new ConnectionConfig(){ ConfigId="0",DbType=DataBaseContext.GetDbType(AppConfigHelper.DataBaseType),ConnectionString=this.connectionString,IsAutoCloseConnection = true},
                            new ConnectionConfig(){ConfigId="1",DbType=DataBaseContext.GetDbType(AppConfigHelper.LocalDataBaseType),ConnectionString=this.onlyLocalConnectionString,IsAutoCloseConnection = true}
            });
            try
            {
                // The local clock stamps every row touched in this call, not ServerDate().
                var dateTime = DateTime.Now;
                db.BeginTran();
                // The names stand as written: offlineDB is connection "0" and onlineDB is
                // connection "1".
                var offlineDB = db.GetConnection("0");
                var onlineDB = db.GetConnection("1");
                // Clearing the flag is written to the console as a trace; the message text is the
                // same for both values.
                if(!whetherSync)
                {
                    System.Console.WriteLine($"将本地数据同步数据置为非同步数据：SetPatientSyncDataInfo，患者数据设置为同步");
                }
                // 设置操作
                offlineDB.Updateable<Patient>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => ptIds.Contains(p.Id) && p.IsDelete == 0).ExecuteCommand();
                // SetColumnsIF writes Updatetime only when updateModify is true. IsSynchro and
                // UpdateUserId are always written, and only live rows are touched.
                offlineDB.Updateable<DoctorPatient>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => ptIds.Contains(p.PatientId) && p.IsDelete == 0).ExecuteCommand();
                offlineDB.Updateable<Stage>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => ptIds.Contains(p.PatientId) && p.IsDelete == 0).ExecuteCommand();
                offlineDB.Updateable<PatientFiles>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => ptIds.Contains(p.PatientId) && p.IsDelete == 0).ExecuteCommand();
                offlineDB.Updateable<PatientTags>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => ptIds.Contains(p.PatientId) && p.IsDelete == 0).ExecuteCommand();
                // The file Ids are read after the link rows are updated; that update does not
                // change FileId, so the same files are found.
                List<PatientFiles> list = offlineDB.Queryable<PatientFiles>().Where(p => p.IsDelete == 0 && ptIds.Contains(p.PatientId)).ToList();
                List<string> fileIds = list.Select(p => p.FileId).ToList();
                // File records are matched by their own Id, expansions by FileId, and detail rows
                // by ParentId.
                offlineDB.Updateable<TordaVan.Entity.FileInfo>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.Id) && p.IsDelete == 0).ExecuteCommand();
                // Stage-file links are matched by file Id here, so a file linked to several stages
                // has every one of those links flagged.
                offlineDB.Updateable<StageFiles>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.FileId) && p.IsDelete == 0).ExecuteCommand();
                offlineDB.Updateable<FileIpsExpansion>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.FileId) && p.IsDelete == 0).ExecuteCommand();
                offlineDB.Updateable<FileDetailInfo>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.ParentId) && p.IsDelete == 0).ExecuteCommand();

                // 添加操作
                List<SyncExtensionInfo> syncExtensionInfos = new List<SyncExtensionInfo>();
                // One sync request is queued per entry in ptIds, so a repeated Id queues two
                // requests.
                foreach (string ptId in ptIds)
                {
                    // ExtensionInfo is first set to the bare patient Id and then replaced by the
                    // JSON payload below.
                    SyncExtensionInfo extensionInfo = new SyncExtensionInfo()
                    {
                        Id = SnowIdHelper.SnowId,
                        CreateTime = dateTime,
                        CreateUserId = GlobalVariable.CerphNexUserId,
                        IsDelete = 0,
                        UpdateTime = dateTime,
                        UpdateUserId = GlobalVariable.CerphNexUserId,
                        UserId = GlobalVariable.CerphNexUserId,
                        InfoType = syncType,
                        ExtensionInfo = ptId
                    };

                    // 序列化扩展消息信息
                    MustSyncPatientBusinessInfoDTO content = new MustSyncPatientBusinessInfoDTO();
                    content.PatientId = ptId;
                    string jsonCmd = JsonConvert.SerializeObject(content);
                    // The stored payload is the serialised DTO holding only PatientId, with
                    // FileIds left at its default.
                    extensionInfo.ExtensionInfo = jsonCmd;
                    syncExtensionInfos.Add(extensionInfo);
                }
                // All requests go to connection "1" in one batch insert, inside the shared
                // transaction.
                onlineDB.Insertable(syncExtensionInfos).ExecuteCommand();
                // The commit covers the flag updates on connection "0" and the queued requests on
                // connection "1".
                db.CommitTran();

                return true;
            }
            catch (Exception ex)
            {
                // Rolls back through the temporary client and rethrows without logging, unlike
                // most methods in this class.
                db.RollbackTran();
                throw ex;
            }
        }

        /// <summary>
        /// 设置患者的本地同步数据信息
        /// </summary>
        /// <param name="ptId"></param>
        /// <param name="fileId"></param>
        /// <param name="whetherSync"></param>
        /// <param name="syncType"></param>
        /// <param name="updateModify">是否更新修改时间,默认为true</param>
        /// <returns></returns>
        public bool SetPatientFilesSyncDataInfo(string ptId, string fileId, bool whetherSync, int syncType, bool updateModify = true)
        {
            // The single-file variant builds the same two-connection client per call.
            SqlSugarClient db = new SqlSugarClient(new List<ConnectionConfig>() {
                            new ConnectionConfig(){ ConfigId="0",DbType=DataBaseContext.GetDbType(AppConfigHelper.DataBaseType),ConnectionString=this.connectionString,IsAutoCloseConnection = true},
                            new ConnectionConfig(){ConfigId="1",DbType=DataBaseContext.GetDbType(AppConfigHelper.LocalDataBaseType),ConnectionString=this.onlyLocalConnectionString,IsAutoCloseConnection = true}
            });
            try
            {
                // The local clock stamps all rows touched by this call.
                var dateTime = DateTime.Now;
                db.BeginTran();
                var offlineDB = db.GetConnection("0");
                var onlineDB = db.GetConnection("1");
                // Same console trace as in SetPatientSyncDataInfo when the flag is cleared.
                if (!whetherSync)
                {
                    System.Console.WriteLine($"将本地数据同步数据置为非同步数据：SetPatientSyncDataInfo，患者数据设置为同步");
                }
                // 设置操作
                offlineDB.Updateable<Patient>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => p.Id == ptId && p.IsDelete == 0).ExecuteCommand();
                // Patient, link, stage and tag rows for the whole patient are flagged, but only
                // the PatientFiles row for this one file.
                offlineDB.Updateable<DoctorPatient>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => p.PatientId == ptId && p.IsDelete == 0).ExecuteCommand();
                offlineDB.Updateable<Stage>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => p.PatientId == ptId && p.IsDelete == 0).ExecuteCommand();
                offlineDB.Updateable<PatientFiles>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => p.PatientId == ptId && p.IsDelete == 0 && p.FileId == fileId).ExecuteCommand();
                offlineDB.Updateable<PatientTags>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => p.PatientId == ptId && p.IsDelete == 0).ExecuteCommand();
                // The list holds at most the links of this one file for this patient, so the file
                // updates below touch only that file.
                List<PatientFiles> list = offlineDB.Queryable<PatientFiles>().Where(p => p.IsDelete == 0 && p.PatientId == ptId && p.FileId == fileId).ToList();
                List<string> fileIds = list.Select(p => p.FileId).ToList();
                // The file record, its stage links, its expansion and its detail rows get the same
                // flag and audit handling as in the batch method.
                offlineDB.Updateable<TordaVan.Entity.FileInfo>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.Id) && p.IsDelete == 0).ExecuteCommand();
                offlineDB.Updateable<StageFiles>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.FileId) && p.IsDelete == 0).ExecuteCommand();
                offlineDB.Updateable<FileIpsExpansion>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.FileId) && p.IsDelete == 0).ExecuteCommand();
                offlineDB.Updateable<FileDetailInfo>().SetColumns(p => p.IsSynchro == whetherSync).SetColumnsIF(updateModify, p => p.Updatetime == dateTime).SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId).Where(p => fileIds.Contains(p.ParentId) && p.IsDelete == 0).ExecuteCommand();

                // 添加操作
                var extensionInfo = new SyncExtensionInfo()
                {
                    Id = SnowIdHelper.SnowId,
                    CreateTime = dateTime,
                    CreateUserId = GlobalVariable.CerphNexUserId,
                    IsDelete = 0,
                    UpdateTime = dateTime,
                    UpdateUserId = GlobalVariable.CerphNexUserId,
                    UserId = GlobalVariable.CerphNexUserId,
                    InfoType = syncType,
                    ExtensionInfo = default(string)
                };
                // 序列化扩展消息信息
                MustSyncPatientBusinessInfoDTO content = new MustSyncPatientBusinessInfoDTO();
                // The payload names the patient and the single file, so the queued request is
                // limited to that file.
                content.PatientId = ptId;
                content.FileIds = new List<string>() { fileId };
                string jsonCmd = JsonConvert.SerializeObject(content);
                extensionInfo.ExtensionInfo = jsonCmd;

                // One request row is inserted on connection "1" inside the shared transaction.
                onlineDB.Insertable(extensionInfo).ExecuteCommand();
                db.CommitTran();

                return true;
            }
            catch (Exception ex)
            {
                // Rolls back both connections' work through the temporary client and rethrows
                // without logging.
                db.RollbackTran();
                throw ex;
            }
        }

        // 批量删除患者
        public bool BatchDeletePatientList(List<string> ptIdList)
        {
            // Physically removes live rows for the given patients and everything reachable from
            // their file links, in one transaction on DB. DoctorPatient rows are not among the
            // tables deleted here.
            try
            {
                this.DB.BeginTran();
                // The file Ids are read before any delete runs, because the PatientFiles rows that
                // lead to them are removed further down.
                List<PatientFiles> pfFileInfoList = this.DB.Queryable<PatientFiles>().
                    Where(p => ptIdList.Contains(p.PatientId) && p.IsDelete == 0).ToList();
                // A file linked to one of these patients is collected even if other patients also
                // link to it.
                List<string> fileIdList = pfFileInfoList.Select(p => p.FileId).ToList();
                // Stage-file links are matched by file Id here, not by stage, and go before the
                // stages and the patient-file links.
                this.DB.Deleteable<StageFiles>().Where(p => fileIdList.Contains(p.FileId) && p.IsDelete == 0).ExecuteCommand();
                this.DB.Deleteable<Stage>().Where(p => ptIdList.Contains(p.PatientId) && p.IsDelete == 0).ExecuteCommand();
                this.DB.Deleteable<PatientFiles>().Where(p => ptIdList.Contains(p.PatientId) && p.IsDelete == 0).ExecuteCommand();
                // Expansions and file records are removed by file Id, and detail rows by ParentId.
                this.DB.Deleteable<FileIpsExpansion>().Where(p => fileIdList.Contains(p.FileId) && p.IsDelete == 0).ExecuteCommand();
                this.DB.Deleteable<TordaVan.Entity.FileInfo>().Where(p => fileIdList.Contains(p.Id) && p.IsDelete == 0).ExecuteCommand();
                this.DB.Deleteable<FileDetailInfo>().Where(p => fileIdList.Contains(p.ParentId) && p.IsDelete == 0).ExecuteCommand();
                // Tag links are removed before the patient rows themselves.
                this.DB.Deleteable<PatientTags>().Where(p => ptIdList.Contains(p.PatientId) && p.IsDelete == 0).ExecuteCommand();
                // Only live patients are removed; rows already marked with IsDelete stay.
                this.DB.Deleteable<Patient>().Where(p => ptIdList.Contains(p.Id) && p.IsDelete == 0).ExecuteCommand();
                // Nothing is committed until every delete has succeeded; any failure rolls all of
                // them back.
                this.DB.CommitTran();
                return true;
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                logger.Error(ex, "删除患者信息失败");
                throw ex;
            }
        }
    }
}

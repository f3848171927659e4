/*
 * Stores and reads the tags attached to a patient, using the DB connection inherited from
 * DataBaseContext. Reads join each patient-tag row to the tag dictionary and to the doctor-patient
 * links, then narrow the result by the current user held in GlobalVariable.CerphNexUserId. Removal
 * is a soft delete that sets IsDelete to 1. BatchSavePatientLabels runs that soft delete and an
 * insert in one transaction, so a patient's tag set is replaced as a whole. Every public method
 * logs a failure and rethrows it.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    public class PatientTagsDao : DataBaseContext<PatientTags>, IDisposable
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Disposes the shared DB connection, so the instance cannot run queries afterwards.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }
        /// <summary>
        /// 获取患者标签信息
        /// </summary>
        /// <param name="ptId"></param>
        /// <returns>患者标签</returns>
        public List<PatientTagsVO> GetPatientLabelsByPtId(string ptId)
        {
            // The left join keeps a tag row whose dictionary entry is missing or deleted, leaving
            // TagName and MnemonicCode null. The inner join yields one row per live doctor-patient
            // link of the patient, so the same tag repeats once per linked doctor, and Distinct
            // folds the copies back into one. A row passes when the current user has a link to the
            // patient or created the tag.
            try
            {
                //医生只能看到 自己添加的以及医院添加的客户
                List<PatientTagsVO> data = DB.Queryable<PatientTags>()
                    .LeftJoin<Tag>((a, b) => a.TagId == b.Id && b.IsDelete == 0)
                    .InnerJoin<DoctorPatient>((a, b, c) => a.PatientId == c.PatientId && c.IsDelete == 0)
                    .Where((a, b, c) => a.PatientId == ptId && a.IsDelete == 0 && (c.UserId == GlobalVariable.CerphNexUserId || a.CreateUserId == GlobalVariable.CerphNexUserId))
                     .Select((a, b, c) => new PatientTagsVO
                     {
                         Id = a.Id,
                         IsDelete = a.IsDelete,
                         Createtime = a.Createtime,
                         CreateUserId = a.CreateUserId,
                         Updatetime = a.Updatetime,
                         UpdateUserId = a.UpdateUserId,
                         PatientId = a.PatientId,
                         TagId = a.TagId,
                         TagTypeId = a.TagTypeId,
                         IsSynchro = a.IsSynchro,
                         TagName = b.Text,
                         MnemonicCode = b.MnemonicCode
                     }).Distinct().ToList();

                // Looks up the current user's own link to the patient. First gives null when there
                // is none, and the list is then returned unfiltered.
                DoctorPatient doctorPatient = DB.Queryable<DoctorPatient>().Where(p => p.PatientId == ptId && p.IsDelete == 0 && p.UserId == GlobalVariable.CerphNexUserId).First();
                if (doctorPatient != null && doctorPatient.UserId != doctorPatient.CreateUserId)
                {//医生只是该病患的关注者  只能看到 医院分配的标签
                    // For example, with tags of TagTypeId "1" and "2" both created by another
                    // user, only the "1" tag is kept; a "2" tag the current user created stays as
                    // well.
                    data = data.FindAll(p => p.TagTypeId == "1" || p.CreateUserId == GlobalVariable.CerphNexUserId);
                }
                return data;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取患者标签信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// 删除患者标签信息
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public int DeletePatientLabels(string patientId)
        {
            try
            {
                // Marks every live tag row of the patient as deleted and stamps the update time
                // and user; rows already deleted keep their old stamps. Returns the number of rows
                // changed, 0 when the patient has none.
                return DB.Updateable<PatientTags>()
                    .SetColumns(p => p.IsDelete == 1)
                    .SetColumns(p => p.Updatetime == DateTime.Now)
                    .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                    .Where(p => p.PatientId == patientId && p.IsDelete == 0).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "删除患者标签信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// 查看指定的标签是否存在未删除的记录中
        /// 返回存在的标签
        /// </summary>
        /// <param name="tagIds"></param>
        /// <returns></returns>
        public List<string> CheckTagWhetherExist(List<string> tagIds)
        {
            try
            {
                // Ids that are not in the dictionary or are soft-deleted drop out, so the result
                // is the subset of tagIds still usable, ordered by the tags' Index.
                return GetDicLabelsByIdList(tagIds).Select(p=>p.Id).ToList();
            }
            catch (Exception ex)
            {
                DB.RollbackTran();
                logger.Error(ex, "批量保存患者标签相关信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// 获取字典中的部分标签
        /// </summary>
        /// <param name="idList">字典项目的值集合</param>
        /// <returns></returns>
        private List<TagVO> GetDicLabelsByIdList(List<string> idList)
        {
            List<TagVO> result = new List<TagVO>();
            try
            {
                // The first ToList runs the query with idList turned into an IN condition; the
                // mapping to TagVO and the Index sort then happen in memory.
                result = DB.Queryable<Tag>().Where(p => idList.Contains(p.Id) && p.IsDelete == 0).ToList()
                    .Select(p => new TagVO
                    {
                        Id = p.Id,
                        IsDelete = p.IsDelete,
                        Color = p.Color,
                        Createtime = p.Createtime,
                        CreateUserId = p.CreateUserId,
                        Icon = p.Icon,
                        Index = p.Index,
                        MnemonicCode = p.MnemonicCode,
                        TagsTypeId = p.TagsTypeId,
                        Text = p.Text,
                        Updatetime = p.Updatetime,
                        UpdateUserId = p.UpdateUserId,
                        ForeColor = p.ForeColor
                    }).OrderBy(p => p.Index).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取标签信息失败");
                throw ex;
            }
            return result;
        }

        /// <summary>
        ///  批量保存患者标签相关信息
        /// </summary>
        /// <param name="patientLabels">患者标签相关信息</param>
        /// <returns>是否保存成功</returns>
        public bool BatchSavePatientLabels(List<PatientTags> patientLabels)
        {
            try
            {
                this.DB.BeginTran();
                // Only the first item's PatientId is read, so the list must hold tags of one
                // patient. With patient tags A and B live, saving [B, C] marks A and B deleted and
                // inserts new rows for B and C.
                string patientId = patientLabels?.FirstOrDefault()?.PatientId;
                if (!string.IsNullOrEmpty(patientId))
                {
                    DB.Updateable<PatientTags>()
                        .SetColumns(p => p.IsDelete == 1)
                        .SetColumns(p => p.Updatetime == DateTime.Now)
                        .SetColumns(p => p.UpdateUserId == GlobalVariable.CerphNexUserId)
                        .Where(p => p.PatientId == patientId && p.IsDelete == 0).ExecuteCommand();
                }
                
                DB.Insertable(patientLabels).ExecuteCommand();
                DB.CommitTran();//提交
                return true;
            }
            catch (Exception ex)
            {
                // Undoing the transaction keeps the soft delete from standing without the insert.
                DB.RollbackTran();
                logger.Error(ex, "批量保存患者标签相关信息失败");
                throw ex;
            }
        }
    }
}

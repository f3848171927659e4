/*
 * Reads and writes treatment-stage records through the DB connection inherited from
 * DataBaseContext. Reads skip rows whose IsDelete is not 0, while Delete removes the row outright.
 * Each stage that is read is copied field by field into a StageVO. LateralXrayExists follows a
 * stage through its StageFiles links to FileInfo rows to test for an image of one type. Failures
 * are logged and rethrown, except in GetPatient, which has no handler.
 */
using TordaVan.Entity;
using QuanoVio.CephNex.SqlSuagr;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SqlSugar;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Entity.PatientManage;

namespace QuanoVio.CephNex.ImpSqlSugar
{
    public class StageDao : DataBaseContext<Stage>, IDisposable
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Disposes the shared DB connection, ending use of this instance.
        /// </summary>
        public void Dispose()
        {
            DB.Dispose();
        }

        /// <summary>
        /// 根据id获取治疗阶段信息
        /// </summary>
        /// <param name="id">治疗阶段ID</param>
        /// <returns>治疗阶段信息</returns>
        public StageVO GetStageById(string id)
        {
            try
            {
                // First yields null when no live stage has this id, and the method passes that
                // null on instead of building a StageVO.
                Stage stage = DB.Queryable<Stage>().Where(p => p.Id == id && p.IsDelete == 0).First();
                if (stage == null)
                    return null;
                return new StageVO 
                {
                    Id = stage.Id,
                    AnteriorTeeth = stage.AnteriorTeeth,
                    CheckInfo = stage.CheckInfo,
                    CoveringLength = stage.CoveringLength,
                    FaceType = stage.FaceType,
                    IsDelete = stage.IsDelete,
                    LeftAngleType = stage.LeftAngleType,
                    LeftCanineRelationship = stage.LeftCanineRelationship,
                    LowerMidlineRelationship = stage.LowerMidlineRelationship,
                    MessureResult = stage.MessureResult,
                    Name = stage.Name,
                    PatientId = stage.PatientId,
                    Remark = stage.Remark,
                    RightAngleType = stage.RightAngleType,
                    RightCanineRelationship = stage.RightCanineRelationship,
                    StageType = stage.StageType,
                    UpperMidlineRelationship = stage.UpperMidlineRelationship,
                    VisitTime = stage.VisitTime,
                    Createtime = stage.Createtime,
                    CreateUserId = stage.CreateUserId,
                    Updatetime = stage.Updatetime,
                    UpdateUserId = stage.UpdateUserId,
                    IsSynchro = stage.IsSynchro
                };
            }
            catch (Exception ex)
            {
                logger.Error(ex, "根据id获取治疗阶段信息失败");
                throw ex;
            }
        }

        public Patient GetPatient(string ptId)
        {
            // Returns the live patient with this id or null; the whole query result is loaded
            // before the first row is taken, and errors reach the caller without being logged.
            return DB.Queryable<Patient>().Where(p => p.IsDelete == 0 && p.Id == ptId).ToList().FirstOrDefault();
        }

        /// <summary>
        /// 根据患者ID获取治疗阶段信息
        /// </summary>
        /// <param name="patientId">患者ID</param>
        /// <returns>治疗阶段信息</returns>
        public List<StageVO> GetStageByPatientId(string patientId)
        {
            try
            {
                // Projection happens in the query; the sort then runs in memory, by StageType
                // descending and, for equal StageType, by Name descending. A patient with no live
                // stages gives an empty list.
                return DB.Queryable<Stage>().Where(p => p.PatientId == patientId && p.IsDelete == 0)
                     .Select(stage => new StageVO
                     {//防止子、父级属性的重复，先实例化子类。
                         Id = stage.Id,
                         AnteriorTeeth = stage.AnteriorTeeth,
                         CheckInfo = stage.CheckInfo,
                         CoveringLength = stage.CoveringLength,
                         FaceType = stage.FaceType,
                         IsDelete = stage.IsDelete,
                         LeftAngleType = stage.LeftAngleType,
                         LeftCanineRelationship = stage.LeftCanineRelationship,
                         LowerMidlineRelationship = stage.LowerMidlineRelationship,
                         MessureResult = stage.MessureResult,
                         Name = stage.Name,
                         PatientId = stage.PatientId,
                         Remark = stage.Remark,
                         RightAngleType = stage.RightAngleType,
                         RightCanineRelationship = stage.RightCanineRelationship,
                         StageType = stage.StageType,
                         UpperMidlineRelationship = stage.UpperMidlineRelationship,
                         VisitTime = stage.VisitTime,
                         Createtime = stage.Createtime,
                         CreateUserId = stage.CreateUserId,
                         Updatetime = stage.Updatetime,
                         UpdateUserId = stage.UpdateUserId,
                         IsSynchro = stage.IsSynchro
                     }).ToList().OrderByDescending(c=>c.StageType).ThenByDescending(c=>c.Name).ToList();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "根据患者ID获取治疗阶段信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// 新增治疗阶段信息
        /// </summary>
        /// <param name="stage">治疗阶段信息</param>
        /// <returns>受影响行数</returns>
        public int Save(Stage stage)
        {
            try
            {
                return DB.Insertable(stage).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "新增记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 更新治疗阶段信息
        /// </summary>
        /// <param name="stage">治疗阶段信息</param>
        /// <returns>受影响行数</returns>
        public int Update(Stage stage)
        {
            try
            {
                // Matches the row by the stage's primary key; returns the rows changed.
                return DB.Updateable(stage).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "更新记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 删除治疗阶段信息
        /// </summary>
        /// <param name="id">治疗阶段ID</param>
        /// <returns>受影响行数</returns>
        public int Delete(string id)
        {
            try
            {
                // Deletes by id regardless of IsDelete and leaves the stage's StageFiles links in
                // place; StageFilesDao.DeleteStageInfo removes those.
                return DB.Deleteable<Stage>().Where(p => p.Id == id).ExecuteCommand();
            }
            catch (Exception ex)
            {
                logger.Error(ex, "删除记录失败");
                throw ex;
            }
        }

        /// <summary>
        /// 判断治疗阶段是否有头侧
        /// </summary>
        /// <param name="stageId">治疗阶段ID</param>
        /// <returns>是否存在头侧</returns>
        public bool LateralXrayExists(string stageId)
        {
            // Stays false unless the query finds a row.
            bool result = false;
            try
            {
                // The IsDelete and Type tests on b and c sit in Where, so a stage with no link or
                // no file gives no row, and the left joins act like inner joins. True needs at
                // least one live link to a live file whose Type equals ImageTypeEnum.LATERAL_XRAY,
                // on a live stage.
                if (DB.Queryable<Stage>().LeftJoin<StageFiles>((a, b) => a.Id == b.StageId)
                    .LeftJoin<FileInfo>((a, b, c) => b.FileId == c.Id)
                                                .Where((a, b, c) => a.Id == stageId && c.Type == (int)ImageTypeEnum.LATERAL_XRAY && a.IsDelete == 0 && b.IsDelete == 0 && c.IsDelete == 0)
                                                .First() != null)
                    result = true;
                return result;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "判断治疗阶段是否有头侧失败");
                throw ex;
            }
        }

        /// <summary>
        /// 查询指定患者的治疗阶段数量
        /// </summary>
        /// <returns>治疗阶段数量</returns>
        public int GetRecordCount(List<string> patientsId)
        {
            try
            {
                // Contains becomes an IN list, so an id given twice still counts each stage once;
                // all matching rows are loaded and counted in memory. For ids p1 and p2 with 3 and
                // 2 live stages, the result is 5.
                return DB.Queryable<Stage>().Where(p => patientsId.Contains(p.PatientId) && p.IsDelete == 0).ToList().Count;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "获取治疗阶段数量失败");
                throw ex;
            }
        }
    }
}

/*
 * Reads and writes import-center records through ImportRecordDao and wraps each outcome in a
 * Result. GetImportRecords builds a SELECT over import_record from an optional time range and an
 * optional status filter, then copies each returned row into an ImportRecordVO. CreateImportRecord
 * maps a view object to an ImportRecord entity. It stamps the id, the times and the user from
 * dao.ServerDate and the global user id, then saves the entity. Each method opens its own DAO in a
 * using block and turns any exception into ResultFail with the exception message.
 */
using QuanoVio.CephNex.Common.Constant;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephNex.ImpSqlSugar;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Entity.UserCenter;
using QuanoVio.CephPro.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.Service
{
    public static class ImportRecordService
    {
        #region 头颅定点

        /// <summary>
        /// 获取导入中心所有记录
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static Result<IEnumerable<ImportRecordVO>> GetImportRecords(SearchImportRecordParameter parameter)
        {
            // Success starts true, so if the DAO returns null the method still reports success
            // with no list set.
            var result = new Result<IEnumerable<ImportRecordVO>>
            {
                Success = true
            };

            string sql = @"SELECT * FROM import_record {0}";
            string strwhere = string.Empty;

            // A positive StartTime turns on the time filter, and EndTime is used exactly as given.
            // For StartTime 100 and EndTime 200 the clause becomes where (`loadtime` between 100
            // and 200).
            if (parameter.StartTime > 0)
            {
               
                strwhere = string.Format("where (`loadtime` between {0} and {1})",parameter.StartTime, parameter.EndTime);
            }
            else 
            {
                // This always-true condition lets the status clause below be appended with And
                // whether or not a time range was set.
                strwhere = "where 1 = 1";
            }

            // AllStatus leaves the status unfiltered; any other value adds its integer code. Code
            // 2 on its own gives where 1 = 1 And `status` = '2'.
            if (parameter.Staus != StatusEnum.AllStatus)
            {
                strwhere = string.Format("{0} And `status` = '{1}'", strwhere, (int)parameter.Staus);
            }

            // The finished where text fills the {0} placeholder in the SELECT.
            string sqlstr = string.Format(sql, strwhere);

            try
            {
                using (var dao = new ImportRecordDao())
                {
                    var response = dao.GetImportRecords(sqlstr);
                    if (response != null)
                    {
                       // Every field is copied as it is.
                       var list = response.Select((p) => new ImportRecordVO() {
                            Id = p.Id,
                            Path = p.Path,
                            ImageNumber = p.ImageNumber,
                            IsDelete = p.IsDelete,
                            Loadtime = p.Loadtime,
                            PatientName = p.PatientName,
                            Status = p.Status,
                            Createtime = p.Createtime,
                            CreateUserId = p.CreateUserId,
                            Updatetime = p.Updatetime,
                            UpdateUserId = p.UpdateUserId,
                        }).ToList();

                        result.ResultSuccess(list);
                    }
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message);
            }

            return result;
        }


        /// <summary>
        /// 创建导入记录
        /// </summary>
        /// <param name="recordVO"></param>
        /// <returns></returns>
        public static Result<string> CreateImportRecord(ImportRecordVO recordVO)
        {
            var result = new Result<string>
            {
                Success = true
            };

            // Mapping runs before the try, so an exception thrown here is not turned into a failed
            // Result and reaches the caller.
            var importRecordEntity = AutoMapperHelper.AutoMapper<ImportRecordVO, ImportRecord>(recordVO);
            try
            {
                using (var dao = new ImportRecordDao())
                {
                    // The single value from dao.ServerDate is used for both Createtime and
                    // Updatetime, so the two are equal on a new record.
                    DateTime dt = dao.ServerDate();

                    // Any Id carried by the view object is overwritten, and this new value is what
                    // the caller receives on success.
                    importRecordEntity.Id = SnowIdHelper.SnowId;
                    importRecordEntity.Updatetime = dt;
                    importRecordEntity.UpdateUserId = GlobalVariable.CerphNexUserId;
                    importRecordEntity.Createtime = dt;
                 
                    importRecordEntity.CreateUserId = GlobalVariable.CerphNexUserId;
                    importRecordEntity.IsDelete = 0;

                    var response = dao.Save(importRecordEntity);
                    // If Save returns zero or less, Success stays true from the initializer and
                    // ResultInfo is left unset.
                    if (response > 0)
                    {
                        result.Success = true;
                        result.ResultInfo = importRecordEntity.Id;
                    }
                }
            }
            catch (Exception e)
            {
                result.ResultFail(e.Message);
            }

            return result;
        }

        #endregion

    }
}

/*
 * Data access for SyncExtensionInfo rows, which record per-user patient business data still to be
 * synced locally, using the DB connection from LocalDataBaseContext. Both read methods apply the
 * same filter (not deleted, one of three info types, matching user). GetMustSyncPatientIds returns
 * the raw ExtensionInfo JSON, while GetMustSyncPatientBusinessInfo parses it into DTOs and also
 * outputs the row Ids. CreatePatientSyncInfo writes a PatientInfoLoad row whose ExtensionInfo
 * holds that same DTO as JSON. Dispose releases the shared DB.
 */
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.LocalEntity.Sync;
using QuanoVio.CephNex.SqlSuagr;
using QuanoVio.CephPro.EntityDTO;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.ImpSqlSugar.Sync
{
    public class SyncExtensionInfoDao : LocalDataBaseContext<SyncExtensionInfo>, IDisposable
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();


        public void Dispose()
        {
            this.DB.Dispose();
        }


        /// <summary>
        /// Returns each matching row's ExtensionInfo string unparsed, not an extracted patient id,
        /// or an empty list when nothing matches.
        /// </summary>
        public List<string> GetMustSyncPatientIds(string userId)
        {
            try
            {
                // This type set is repeated in GetMustSyncPatientBusinessInfo; the two must change
                // together or the methods will disagree on which rows are pending.
                var infoTypes = new
                List<int>
                {
                    //病历下发
                    (int)SyncExtensionInfoType.PatientInfoLoad,
                    //离线制作记录
                    (int)SyncExtensionInfoType.MHW_OfflineMakeRecordTableSync,
                    //文件变动
                    (int)SyncExtensionInfoType.PatientFileInfoSync
                };

                return this.DB.Queryable<SyncExtensionInfo>()
                    .Where(t => t.IsDelete == 0 && infoTypes.Contains(t.InfoType) && t.UserId == userId)
                    .Select(t => t.ExtensionInfo).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        
        /// <summary>
        /// 获取用户还没有同步到本地的病例业务数据
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="syncExtensionIds">需要同步的信息ID，此参数为输出参数</param>
        /// <returns></returns>
        public List<MustSyncPatientBusinessInfoDTO> GetMustSyncPatientBusinessInfo(string userId, out List<string> syncExtensionIds)
        {
            try
            {
                syncExtensionIds = new List<string> { };

                var infoTypes = new
                List<int>
                {
                    //病历下发
                    (int)SyncExtensionInfoType.PatientInfoLoad,
                    //离线制作记录
                    (int)SyncExtensionInfoType.MHW_OfflineMakeRecordTableSync,
                    //文件变动
                    (int)SyncExtensionInfoType.PatientFileInfoSync
                };


                // The rows are materialized once, so the Ids and DTOs come from one snapshot. Each
                // row adds exactly one entry to each list, so positions line up: with two rows,
                // syncExtensionIds[1] is the Id of the row behind res[1].
                var data = this.DB.Queryable<SyncExtensionInfo>()
                    .Where(t => t.IsDelete == 0 && infoTypes.Contains(t.InfoType) && t.UserId == userId)
                    .ToList();

                //返回需要更新的同步拓展信息id集合
                syncExtensionIds = data.Select(t => t.Id).ToList();

                List<MustSyncPatientBusinessInfoDTO> res = new List<MustSyncPatientBusinessInfoDTO> { };

                //处理为信息实体
                foreach (var item in data)
                {
                    res.Add(JsonConvert.DeserializeObject<MustSyncPatientBusinessInfoDTO>(item.ExtensionInfo));
                }


                return res;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// 创建病例告知本地的同步记录
        /// </summary>
        /// <param name="userId">创建信息的用户的ID</param>
        /// <param name="patientId"></param>
        /// <param name="fileIds"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool CreatePatientSyncInfo(string userId, string patientId, List<string> fileIds, out string errMsg)
        {
            errMsg = string.Empty;

            try
            {
                // Both timestamps come from DB.GetDate() rather than the local clock, and the Id
                // from SnowIdHelper. ExtensionInfo is filled in once the DTO is serialized below.
                SyncExtensionInfo info = new SyncExtensionInfo
                {
                    Id = SnowIdHelper.SnowId,
                    CreateTime = DB.GetDate(),
                    CreateUserId = userId,
                    IsDelete = 0,
                    UpdateTime = DB.GetDate(),
                    UpdateUserId = userId,
                    UserId = userId,
                    InfoType = (int)SyncExtensionInfoType.PatientInfoLoad,
                    ExtensionInfo = null
                };
                MustSyncPatientBusinessInfoDTO infoDTO = new MustSyncPatientBusinessInfoDTO();

                infoDTO.PatientId = patientId;
                // When fileIds is null or empty, FileIds keeps the DTO's default, so the JSON
                // carries that default value.
                if (fileIds != null && fileIds.Any())
                {
                    infoDTO.FileIds = fileIds;
                }
                string str = JsonConvert.SerializeObject(infoDTO);
                info.ExtensionInfo = str;

                int effectRow = this.DB.Insertable(info).ExecuteCommand();

                // True only when the insert reports at least one affected row.
                return effectRow > 0;
            }
            catch (Exception ex)
            {
                // Unlike the read methods, a failure here is logged and returned as false with the
                // message in errMsg instead of being thrown.
                logger.Error(ex, "创建患者同步拓展信息失败");

                errMsg = ex.Message;
                return false;
            }
        }
    }
}
